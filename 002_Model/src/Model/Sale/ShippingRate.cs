/*
 * Holds a quoted shipping rate: the currency, shipping, insurance and handling amounts, the
 * shipping details behind the quote, domestic and international service option lists, and an error
 * text. Its setters only store the value and record no modified property list.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// Represents the shipping rate details for an item.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ShippingRate : IShippingRate
	{
		public ShippingRate()
		{
		}

		#region IShippingRate Members
		public CurrencyEnum Currency
		{
			get
			{
				return mCurrency;
			}
			set
			{
				mCurrency = value;
			}
		}

		public decimal InsuranceFee
		{
			get
			{
				return mInsuranceFee;
			}
			set
			{
				mInsuranceFee = value;
			}
		}

		public decimal ShippingFee
		{
			get
			{
				return mShippingFee;
			}
			set
			{
				mShippingFee = value;
			}
		}

		public decimal PackagingHandlingCosts
		{
			get
			{
				return mPackagingHandlingCosts;
			}
			set
			{
				mPackagingHandlingCosts = value;
			}
		}

		public IShippingDetails ShippingDetails
		{
			get
			{
				return mShippingDetails;
			}
			set
			{
				mShippingDetails = value;
			}
		}

		public IShippingServiceOptionCollection InternationalShippingServiceOptions
		{
			get
			{
				return mInternationalShippingServiceOptions;
			}
			set
			{
				mInternationalShippingServiceOptions = value;
			}
		}
		public IShippingServiceOptionCollection ShippingServiceOptions
		{
			get
			{
				return mShippingServiceOptions;
			}
			set
			{
				mShippingServiceOptions = value;
			}
		}

		public string Error
		{
			get
			{
				return mError;
			}
			set
			{
				mError = value;
			}
		}
		#endregion

		private decimal mInsuranceFee;
		private decimal mShippingFee;
		private decimal mPackagingHandlingCosts;
		/// <summary>
		/// Currency defaults to USDollar and the three amounts to zero, so an unfilled rate reads
		/// as a zero rate in that currency.
		/// </summary>
		private CurrencyEnum mCurrency = CurrencyEnum.USDollar;
		/// <summary>
		/// The detail and option references start null and are not created on demand, so callers
		/// must check them before use; Error starts empty rather than null.
		/// </summary>
		private IShippingDetails mShippingDetails = null;
		private IShippingServiceOptionCollection mShippingServiceOptions = null;
		private IShippingServiceOptionCollection mInternationalShippingServiceOptions = null;
		private string mError = "";
	}
}
