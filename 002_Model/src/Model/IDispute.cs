/*
 * Describes one dispute. It holds the dispute's type, id, state and status, the buyer and seller
 * user ids, the item and transaction id, and its reason, explanation and credit eligibility. It
 * also holds create and modified times and the collections of resolutions and messages.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IDispute
    {
        IDispute Clone();
        DisputeTypes Type { get; set; }
        int Id { get; set; }
        DisputeState State { get; set; }
        DisputeStatus Status { get; set; }
        String BuyerUserId { get; set; }
        String SellerUserId { get; set; }
        /// <summary>
        /// The item is referenced through the fully qualified eBay.SDK.Model.Item.IItem type.
        /// </summary>
        eBay.SDK.Model.Item.IItem Item { get; set; }
        int TransactionId { get; set; }
        DisputeReasons Reason { get; set; }
        DisputeExplanations Explanation { get; set; }
        DisputeCreditEligibilities CreditEligibility { get; set; }
        DateTime CreateTime { get; set; }
        DateTime ModifiedTime { get; set; }
        IDisputeResolutionCollection Resolutions { get; set; }
        IDisputeMessageCollection Messages { get; set; }
    }
}
