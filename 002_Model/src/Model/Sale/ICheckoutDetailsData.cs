/*
 * Checkout settings for shipping, insurance, sales tax and instructions, with a nested
 * IShippingDetails and two IShippingServiceOptionCollection lists. ICheckoutData.Details exposes
 * it, and it offers Clone plus a read-only ModifiedProperties. Its decimal amounts marshal as
 * four-decimal Currency values, like those on IItem.
 */
using eBay.SDK.Model.Sale;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
	public interface ICheckoutDetailsData
	{
        ICheckoutDetailsData Clone();

		// -------------------------------------------------------------------
		int AppId
		{
			// AppId also appears on ICheckoutStatusData; the two are separate members.
			get;
			set;
		}
		// -------------------------------------------------------------------
		decimal ShippingHandlingCosts
		{
			[return:MarshalAs(UnmanagedType.Currency)]
			get;
			[param:MarshalAs(UnmanagedType.Currency)]
			set;
		}
		// -------------------------------------------------------------------
		decimal AdditionalShippingCosts
		{
			[return:MarshalAs(UnmanagedType.Currency)]
			get;
			[param:MarshalAs(UnmanagedType.Currency)]
			set;
		}
		// -------------------------------------------------------------------
		bool ApplyShippingDiscount
		{
			get;
			set;
		}
		// -------------------------------------------------------------------
		string Instructions
		{
			get;
			set;
		}
		// -------------------------------------------------------------------
		decimal InsuranceFee
		{
			[return:MarshalAs(UnmanagedType.Currency)]
			get;
			[param:MarshalAs(UnmanagedType.Currency)]
			set;
		}
		// -------------------------------------------------------------------
		InsuranceOptions InsuranceOption
		{
			get;
			set;
		}
		// -------------------------------------------------------------------
		double SalesTaxPercent
		{
			// A double rather than a decimal, so it is not Currency-marshalled; a rate like 8.25
			// is exact in binary, while 0.1 is not.
			get;
			set;
		}
		// -------------------------------------------------------------------
		string SalesTaxState
		{
			get;
			set;
		}
		// -------------------------------------------------------------------
		bool ShippingInTax
		{
			get;
			set;
		}
		// -------------------------------------------------------------------
		bool Specified
		{
			get;
			set;
		}

		ShippingRateTypes ShippingRateType
		{
			get;
			set;
		}

		ShippingRateOptions ShippingRateOption
		{
			get;
			set;
		}

		IShippingDetails ShippingDetails
		{
			get;
			set;
		}

		IStringCollection ModifiedProperties
		{
			get;
		}

		/// <summary>
		/// ShippingServiceOptions and InternationalShippingServiceOptions share one collection type
		/// and are set independently; either can be replaced, or set to null, through its setter.
		/// </summary>
		IShippingServiceOptionCollection ShippingServiceOptions
		{
			get;
			set;
		}

		IShippingServiceOptionCollection InternationalShippingServiceOptions
		{
			get;
			set;
		}

		bool CheckoutRedirect
		{
			get;
			set;
		}

		bool AutoPay
		{
			get;
			set;
		}
	}
}
