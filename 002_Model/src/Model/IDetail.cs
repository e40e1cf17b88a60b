/*
 * Names a detail, marks its fee type, and holds its entries in EntryList.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IDetail
    {
        IDetail Clone();
        String Name { get; set; }
        DetailTypeEnum Type { get; set; }
        IDetailEntryCollection EntryList { get; set; }
        bool IsSet(String key);
    }
}
