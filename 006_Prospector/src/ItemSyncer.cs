/*
 * Refreshes cached eBay items against a remote listing feed in batches. SyncItems takes up to ten
 * IDs at a time and keeps those whose cached item is missing or reports an unknown tag. It sends
 * each non-empty batch through FetchItems, whose URL comes from BuildRequestUrl. vxProcessResult
 * parses the XML reply and hands each Item element to vxProcessItem, which compares prices and
 * listing state with the cache and records changed IDs in needToSave. Only after every batch has
 * run does vxSaveChanges refresh or reload the recorded items.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;

using System.Xml;

using ZalvoTra;
using eBay.Service.Core.Soap;

/// <summary>
/// Refreshes cached items with the latest data from eBay.
/// </summary>
internal class ItemSyncer
{
    /// <summary>
    /// IDs whose cached data no longer matches the reply. SyncItems resets it on every call,
    /// vxProcessItem fills it, and vxSaveChanges reads it once all batches are done.
    /// </summary>
    private List<string> needToSave;

    /// <summary>
    /// Requests the given items from eBay in batches and marks
    /// changed ones for reloading.
    /// </summary>
    /// <param name="AstrIDs"></param>
    public void SyncItems(List<string> AstrIDs)
    {
        int iCount = AstrIDs.Count;
        int iCurrent = 0;

        StringBuilder sb = new StringBuilder();

        needToSave = new List<string>();

        // Each pass of this loop builds and sends one batch. For 25 IDs the passes cover indexes
        // 0–9, 10–19 and 20–24; an empty list skips the loop and saves nothing.
        while (iCurrent < iCount)
        {
            sb.Length = 0;

            // The inner for loop advances iCurrent itself, so the outer loop ends once the last
            // batch has been consumed.
            int end = Math.Min(iCount, iCurrent + 10);
            int iAdded = 0;

            for (; iCurrent < end; iCurrent++)
            {
                string strCurrent = AstrIDs[iCurrent];

                eBayItem ebayItem = ItemCache.GetItem(strCurrent, 0);

                // Items already cached without unknown tags are left out, so a batch can end up
                // with no IDs at all.
                if (ebayItem == null || ebayItem.HasUnknownTag())
                {
                    // The decoded separator goes only between IDs, never before the first one.
                    if (sb.Length > 0)
                    {
                        sb.Append(StringDecoder.Decode("ᒕ"));
                    }

                    sb.Append(strCurrent);
                    iAdded++;
                }
            }

            // A batch where every item was skipped sends no request.
            if (iAdded > 0)
            {
                String strReq = sb.ToString();
                string strResult;
                // A failed fetch or parse is logged and the loop moves on to the next batch; none
                // of that batch's items is marked for saving.
                if (!FetchItems(strReq, out strResult))
                {
                    Logger.LogError(string.Format(
                        StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒲᓝᓎᓖᓜᒣᒉᓏᓊᓒᓕᓎᓍᒉᓝᓘᒉᓐᓎᓝᒉᓤᒙᓦ"),
                        strReq));
                }
                else if (!vxProcessResult(strResult))
                {
                    Logger.LogError(string.Format(
                        StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒲᓝᓎᓖᓜᒣᒉᓏᓊᓒᓕᓎᓍᒉᓝᓘᒉᓙᓊᓛᓜᓎᒉᓤᒙᓦ"),
                        strReq));
                }
            }
        }

        // Runs once, after all batches, so each recorded ID is refreshed in a single pass.
        vxSaveChanges();
    }

    /// <summary>
    /// Downloads the reply for a joined ID list. On success it returns true with the body in
    /// sResult; any exception is logged and it returns false with sResult left empty.
    /// </summary>
    bool FetchItems(String strReq, out string sResult)
    {
        sResult = "";

        try
        {
            WebClient client = new WebClient();

            sResult = client.DownloadString(BuildRequestUrl(strReq));

            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError(string.Format(
                StringDecoder.Decode("ᒰᓎᓝᒶᓞᓕᓝᓒᓙᓕᓎᒲᓝᓎᓖᓜᒑᓤᒙᓦᒒᒣᒉᓤᒚᓦ"),
                strReq,
                ex.ToString()));
            return false;
        }
    }

    string BuildRequestUrl(string strReq)
    {
        // Fills a decoded URL template with a fixed number, a decoded constant and the joined ID
        // list, in that order.
        return string.Format(
            StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓘᓙᓎᓗᒗᓊᓙᓒᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓜᓑᓘᓙᓙᓒᓗᓐᒨᓌᓊᓕᓕᓗᓊᓖᓎᒦᒰᓎᓝᒶᓞᓕᓝᓒᓙᓕᓎᒲᓝᓎᓖᓜᒏᓛᓎᓜᓙᓘᓗᓜᓎᓎᓗᓌᓘᓍᓒᓗᓐᒦᓁᒶᒵᒏᓟᓎᓛᓜᓒᓘᓗᒦᓤᒙᓦᒏᓊᓙᓙᓒᓍᒦᓤᒚᓦᒏᓜᓒᓝᓎᓒᓍᒦᒙᒏᒲᓝᓎᓖᒲᒭᒦᓤᒛᓦ"),
            561,
            StringDecoder.Decode("ᒫᒪᓂᒹᒻᒸᒼᒹᒮᒬᓀᒚᒞᒳᒶᒬᒞᒝᒟᓀᒻᒢᒟᒚᒠᓃᒞᒛᒞᒶ"),
            strReq);
    }

    /// <summary>
    /// Returns true once every Item child of the root has been processed. It returns false if the
    /// reply holds an error element, and also if loading or processing throws; the throw is logged.
    /// </summary>
    bool vxProcessResult(string s)
    {
        bool hr = false;
        XmlDocument doc = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities named in the reply.
        doc.XmlResolver = null;
        StringReader sr = null;

        try
        {
            // XML does not allow NUL characters, so they are turned into spaces before loading
            // instead of making Load throw.
            s = s.Replace('\0', ' ');
            sr = new StringReader(s);

            doc.Load(sr);

            // An error element anywhere under the root rejects the whole reply without logging
            // here; the caller then logs the batch.
            XmlNode xmlNode = XmlHelper.Find(doc.DocumentElement, StringDecoder.Decode("ᒮᓛᓛᓘᓛᓜ"));

            if (xmlNode != null)
            {
                return false;
            }


            // Only direct children of the root with this exact name are processed; an item ID that
            // is missing from the reply is simply not updated.
            List<XmlNode> xmlIterItem = GetChildNodes(doc.DocumentElement, StringDecoder.Decode("ᒲᓝᓎᓖ"));
            foreach (XmlNode Item in xmlIterItem)
            {
                vxProcessItem(Item);
            }

            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError(string.Format(
                StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒶᓞᓕᓝᓒᓙᓕᓎᒲᓝᓎᓖᓜᒗᒹᓊᓛᓜᓎᒣᒉᓤᒙᓦ"),
                ex.ToString()));

            hr = false;
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
        }

        return hr;
    }

    /// <summary>
    /// Updates one cached item from its reply element. The order of checks matters: a changed
    /// converted price or buy-it-now price marks the item and returns before any other field is
    /// written. Otherwise bid count, buy-it-now flag, end time and listing status are written. A
    /// running snipe on an active auction without buy-it-now is marked as well. Exceptions are
    /// logged and only this item is skipped.
    /// </summary>
    void vxProcessItem(XmlNode Item)
    {
        try
        {
            string strID = XmlHelper.getValue(Item, StringDecoder.Decode("ᒲᓝᓎᓖᒲᒭ"));
            eBayItem ebayItem = ItemCache.GetItem(strID, 0);
            // An ID in the reply that is not in the cache is logged and never added to needToSave.
            if (ebayItem == null)
            {
                Logger.LogError(string.Format(
                    StringDecoder.Decode("ᒹᓊᓛᓜᓎᒲᓝᓎᓖᒷᓘᓍᓎᒑᓤᒙᓦᒒᒣᒉᓌᓘᓞᓕᓍᒉᓗᓘᓝᒉᓏᓎᓝᓌᓑᒉᓒᓝᓎᓖ"),
                    strID));
                return;
            }

            // Read before the setters below change the item's state.
            bool isSnipeActive = ebayItem.vxIsSnipingActive();

            double dConvertedPrice = 0;
            CurrencyCodeType eConvertedCurrency = (CurrencyCodeType)125;
            XmlHelper.ParseAmount(
                XmlHelper.Find(Item, StringDecoder.Decode("ᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎ")),
                ref dConvertedPrice, ref eConvertedCurrency);

            // Exact double comparison, so any difference in the parsed amount counts as a change.
            if (ebayItem.ConvertedPriceAmount() != dConvertedPrice)
            {
                Logger.LogDebug(string.Format(
                    StringDecoder.Decode("ᒬᓘᓗᓟᓎᓛᓝᓎᓍᒬᓞᓛᒹᓛᓒᓌᓎᒉᓖᓒᓜᓖᓊᓝᓌᓑᒉᓏᓘᓛᒉᓤᒙᓦ"),
                    strID));
                needToSave.Add(strID);
                return;
            }

            double dBuyItNowPrice = 0;
            CurrencyCodeType eBuyItNowCurrency = (CurrencyCodeType)125;

            XmlHelper.ParseAmount(
                XmlHelper.Find(Item, StringDecoder.Decode("ᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎ")),
                ref dBuyItNowPrice, ref eBuyItNowCurrency);
            if (ebayItem.ConvertedBuyItNowAmount() != dBuyItNowPrice)
            {
                Logger.LogDebug(string.Format(
                    StringDecoder.Decode("ᒬᓘᓗᓟᓎᓛᓝᓎᓍᒫᓞᓢᒲᓝᒷᓘᓠᒹᓛᓒᓌᓎᒉᓖᓒᓜᓖᓊᓝᓌᓑᒉᓏᓘᓛᒉᓤᒙᓦ"),
                    strID));
                needToSave.Add(strID);
                return;
            }

            int iBidCount = XmlHelper.ParseInt(XmlHelper.getValue(Item, StringDecoder.Decode("ᒫᓒᓍᒬᓘᓞᓗᓝ")));
            bool bBuyItNow = XmlHelper.ParseBool(XmlHelper.getValue(Item, StringDecoder.Decode("ᒫᓞᓢᒲᓝᒷᓘᓠᒪᓟᓊᓒᓕᓊᓋᓕᓎ")));

            DateTime DTEnd = XmlHelper.ParseDateTime(XmlHelper.getValue(Item, StringDecoder.Decode("ᒮᓗᓍᒽᓒᓖᓎ")));

            ListingStatusCodeType eListingStatus = XmlHelper.ParseListingStatus(XmlHelper.getValue(Item, StringDecoder.Decode("ᒵᓒᓜᓝᓒᓗᓐᒼᓝᓊᓝᓞᓜ")));

            ebayItem.SetBidCount(iBidCount);
            ebayItem.SetBuyItNowAvailable(bBuyItNow);
            // The end time is stored in UTC.
            ebayItem.SetEndTime(DTEnd.ToUniversalTime());
            ebayItem.SetListingStatus(eListingStatus);

            // Reaching this point means both prices match; the item is still marked so a live
            // snipe gets a full refresh.
            if (isSnipeActive && ebayItem.IsActive() && !bBuyItNow)
            {
                Logger.LogDebug(string.Format(
                    StringDecoder.Decode("ᒫᒲᒷᒉᓌᓑᓊᓗᓐᓎᒉᓏᓘᓛᒉᓤᒙᓦ"),
                    strID));
                needToSave.Add(strID);
                return;
            }

            Logger.LogDebug(string.Format(
                StringDecoder.Decode("ᒹᓊᓛᓜᓎᒲᓝᓎᓖᒷᓘᓍᓎᒑᓤᒙᓦᒒᒣᒉᓞᓙᓍᓊᓝᓎᓍᒉᓒᓝᓎᓖ"),
                strID));

        }
        catch (Exception ex)
        {
            Logger.LogError(string.Format(
                StringDecoder.Decode("ᒹᓊᓛᓜᓎᒲᓝᓎᓖᒷᓘᓍᓎᒣᒉᓤᒙᓦ"),
                ex.ToString()));
        }
    }

    /// <summary>
    /// For each recorded ID, an item still in the cache gets TryRefresh. One no longer cached is
    /// requested again through GetItem with mode 6 instead of 0.
    /// </summary>
    void vxSaveChanges()
    {
        foreach (string IstrID in needToSave)
        {
            eBayItem Iitm = ItemCache.GetItem(IstrID, 0);

            if (Iitm == null)
            {
                ItemCache.GetItem(IstrID, 6);
                continue;
            }

            Iitm.TryRefresh();
        }
    }

    /// <summary>
    /// Returns all child nodes with the given name.
    /// </summary>
    /// <param name="sName"></param>
    /// <returns></returns>
    internal static List<XmlNode> GetChildNodes(
        System.Xml.XmlNode xmlParent,
        String sName)
    {
        // Matches names with ordinal, case-sensitive comparison on direct children only, and
        // returns an empty list when none match.
        List<XmlNode> ANames = new List<XmlNode>();

        foreach (XmlNode xmlCurrent in xmlParent.ChildNodes)
        {
            if (string.Equals(xmlCurrent.Name, sName))
            {
                ANames.Add(xmlCurrent);
            }
        }
        return ANames;
    }
}
