/*
 * Extends IItem with bidding and purchase details and also exposes an IItem through Item, so the
 * type both is an item and carries one. IMyEBayItemCollection holds these.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Item
{
	public interface IMyEBayItem : IItem
	{
		/// <summary>
		/// Item is get-only while every other member declared here has a setter, so the wrapped
		/// item cannot be replaced through this interface.
		/// </summary>
		IItem Item { get; }

		// -------------------------------------------------------------------
		BuyerProtectionEnum BuyerProtection
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal MaxBid
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal ConvertedMaxBid
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		int QuantityBid
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int QuantityWon
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Winning
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string SellerUserId
		{
			get;
			set;
		}   
	}
}
