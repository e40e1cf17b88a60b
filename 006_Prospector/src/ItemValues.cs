/*
 * Static accessors that read fields from an eBay ItemType and fall back to a neutral value (0, an
 * empty string or DateTime.MinValue) when an optional part is null or marked unspecified. Prices
 * go through AmountConverter and times are converted to local time. The picture lookup tries
 * several image sources in priority order and cuts each candidate at a separator before accepting
 * it.
 */
using System;
using eBay.Service.Core.Soap;

internal class ItemValues
{
  public static double GetMaxBid( ItemType item )
  {
    if (item.BiddingDetails == null) return 0d;
    return AmountConverter.ToDouble(item.BiddingDetails.MaxBid);
  }

  public static int GetBidQuantity( ItemType item )
  {
    if (item.BiddingDetails == null || !item.BiddingDetails.QuantityBidSpecified) return 0;
    return item.BiddingDetails.QuantityBid;
  }

  public static double GetCurrentPrice( ItemType item )
  {
    if (item.SellingStatus == null || item.SellingStatus.CurrentPrice == null) return 0d;
    return AmountConverter.ToDouble(item.SellingStatus.CurrentPrice);
  }

  public static double GetConvertedPrice( ItemType item )
  {
    // Falls back to the unconverted price, which is itself 0 when missing.
    if (item.SellingStatus == null || item.SellingStatus.ConvertedCurrentPrice == null) return GetCurrentPrice(item);
    return AmountConverter.ToDouble(item.SellingStatus.ConvertedCurrentPrice);
  }

  public static string GetSellerId( ItemType item )
  {
    if (item.Seller == null || item.Seller.UserID == null) return "";
    return item.Seller.UserID;
  }

  public static DateTime GetEndTime( ItemType item )
  {
    if (item.ListingDetails == null || !item.ListingDetails.EndTimeSpecified) return DateTime.MinValue;
    DateTime endTime = item.ListingDetails.EndTime;
    // Only a present value is converted. The MinValue result for a missing time is returned as is.
    return endTime.ToLocalTime();
  }

  public static DateTime GetStartTime( ItemType item )
  {
    if (item.ListingDetails == null || !item.ListingDetails.StartTimeSpecified) return DateTime.MinValue;
    DateTime startTime = item.ListingDetails.StartTime;
    return startTime.ToLocalTime();
  }

  public static bool HasPicture( ItemType item )
  {
    return GetPictureUrl(item).Length > 0;
  }

  /// <summary>
  /// Order of preference: the gallery URL when a gallery type is set, the stock photo when flagged
  /// for gallery use, the first listing picture, then any stock photo. Returns empty when none
  /// gives a non-empty result.
  /// </summary>
  public static string GetPictureUrl( ItemType item )
  {
    string url = "";
    if (IsGalleryShown(item) && TryGetUrl(item.PictureDetails.GalleryURL, ref url)) return url;

    if (item.ProductListingDetails != null
        && item.ProductListingDetails.UseStockPhotoURLAsGallerySpecified
        && item.ProductListingDetails.UseStockPhotoURLAsGallery
        && TryGetUrl(item.ProductListingDetails.StockPhotoURL, ref url)) return url;

    if (item.PictureDetails != null)
    {
      StringCollection urls = item.PictureDetails.PictureURL;
      // Only the first picture is considered. If it yields nothing, the search falls through to
      // the stock photo.
      if (urls != null && urls.Count > 0 && TryGetUrl(urls[0], ref url)) return url;
    }

    if (item.ProductListingDetails != null && TryGetUrl(item.ProductListingDetails.StockPhotoURL, ref url)) return url;

    return "";
  }

  static bool IsGalleryShown( ItemType item )
  {
    if (item.PictureDetails != null && item.PictureDetails.GalleryTypeSpecified)
    {
      switch (item.PictureDetails.GalleryType)
      {
        case GalleryTypeCodeType.Featured:
        case GalleryTypeCodeType.Gallery:
        case GalleryTypeCodeType.Plus:
          return true;
        default:
          return false;
      }
    }
    return false;
  }

  /// <summary>
  /// An empty or null source leaves url untouched. A source that begins with the separator
  /// overwrites url with an empty string and returns false.
  /// </summary>
  static bool TryGetUrl( string source, ref string url )
  {
    if (source == null || source.Length == 0) return false;
    url = TrimAtSeparator(source);
    return url.Length > 0;
  }

  static string TrimAtSeparator( string source )
  {
    // Keeps only the text before the first occurrence of the decoded separator.
    int pos = source.IndexOf(StringDecoder.Decode("ᒤ"));
    if (pos >= 0) return source.Substring(0, pos);
    return source;
  }

  /// <summary>
  /// Private, so the class is used only through its static members.
  /// </summary>
  private ItemValues()
  {
  }
}
