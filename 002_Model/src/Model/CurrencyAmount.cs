using System;

namespace eBay.SDK.Model
{

	/// <summary>
	/// Represents a currency-amount pair.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute (
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CurrencyAmount : ICurrencyAmount
	{
		/// <summary>
		/// A new instance reads as zero US dollars until the properties are set. Neither setter
		/// validates, so negative amounts are kept as given.
		/// </summary>
		private CurrencyEnum mCurrency = CurrencyEnum.USDollar;
		private decimal mAmount = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="CurrencyAmount"/> class.
		/// </summary>
		public CurrencyAmount()
		{
		}

       /// <summary>
       /// Currency for this amount.
       /// </summary>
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

		/// <summary>
		/// The monetary amount.
		/// </summary>
		public decimal Amount
		{
			get
			{
				return mAmount;
			}
			set
			{
				mAmount = value;
			}
		}
	}
}
