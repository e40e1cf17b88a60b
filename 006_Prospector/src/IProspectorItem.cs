/*
 * Declares IResponseRec, which carries an HTTP status and reason, and IProspectorItem, which
 * carries an item id, title, link, start and end times, Price and BinPrice.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Xml.Serialization;
using System.Web;
using eBay.Service;

namespace ZalvoTra
{
  #region IHttpResponse
  public interface IResponseRec
  {
    HttpConstants.eStatus Status { get; set; }
    string Reason { get; set; }
  }
  #endregion

  #region IProspectorItem
  public interface IProspectorItem
  {
    string ItemId { get; set; }
    string Title { get; set; }
    string Link { get; set; }
    DateTime Start { get; set; }
    DateTime End { get; set; }
    decimal Price { get; set; }
    decimal BinPrice { get; set; }
  }
  #endregion
}
