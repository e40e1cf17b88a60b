/*
 * One sale to a buyer: the buyer, quantity, price, amounts paid, checkout data, deposit type and
 * external transactions. IOrder groups these through ISaleCollection. Clone returns ISale, and the
 * decimal amounts use four-decimal Currency marshalling.
 */
using eBay.SDK.Model.Item;
using eBay.SDK.Model.User;
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
    public interface ISale
    {
        ISale Clone();

        // -------------------------------------------------------------------
		object AppData
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal AmountPaid
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal ConvertedAmountPaid
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		IUser Buyer
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		ICheckoutData Checkout
		{
			// Checkout uses the same ICheckoutData type as IItem.Checkout and IOrder.Checkout.
			get;
			set;
		}

		// -------------------------------------------------------------------
		DepositTypeEnum DepositType
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string ItemId
		{
			// ItemId is a string, and Item below is an IItem with an ItemId of its own; each is
			// set separately.
			get;
			set;
		}

		// -------------------------------------------------------------------
		IItem Item
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		int QuantityPurchased
		{
			// QuantityPurchased and Price are separate members; the interface does not compute a
			// total from them.
			get;
			set;
		}

		// -------------------------------------------------------------------
		string TransactionId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		DateTime CreatedTime
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal Price
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal ConvertedPrice
		{
			// ConvertedPrice and ConvertedAmountPaid sit beside Price and AmountPaid as
			// independent values; Currency names a currency, but no member here performs a
			// conversion.
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		CurrencyEnum Currency
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IExternalTransactionCollection ExternalTransactions
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		ISMProDetails SMProDetails
		{
			get;
			set;
		}
    }
}
