/*
 * Holds one string key paired with one string value.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IKeyValue
    {
        String Key { get; set; }
        String Value { get; set; }
    }
}
