/*
 * Describes a characteristic set by site, id, name and version. Its definition travels as raw XML
 * in CSXml, together with a list of excluded category ids.
 */
using System;

namespace eBay.SDK.Model
{
    public interface ICharacteristicSet
    {
        SiteIdEnum SiteId { get; set; }
        int CSId { get; set; }
        String CSName { get; set; }
        int CSVersion { get; set; }
        String CSXml { get; set; }
        IntCollection ExcludedCatIDs { get; set; }
    }
}
