using System;
using System.Collections;
using eBay.Service.Core.Soap;
using eBay.Service.Call;
using ZalvoTra;

/// <summary>
/// A collection of <see cref="eBayItem"/> items, held by weak reference and backed by the item database.
/// </summary>
internal partial class ItemCache
{
	public static void Initialize(WatchList watchList, BidList exclList)
	{
		m_Excluded = watchList;
		m_ExcludedSellers = exclList;
	}

	/// <summary>
	/// Returns a new <see cref="eBayItem"/> built from the specified <see cref="SearchResultItemType"/>. Adds the item to the collection if it doesn't already exist.
	/// </summary>
	/// <param name="item">The item search result whose properties are used to create to the new item.</param>
	/// <returns>An <see cref="eBayItem"/> built from the specified <see cref="SearchResultItemType"/>.</returns>
	public static eBayItem FromSearchResult(SearchResultItemType item)
	{
		if (item == null) return null;

		string itemId = item.Item.ItemID;
		eBayItem newItem = GetItem(itemId);

		if (newItem == null)
		{
			// new item
			newItem = new eBayItem(item.Item, true, false);

			SetPictureIcon(item, newItem);

			SetItem(itemId, newItem);
		}
		else
		{
			SetPictureIcon(item, newItem);

			newItem.ApplyItemDetails(item.Item, true, false);

			ItemDatabase.SaveItem(newItem);
		}

		return newItem;
	}

	private static void SetPictureIcon(SearchResultItemType sri, eBayItem newItem)
	{
		SearchResultValuesCodeTypeCollection sr = sri.SearchResultValues;
		newItem.HasPictureIcon = (sr != null && sr.Contains(SearchResultValuesCodeType.Picture));
	}

	/// <summary>
	/// Returns a new <see cref="eBayItem"/> built from the specified <see cref="ItemType"/>. Adds the item to the collection if it doesn't already exist.
	/// </summary>
	/// <param name="item">The item whose properties are used to create to the new item.</param>
	/// <returns>An <see cref="eBayItem"/> built from the specified <see cref="ItemType"/>.</returns>
	public static eBayItem FromItemWithOptions(ItemType item, bool orderBySeller)
	{
		if (item == null) return null;

		string itemId = item.ItemID;
		eBayItem newItem = GetItem(itemId);

		if (newItem == null)
		{
			// new item
			newItem = new eBayItem(item, false, orderBySeller);
			SetItem(itemId, newItem);
		}
		else
		{
			newItem.ApplyItemDetails(item, false, orderBySeller);

			ItemDatabase.SaveItem(newItem);
		}

		return newItem;
	}

	/// <summary>
	/// Returns a new <see cref="eBayItem"/> built from the specified <see cref="ItemType"/>. Adds the item to the collection if it doesn't already exist.
	/// </summary>
	/// <param name="item">The item whose properties are used to create to the new item.</param>
	/// <returns>An <see cref="eBayItem"/> built from the specified <see cref="ItemType"/>.</returns>
	public static eBayItem FromItem(ItemType item)
	{
		return FromItemWithOptions(item, true);
	}

	/// <summary>
	/// Stores the specified <see cref="eBayItem"/> in memory.
	/// </summary>
	public static void AddIfAbsent(eBayItem item)
	{
		string itemId = item.ItemID;
		if (!Contains(itemId))
		{
			SetItemInMemo(itemId, item);
		}
	}

	/// <summary>
	/// Returns a new <see cref="eBayItem"/> built from the specified <see cref="ItemType"/>. Adds the item to the collection if it doesn't already exist.
	/// </summary>
	/// <param name="item">The item whose properties are used to create to the new item.</param>
	/// <returns>An <see cref="eBayItem"/> built from the specified <see cref="ItemType"/>.</returns>
	public static eBayItem FromItemRefreshing(ItemType item)
	{
		string itemId = item.ItemID;
		eBayItem newItem = GetItem(itemId);

		if (newItem == null)
		{
			newItem = new eBayItem(item, false, false);
			SetItem(itemId, newItem);
		}
		else
		{
			newItem.ApplyItemBasic(item);
		}

		return newItem;
	}

