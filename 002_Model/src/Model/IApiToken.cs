/*
 * Holds an API token string with its runame, creation time and expiration date.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IApiToken
    {
        String Runame { get; set; }
        String Token { get; set; }
        DateTime CreateTime { get; set; }
        DateTime ExpirationDate { get; set; }
    }
}
