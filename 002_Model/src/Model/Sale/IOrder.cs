/*
 * Order record grouping several sales: id and time, an OrderRole, status, payment terms and
 * totals, plus a checkout and an ISaleCollection of the individual sales. Unlike IItem and ISale
 * it declares no Clone, and it exposes a read-only ModifiedProperties. Its decimal amounts use the
 * same four-decimal Currency marshalling as IItem.
 */
using eBay.SDK.Model.Item;
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
	// ========================================================================================
	// Order object
	// 
	// for purchase viewing of Mybay
	// 
	// ----------------------------------------------------------------------------------------
	public interface IOrder
	{
		IStringCollection ModifiedProperties
		{
			get;
		}

		// -------------------------------------------------------------------
		object AppData
		{
			// AppData is object-typed, so a reader must cast whatever was stored.
			get;
			set;
		}

		// -------------------------------------------------------------------
		string OrderId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		DateTime OrderTime
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		OrderRoles OrderRole
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		OrderStatusEnum Status
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool AllowPaymentEdit
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		IPaymentTerms PaymentTerms
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string SellerEmail
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		CurrencyEnum Currency
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		decimal AdjustmentAmount
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal AmountSaved
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal SubTotal
		{
			// SubTotal, Total, ShippingCost, AdjustmentAmount, AmountSaved and AmountPaid are each
			// set on their own. The interface does not derive Total from the others, so whoever
			// sets them decides whether they agree.
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal Total
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		// -------------------------------------------------------------------
		decimal ShippingCost
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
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
		ICheckoutData Checkout
		{
			// The order has its own Checkout, and each ISale in Sales carries one too; they are
			// separate members, so the interface does not tie the order's checkout to any sale's.
			get;
			set;
		}

		// -------------------------------------------------------------------
		ISaleCollection Sales
		{
			get;
			set;
		}
	}
}
