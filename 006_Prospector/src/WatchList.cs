/*
 * Holds the watched items as an ArrayList kept in EndTime-then-StartTime order, plus a Hashtable
 * from item id to item for fast lookups. Items arrive one at a time through UpdateItem, which
 * inserts each in sorted position, or in batches through UpdateItems, which appends them and sorts
 * once. Methods that change the list or table after loading lock on m_Items.SyncRoot. Load
 * deserializes the saved list, sorts it, purges expired items and rebuilds the id table.
 * BuildReport purges, re-sorts if needed and renders a range of items as HTML. Save persists the
 * list and clears the dirty flag.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using eBay.Service.Core.Soap;
using eBay.Service.Call;
using eBay.Service.Util;

namespace ZalvoTra
{
	[XmlInclude( typeof( eBayItem ) )]
	[XmlType("w")]
	public partial class WatchList
	{
		/// <summary>
		/// Static and set only by Load; PurgeOldItems reads WatchedItemExpiration from it, so Load
		/// must run before any purge or report.
		/// </summary>
		private static ProspectorSettings m_Settings;

		/// <summary>
		/// Set whenever the list changes and cleared only by a Save that completes without an
		/// exception.
		/// </summary>
		private bool m_Dirty = false;
		/// <summary>
		/// Kept sorted by EndTime, then StartTime; PurgeOldItems depends on that order, and its
		/// SyncRoot is the lock shared by all locked methods here.
		/// </summary>
		private ArrayList m_Items = new ArrayList();
		/// <summary>
		/// Private, so XmlSerializer skips it; Validate rebuilds it from m_Items after loading.
		/// </summary>
		private Hashtable m_Table = new Hashtable();

		/// <summary>
		/// Passed to ReportFormatter2 in BuildReport as the template file.
		/// </summary>
		string m_LogPath = Application.StartupPath + "\\WatchListHTMLTemplate.txt";

		/// <summary>
		/// Cleared at the start of each BuildReport, refilled by the list formatter, and exposed
		/// through HighlightedItems.
		/// </summary>
		ArrayList m_eBayItemSets = new ArrayList();

		public WatchList()
		{
		}

		/// <summary>
		/// Refreshes an item last updated more than 90 seconds ago; one updated 2 minutes ago is
		/// refreshed, one updated 60 seconds ago is not.
		/// </summary>
		internal void UpdateItem( eBayItem newItem )
		{
			TimeSpan ts = ( DateTime.Now - newItem.UpdateTime );
			if( ts > TimeSpan.FromSeconds( 90 ) )
			{
				newItem.TryRefresh();
			}
			// Runs before the duplicate check, so tag-one and Amazon items get their start time
			// reset even when they are already listed.
			if( newItem.HasTagOne() || newItem.IsAmazonItem() )
			{
				newItem.SetStartTime( DateTime.UtcNow );
			}

			if( !this.ContainsItem( newItem.ItemID ) )
			{
				if( newItem.HasUnknownTag() )
				{
					if( newItem.Seller == null )
					{
						newItem.TryRefresh();
					}
					if( !newItem.HasShippingText() )
					{
						newItem.LoadShipping( true );
					}
				}
				// add in order of EndTime, StartTime
				this.SortedInsert( newItem );
			}
			else // item already in list
			{
				// An existing Amazon entry keeps its object and list position and only copies
				// basic fields from newItem; for other existing items, newItem is simply ignored.
				if( newItem.IsAmazonItem() )
				{
					eBayItem item = this.FindItem( newItem.ItemID );
					item.ApplyItemBasic( newItem );
				}
			}
		}


		/// <summary>
		/// Batch form of UpdateItem under one lock; unlike UpdateItem, it skips the 90-second
		/// refresh and resets start time only for newly added items.
		/// </summary>
		internal void UpdateItems( ArrayList newItems )
		{
			bool hasAddedItems = false;

			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				foreach( eBayItem newItem in newItems )
				{
					if( !this.ContainsItem( newItem.ItemID ) )
					{
						if( newItem.HasUnknownTag() )
						{
							if( newItem.Seller == null )
							{
								newItem.TryRefresh();
							}
							if( !newItem.HasShippingText() )
							{
								newItem.LoadShipping( true );
							}
						}
						
						// add on end; the list is sorted once all are added
						m_Items.Add( newItem );

						// Indexing each item as it is added makes a repeated id later in the same
						// batch take the else branch. Monitor is reentrant, so ContainsItem and
						// FindItem can take the lock already held here.
						m_Table[ newItem.ItemID ] = newItem;
						if( newItem.HasTagOne() || newItem.IsAmazonItem() )
						{
							newItem.SetStartTime( DateTime.UtcNow );
						}

						hasAddedItems = true;
					}
					else if( newItem.IsAmazonItem() )
					{
						eBayItem item = this.FindItem( newItem.ItemID );
						item.ApplyItemBasic( newItem );
					}
				}
				if( hasAddedItems )
				{
					// One sort after all additions; when nothing new was added, both the order and
					// the dirty flag stay as they were.
					Sort( this );
					m_Dirty = true;
				}
			}
			finally
			{
				Monitor.Exit( lockObject );
			}
		}

		internal void RemoveItem( string ItemID )
		{
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				eBayItem item;
				Int32 i;
				// Only the first list entry with this id is removed; the table entry is removed
				// even when no list entry matched, and m_Dirty is then left unchanged.
				for( i = 0; i < m_Items.Count; i++ )
				{
					item = (eBayItem)m_Items[ i ];
					if( string.Equals( item.ItemID, ItemID ) )
					{
						m_Items.RemoveAt( i );
						m_Dirty = true;
						break;
					}
				}
				m_Table.Remove( ItemID );

			}
			finally{ Monitor.Exit( lockObject ); }
		}

		internal List<string> GetItemIds()
		{
			List<string> items = new List<string>();
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				foreach( eBayItem item in m_Items )
				{
					items.Add( item.ItemID );
				}
			}
			finally{ Monitor.Exit( lockObject ); }
			return items;
		}

		internal List<string> GetRangeIds( ItemRange set )
		{
			List<string> items = new List<string>();
			Int32 First, Last;

			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				// First and Last are inclusive indexes, so First=2 and Last=4 yield three ids.
				GetFilteredSubset( set, out First, out Last );
				for( int n = First; n <= Last; n++ )
				{
					eBayItem item = (eBayItem)m_Items[ n ];
					items.Add( item.ItemID );
				}
			}
			finally{ Monitor.Exit( lockObject ); }
			return items;
		}

		internal bool ContainsItem( string ItemID )
		{
			bool ret;
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				ret = m_Table.ContainsKey( ItemID );
			}
			finally{ Monitor.Exit( lockObject ); }
			return ret;
		}

		internal eBayItem FindItem( string ItemID )
		{
			eBayItem item;
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				// The Hashtable indexer returns null for a missing key, so an unknown id gives
				// null rather than an exception.
				item = m_Table[ ItemID ] as eBayItem;
			}
			finally{ Monitor.Exit( lockObject ); }
			return item;
		}

		// create Html formatted table of watched items
		internal string BuildReport( ItemRange set )
		{
			// Runs before the lock below is taken and takes the same lock on its own.
			PurgeOldItems();

			StringBuilder sb = new StringBuilder();

			// clear the ArrayList of ItemSets, it is repopulated by the formatter
			m_eBayItemSets.Clear();

			int ItemCount;
			// last chance to snap items to proper order
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				bool warnOut = false;
				// Only EndTime inversions trigger a re-sort; two items with equal EndTime in the
				// wrong StartTime order are left as they are.
				for(int n=0; n<m_Items.Count-1; n++)
				{
					eBayItem item1 = (eBayItem)m_Items[ n ];
					eBayItem item2 = (eBayItem)m_Items[ n + 1 ];
					if( item1.EndTime > item2.EndTime )
					{
						warnOut = true;
						break;
					}
				}
				if( warnOut )
				{
					Sort( this );
				}
				Int32 First, Last;
				GetFilteredSubset( set, out First, out Last );
				Int32 HoverIndex = 0;
				Formatters.GetListFormatter().Format( sb, "WatchList", null, m_Items, First, Last, false, true, ResultPage.eThumbnails.Show, false, ref HoverIndex, ref m_eBayItemSets );
				// The inclusive range gives Last - First + 1 items, so 0 means Last equals First -
				// 1.
				ItemCount = Last - First + 1;
			}
			finally
			{
				Monitor.Exit( lockObject );
			}

			// insert html into template
			StringBuilder temp = new StringBuilder();
			temp.Append( @"<p><table width=""100%"" border=""0"" cellpadding=""0"" cellspacing=""0"">" );
			temp.Append( @"<td bgcolor=""#f0f0f0"" width=""50%"" class=""d11"">Watched&nbsp;Items&nbsp;(" );
			temp.Append( ItemCount );
			temp.Append( @")&nbsp;<td width=""50%""  align=""right"" class=""d12"">" );
			temp.Append( @"<td colspan=""2""><img src=""deadbeef""/></td></table>" );
			string tempString = temp.ToString();

			string noMatches = @"<p>&nbsp;<p>&nbsp;";

			// construct whole page
			if( ItemCount == 0 )
			{
				// With no items in range, a message for the range is written into sb, which then
				// becomes the body passed below.
				InsertMessageInTable( sb, set );
			}

			// Reuses temp as the output buffer; the header it held was already copied to
			// tempString.
			temp.Length = 0;
			ReportFormatter2.GetInstance().Format( temp, m_LogPath, GetPanelLabel( set ), tempString, noMatches, sb.ToString(), ( m_eBayItemSets.Count > 0 ) );

			return temp.ToString();
		}

		internal void Save()
		{
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				try
				{
					// Runs under the list lock so the list cannot change while it is written. On
					// an exception, the error is logged and m_Dirty keeps its value.
					PersistenceHelper.SaveWithBackup( this, typeof( WatchList ), "LastWatchList", SerializationHelper.EncryptByDefault(), false );
					m_Dirty = false;
				} catch (Exception x)
				{
					Logger.LogError( "WatchList Serialize Exception - " + x.ToString() );
				}
			}
			finally
			{
				Monitor.Exit( lockObject );
			}
		}

		internal static WatchList Load( ProspectorSettings p, SplashForm fb )
		{
			m_Settings = p;
			Logger.LogDebug( "Trace WatchList Deserialize begin" );
			// A null result or one of another type becomes null here and falls back to a new empty
			// list.
			WatchList watchList = PersistenceHelper.LoadObject( typeof( WatchList ), "LastWatchList" ) as WatchList;
			Logger.LogDebug( "Trace WatchList Deserialize end" );
			Logger.LogDebug( "Trace WatchList Validate begin" );
			if( watchList != null )
				Validate( watchList );
			else
				watchList = new WatchList();
			Logger.LogDebug( "Trace WatchList Validate end" );
			return watchList;
		}

		// each hashtable elem is read from file, validated and loaded
		static void Validate( WatchList watchList )
		{
			if ( watchList == null )
			{
				return;
			}
			// sort first, purging relies on the order
			Sort ( watchList );
			// then clean off old data
			watchList.PurgeOldItems();

			// Each loaded item is registered in ItemCache and indexed by id; this runs before Load
			// hands the list to any caller.
			foreach (eBayItem item in watchList.m_Items)
			{
				ItemCache.AddIfAbsent( item );
				watchList.m_Table[ item.ItemID ] = item;
			}
		}

		static void Sort( WatchList watchList )
		{
			// Orders by EndTime ascending, then by StartTime ascending, which is the same order
			// SortedInsert keeps.
			IComparer comparer = new ResultPage.SortComparer( ResultPage.SortEnum.EndAscending, ResultPage.SortEnum.StartAscending );
			watchList.m_Items.Sort(comparer);
		}

		/// <summary>
		/// The serialized form of the list; each entry is written as an eBayItem element, and the
		/// setter replaces m_Items without touching m_Table.
		/// </summary>
		[XmlElement( typeof( eBayItem ), ElementName = "eBayItem" )]
		public ArrayList Items
		{
			get
			{
				return m_Items;
			}
			set
			{
				m_Items = value;
			}
		}

		internal bool Dirty
		{
			get { return m_Dirty; }
		}

		internal ArrayList HighlightedItems()
		{
			return m_eBayItemSets;
		}

		/// <summary>
		/// For every item in the inclusive range that lacks final details, adds one task calling
		/// its OnUpdated to args and one stats entry to eBayItemSets, so both lists grow by the
		/// same count.
		/// </summary>
		internal void QueueDetailFetches( ItemRange set, Job shelfJob, ArrayList args, ArrayList eBayItemSets, UpdateStats stats )
		{
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				Int32 First, Last;
				GetFilteredSubset( set, out First, out Last );
				for( int n = First; n <= Last; n++ )
				{
					eBayItem item = (eBayItem)m_Items[ n ];
					if( !item.HaveFinalDetails )
					{
						args.Add( new ArgumentActionTask( shelfJob, new ArgumentActionTask.ArgumentAction( item.OnUpdated ) ) );
						eBayItemSets.Add( stats );
					}
				}
			}
			finally{ Monitor.Exit( lockObject ); }
		}

		/// <summary>
		/// Same as QueueDetailFetches, but over the whole list instead of a range.
		/// </summary>
		internal void QueueAllDetailFetches( Job shelfJob, ArrayList args, ArrayList eBayItemSets, UpdateStats stats, bool fullQueue, SearchFilter.SubtractFilterLevel concurrentFilterLevel )
		{
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				foreach( eBayItem item in m_Items )
				{
					if( !item.HaveFinalDetails )
					{
						args.Add( new ArgumentActionTask( shelfJob, new ArgumentActionTask.ArgumentAction( item.OnUpdated ) ) );
						eBayItemSets.Add( stats );
					}
				}
			}
			finally{ Monitor.Exit( lockObject ); }
		}

		void PurgeOldItems()
		{
			// The same thing happens w/ ebay watched item- they expire after some number of days
			DateTime cutOff = DateTime.Now;
			int topLevelMinDays = m_Settings.WatchedItemExpiration;
			cutOff = cutOff.AddDays( -topLevelMinDays );
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				int count = 0;
				// With WatchedItemExpiration 30, items that ended more than 30 days ago are
				// removed. Because the list is sorted by EndTime, the loop stops at the first item
				// newer than the cutoff. count is not incremented after RemoveAt because the next
				// item shifts into the same index.
				while( count < m_Items.Count )
				{
					eBayItem item = (eBayItem)m_Items[ count ];
					if( item.EndTime < cutOff )
					{
						m_Items.RemoveAt( count );
						m_Table.Remove( item.ItemID );
						m_Dirty = true;
					}
					else
					{
						break;
					}
				}
			}
			finally{ Monitor.Exit( lockObject ); }
		}		
		private void SortedInsert(eBayItem newEbayItem)
		{
			object lockObject;
			Monitor.Enter( lockObject = m_Items.SyncRoot );
			try
			{
				int n;
				// Inserts before the first item that ends later, or that ends at the same time but
				// starts later. For end times 10, 20, 30, a new item ending at 20 with an equal
				// start goes to index 2, after the existing 20. If nothing qualifies, n reaches
				// Count and the item is appended.
				for( n = 0; n < m_Items.Count; n++ )
				{
					eBayItem item = (eBayItem)m_Items[ n ];
					if( item.EndTime > newEbayItem.EndTime )
					{
						m_Items.Insert( n, newEbayItem );
						break;
					}
					else if( item.EndTime == newEbayItem.EndTime )
					{
						if( item.StartTime() > newEbayItem.StartTime() )
						{
							m_Items.Insert( n, newEbayItem );
							break;
						}
					}
				} // for
				if( n == m_Items.Count )
				{
					m_Items.Add( newEbayItem );
				}

				m_Table[ newEbayItem.ItemID ] = newEbayItem;
				m_Dirty = true;
			}
			finally{ Monitor.Exit( lockObject ); }
		}
	}
}
