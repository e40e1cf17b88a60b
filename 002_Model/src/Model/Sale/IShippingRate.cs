/*
 * Shipping rate values: a currency, insurance, shipping and packaging amounts, an
 * IShippingDetails, two IShippingServiceOptionCollection lists and an Error string. Unlike
 * IShippingDetails, it declares neither Clone nor ModifiedProperties.
 */
using System.Runtime.InteropServices;


namespace eBay.SDK.Model.Sale
{
    public interface IShippingRate
    {
        CurrencyEnum Currency
        {
            get;
            set;
        }

        decimal InsuranceFee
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

        decimal PackagingHandlingCosts
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        IShippingDetails ShippingDetails
        {
            get;
            set;
        }

        IShippingServiceOptionCollection InternationalShippingServiceOptions
        {
            get;
            set;
        }

        IShippingServiceOptionCollection ShippingServiceOptions
        {
            get;
            set;
        }

        /// <summary>
        /// Error is one more independent settable string; the interface does not tie it to the
        /// amounts.
        /// </summary>
        string Error { get; set; }
    }
}