	/// <summary>
	/// Returns a new <see cref="eBayItem"/> built from the specified <see cref="ItemRecord"/>. Adds the item to the collection if it doesn't already exist.
	/// </summary>
	/// <param name="item">The item whose properties are used to create to the new item.</param>
	/// <returns>An <see cref="eBayItem"/> built from the specified <see cref="ItemRecord"/>.</returns>
	public static eBayItem FromItemRecord(ItemRecord item, bool bUpdate, bool bOutbidWatch, bool bHardRefresh, bool bFullDetails)
	{
		string itemId = item.ItemID;
		eBayItem newItem = GetItemInMemo(itemId);

		if (newItem == null)
		{
			// new item
			newItem = new eBayItem((ItemType) item, false, false);
			newItem.SetSpecific(StringDecoder.Decode("ᓗᓎᓠᒸᓛᒬᓑᓊᓗᓐᓎᓍ"), StringDecoder.Decode("ᒚ"));

			SetItem(itemId, newItem);
		}
		else
		{
			newItem.ApplyDetailedItem(item, bUpdate, bOutbidWatch, bHardRefresh, bFullDetails);
		}

		return newItem;
	}

	/// <summary>
	/// Unpacks an item ID and its state from an object array and passes them on.
	/// </summary>
	/// <param name="parms">an Object array holding the item ID and its <see cref="ItemState"/>.</param>
	internal static void ForwardFromState(object parms)
	{
		object[] p = (object[]) parms;
		string modelItemId = (string) p[0];
		ItemSource goInfo = (ItemSource) p[1];
		GetItem(modelItemId, goInfo);
	}

