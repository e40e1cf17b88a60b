/*
 * Checkout state recorded for a purchase: payment status, incomplete state, payment method used,
 * ship-to address and the amounts charged. ICheckoutData.Status exposes it beside
 * ICheckoutDetailsData, and it supplies Clone and a read-only ModifiedProperties. IncompleteState
 * and PaymentMethodUsed use the explicitly numbered CheckoutIncompleteState and
 * CheckoutPaymentMethod enums, so their default value 0 reads as Complete and NotSpecified.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
    public interface ICheckoutStatusData
    {
        ICheckoutStatusData Clone();

		// -------------------------------------------------------------------
		int AppId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		PaymentStatusEnum EBayPaymentStatus
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		CheckoutIncompleteState IncompleteState
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		DateTime LastTimeModified
		{
			// LastTimeModified is a DateTime with no fixed Kind, so compare it only with values of
			// the same Kind.
			get;
			set;
		}

		// -------------------------------------------------------------------
		CheckoutPaymentMethod PaymentMethodUsed
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		CheckoutStatus StatusIs
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool BuyerEditedPayment
		{
			get;
			set;
		}

        // -------------------------------------------------------------------
        IAddress ShippingAddress
        {
            get;
            set;
        }

       // -------------------------------------------------------------------
        bool InsuranceWanted
        {
            get;
            set;
        }

        // -------------------------------------------------------------------
        decimal InsuranceTotal
        {
            // Like every decimal here, InsuranceTotal crosses to unmanaged code as a CURRENCY
            // scaled by 10,000, so 4.5 travels as 45,000, and fractions past four places cannot
            // cross unchanged.
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }


        // -------------------------------------------------------------------
        decimal SalesTaxAmount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        // -------------------------------------------------------------------
        decimal ShippingFee
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        IStringCollection ModifiedProperties
        {
            get;
        }

        int ShippingServiceSelected
        {
            // ShippingServiceSelected is an int rather than the ShippingServices type used by
            // IShippingServiceOption.Type. ShippingServiceSelectedCost is stored separately from
            // it, and the interface links neither to the option lists in ICheckoutDetailsData.
            get;
            set;
        }

        decimal ShippingServiceSelectedCost
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        decimal InsuranceSelectedCost
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        decimal AdjustmentAmount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        /// <summary>
        /// A separate settable value; nothing here computes it from AdjustmentAmount.
        /// </summary>
        decimal ConvertedAdjustmentAmount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
}
