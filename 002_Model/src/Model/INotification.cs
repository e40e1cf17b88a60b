/*
 * One notification event. Type and EventTime say what happened and when, and the seller id, item,
 * sales and feedback properties carry the data that comes with it.
 */
using System;
using eBay.SDK.Model.Item;
using eBay.SDK.Model.Feedback;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.Model
{
    /// <summary>
    /// Summary description for INotification.
    /// </summary>
    public interface INotification
    {
        NotificationTypes Type{get;set;}
        DateTime EventTime {get;set;}
        string SellerUserId { get; set; }

        IItem Item {get;set;}
        ISaleCollection Sales { get; set; }
        IFeedback Feedback {get;set;}
    }
}
