/*
 * Groups the developer, application and certificate strings used as API credentials.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IApiCredential
    {
        String Developer { get; set; }
        String Application { get; set; }
        String Certificate { get; set; }
    }
}
