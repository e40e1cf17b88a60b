using System.Collections;
using System.Collections.Specialized;

// New listings by search (search path -> ArrayList of items), as NewListingNotifier sends them.
internal class KeyedListCollection : ListDictionary
{
    internal int ItemCount()
    {
        int count = 0;
        foreach (DictionaryEntry entry in this)
            count += ((ICollection)entry.Value).Count;
        return count;
    }
}
