/*
 * Holds a postal address as plain strings. It keeps international name, street and state-and-city
 * fields beside the regular fields, and a Clone method that returns an IAddress.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IAddress
    {
        IAddress Clone();
        String Name { get; set; }
        String Company { get; set; }
        String Phone { get; set; }
        String Street1 { get; set; }
        String Street2 { get; set; }
        String City { get; set; }
        String StateOrProvince { get; set; }
        String Zip { get; set; }
        String Country { get; set; }
        String InternationalName { get; set; }
        String InternationalStreet { get; set; }
        String InternationalStateAndCity { get; set; }
    }
}
