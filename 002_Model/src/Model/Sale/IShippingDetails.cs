/*
 * Package and service details for shipping: the service, package type, origin zip, weight, size
 * and packaging cost, with Clone and a read-only ModifiedProperties. ICheckoutDetailsData and
 * IShippingRate both hold one.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
    public interface IShippingDetails
    {
        IShippingDetails Clone();

        IStringCollection ModifiedProperties
        {
            get;
        }


        ShippingServices ShippingService
        {
           get;
           set;
        }
        

        bool ShippingIrregular
        {
          get;
          set;
        }
        
       
        ShippingPackages ShippingPackage
        {
         get;
         set;
        }
 
 
        string ShipFromZipCode
        {
         get;
         set;
        }


		/// <summary>
		/// Marshalled as a four-decimal CURRENCY, like the other amounts.
		/// </summary>
		decimal PackagingHandlingCosts
		{
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}


        IWeight Weight
        {
            get;
            set;
        }

        IDimension PackageSize { get; set; }
    }
}
