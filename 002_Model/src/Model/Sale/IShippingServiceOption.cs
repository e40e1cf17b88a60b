/*
 * One shipping service offer: the service type, cost, additional cost, insurance cost, priority
 * and locations, with Clone and a read-only ModifiedProperties. ICheckoutDetailsData and
 * IShippingRate both hold lists of these.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
    public interface IShippingServiceOption {
        IShippingServiceOption Clone();

        IStringCollection ModifiedProperties { get; }

        ShippingServices Type {
            get;
            set;
        }


        decimal ShippingInsuranceCost
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }


        decimal ShippingCost
        {
            [return: MarshalAs(UnmanagedType.Currency)] 
            get;
            [param: MarshalAs(UnmanagedType.Currency)] 
            set;
        }


        decimal AdditionalShippingCost
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: MarshalAs(UnmanagedType.Currency)] 
            set;
        }

        ShippingServicePriorities Priority
        {
            get;
            set;
        }

        /// <summary>
        /// ShipToLocations is the concrete StringCollection and has a setter, as on IItem.
        /// </summary>
        StringCollection ShipToLocations { get; set; }
    }
}
