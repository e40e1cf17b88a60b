/*
 * Describes one category: id, level, name and parent id, its site, and an attached characteristic
 * set. It also carries boolean feature flags, an item count and finance offer ids. AppData is an
 * untyped object slot, and Clone returns an ICategory.
 */
using System;

namespace eBay.SDK.Model
{
    public interface ICategory
    {
        ICategory Clone();
        int CategoryId { get; set; }
        int CategoryLevel { get; set; }
        String CategoryName { get; set; }
        int CategoryParentId { get; set; }
        bool LeafCategory { get; set; }
        SiteIdEnum SiteId { get; set; }
        ICharacteristicSet CS { get; set; }
        /// <summary>
        /// These id lists use the concrete IntCollection class rather than the IIntCollection
        /// interface, so any replacement value must be of that class.
        /// </summary>
        IntCollection MappedSiteWideCSIDs { get; set; }
        bool CatalogEnabled { get; set; }
        bool LotSizeDisabled { get; set; }
        bool ORPA { get; set; }
        bool SellerGuaranteeEligible { get; set; }
        object AppData { get; set; }
        bool AutoPayEnabled { get; set; }
        bool B2BVATEnabled { get; set; }
        bool IsExpired { get; set; }
        bool IsVirtual { get; set; }
        int NumberOfItems { get; set; }
        IntCollection FinanceOfferIDs { get; set; }
    }
}
