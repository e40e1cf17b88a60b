/*
 * Exports watched items to a text file, one line per item with six fields joined by '~'. The
 * constructor only stores the watch list, write option and path. WriteItems takes the items from
 * GetItemsToWrite, writes them, and logs and rethrows any failure.
 */
using System;
using System.Collections;
using System.Text;
using ZalvoTra;
using eBay.Service.Core.Soap;
using System.IO;

partial class ItemListWriter
{
    #region Fields
    /// <summary>
    /// List of items being watched
    /// </summary>
    private WatchList           ai_WatchedItems;
    private string              as_Filename;
    #endregion

    public ItemListWriter(WatchList watchList, WriteOption writeOption, string sPath)
    {
        ai_WatchedItems = watchList;
        as_WriteOption = writeOption;
        as_Filename = sPath;
    }

    #region Methods
    public void WriteItems()
    {
        ArrayList items = GetItemsToWrite();
        StreamWriter writer = null;
        try
        {
            // StreamWriter creates the file or overwrites an existing one, so earlier contents are
            // lost.
            writer = new StreamWriter(as_Filename);

            StringBuilder sb = new StringBuilder();
            string sTitle;
            foreach (eBayItem item in items)
            {
                // Every occurrence of "Wanted" is removed, case-sensitively, so "Wanted: lamp"
                // becomes ": lamp".
                sTitle = item.Title.Replace("Wanted", "");

                sb.Length = 0;
                // The price is written twice: first fixed to two decimals, so 5 becomes "5.00",
                // then in its default format.
                sb.AppendFormat("{0}~{1}~{2}~{3}~{4}~{5}",
                    item.ItemID,
                    sTitle,
                    string.Format("{0:0.00}", item.CurrentPriceAmount()),
                    item.CurrentPriceAmount(),
                    item.CategoryId(),
                    item.EndTime.ToString(StringDecoder.Decode("ᓢᓢᓢᓢᒖᒶᒶᒖᓍᓍᒉᒱᒱᒣᓖᓖ")));
                writer.WriteLine(sb.ToString());
            }
        }
        catch (Exception e)
        {
            Logger.LogError("Error while exporting watch list to text file: " + e.Message);                
            throw;
        }
        finally
        {
            if (writer != null)
                writer.Close();
        }                       
    }
    #endregion
}