	/// <summary>
	/// Counts the highlighted items in memory and tallies their values and bidders, most frequent first.
	/// </summary>
	internal static void CollectStatistics(out int itemsWatchedOrWon, out DateTime dtNextEndingEasternTimeZone,
		out ArrayList expectedToBeWon, out ArrayList excludedSellers)
	{
		itemsWatchedOrWon = 0;
		dtNextEndingEasternTimeZone = DateTime.Now;
		expectedToBeWon = new ArrayList();
		excludedSellers = new ArrayList();

		SortedList expectedToBeWonResultSet = new SortedList();
		SortedList excludedSellersResultSet = new SortedList();

		lock (m_Items.SyncRoot)
		{
			IDictionaryEnumerator enumerator = m_Items.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DictionaryEntry d = (DictionaryEntry) enumerator.Current;
				string itemId = (string) d.Key;
				WeakReference weakItemRef = (WeakReference) d.Value;

				eBayItem item = GetItem(weakItemRef, itemId);

				if (item != null && item.IsHighlighted())
				{
					++itemsWatchedOrWon;

					if (item.SellerUserId().Length > 0)
					{
						SetSorted(expectedToBeWonResultSet, item.SellerUserId());
					}

					foreach (string exclUser in item.Bidders)
					{
						if (!AppPaths.Contains(exclUser) && !exclUser.StartsWith(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍ")))
						{
							SetSorted(excludedSellersResultSet, exclUser);
						}
					}
				}
			}
		}

		foreach (DictionaryEntry d in expectedToBeWonResultSet)
		{
			expectedToBeWon.Add(d);
		}

		foreach (DictionaryEntry d in excludedSellersResultSet)
		{
			excludedSellers.Add(d);
		}

		DescendingCountComparer compareByRange = new DescendingCountComparer();
		expectedToBeWon.Sort(compareByRange);
		excludedSellers.Sort(compareByRange);
	}

	/// <summary>
	/// Adds the given key to SortedList Q with a count of 1, or increments the count it already has.
	/// </summary>
	/// <param name="Q">may not be null</param>
	/// <param name="key">may not be null</param>
	private static void SetSorted(SortedList Q, string key)
	{
		if (Q.ContainsKey(key))
		{
			int iValue = (int)Q[key]; // prior incidence count
			++iValue;
			Q[key] = iValue;
		}
		else
		{
			Q[key] = 1;
		}
	}

	private static eBayItem GetItem(string itemId)
	{		
		WeakReference weakItemRef = null;

		lock (m_Items.SyncRoot)
		{
			weakItemRef = (WeakReference) m_Items[itemId];
		}

		return GetItem(weakItemRef, itemId);
	}

	private static eBayItem GetItemInMemo(string itemId)
	{		
		WeakReference weakItemRef = null;

		lock (m_Items.SyncRoot)
		{
			weakItemRef = (WeakReference) m_Items[itemId];
		}

		return GetItemInMemo(weakItemRef, itemId);
	}

	private static bool Contains(string itemId)
	{
		WeakReference weakItemRef = null;

		lock (m_Items.SyncRoot)
		{
			weakItemRef = (WeakReference)m_Items[itemId];
		}

		return weakItemRef != null;
	}

	private static eBayItem GetItem(WeakReference weakItemRef, string itemId)
	{
		if (weakItemRef == null) return null;
		
		eBayItem item = (eBayItem) weakItemRef.Target;
		if (item == null) item = ItemDatabase.LoadItem(itemId);

		return item;
	}

	private static eBayItem GetItemInMemo(WeakReference weakItemRef, string itemId)
	{
		eBayItem item = null;
		if (weakItemRef != null)
		{
			item = (eBayItem) weakItemRef.Target;
			if (item == null)
			{
				item = ItemDatabase.LoadItem(itemId);
			}
		}
		else
		{
			item = ItemDatabase.LoadItem(itemId);
			if (item != null)
			{
				weakItemRef = new WeakReference(item);
				lock (m_Items.SyncRoot)
				{
					m_Items[itemId] = weakItemRef;
				}
			}
		}

		return item;
	}

	private static void SetItem(string itemId, eBayItem item)
	{
		WeakReference weakItemRef = new WeakReference(item);
		lock (m_Items.SyncRoot)
		{
			m_Items[itemId] = weakItemRef;
		}
		ItemDatabase.SaveItem(item);
	}

	private static void SetItemInMemo(string itemId, eBayItem item)
	{
		WeakReference weakItemRef = new WeakReference(item);
		lock (m_Items.SyncRoot)
		{
			m_Items[itemId] = weakItemRef;
		}
	}

	internal static void RemoveItem(string itemId)
	{
		lock (m_Items.SyncRoot)
		{
			m_Items.Remove(itemId);
		}

		try
		{
			ItemDatabase.DeleteItem(itemId);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Removes the qualifying items that are neither in the watch list nor in the bid list.
	/// </summary>
	internal static void PurgeUnwatched()
	{
		StringCollection clearList = new StringCollection();

		lock (m_Items.SyncRoot)
		{
			IDictionaryEnumerator enumerator = m_Items.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DictionaryEntry d = (DictionaryEntry) enumerator.Current;
				string itemId = d.Key as string;
				WeakReference weakItemRef = d.Value as WeakReference;
				eBayItem item = weakItemRef.Target as eBayItem;

				if (item != null && item.IsEnded() && !m_Excluded.ContainsItem(itemId) && !m_ExcludedSellers.ContainsBid(itemId))
				{
					// to be cleared
					clearList.Add(itemId);
				}
			}
		}

		foreach (string itemId in clearList)
		{
			RemoveItem(itemId);
		}
	}

	private ItemCache()
	{
	}

	#region private data
	private static SortedList m_Items = new SortedList();
	private static WatchList m_Excluded;
	private static BidList m_ExcludedSellers;

	private class DescendingCountComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			DictionaryEntry a = (DictionaryEntry) x;
			DictionaryEntry b = (DictionaryEntry) y;
			int ay = (int) a.Value;
			int by = (int) b.Value;
			return by.CompareTo(ay); // down, not up
		}
	}
	#endregion private data
}
