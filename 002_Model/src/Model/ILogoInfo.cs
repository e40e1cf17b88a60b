/*
 * Holds a logo's URL with its integer width and height.
 */
using System;

namespace eBay.SDK.Model
{
    public interface ILogoInfo
    {
        String Url { get; set; }
        int Width { get; set; }
        int Height { get; set; }
    }
}
