/*
 * Caches auction pictures by item id and bounds how many hold their bytes in memory. pl maps item
 * ids to Picture objects under a reader-writer lock. GetPicture creates missing entries and loads
 * the content. UpdateUsage then moves the picture to the front of a doubly linked list running
 * from mru to lru. Once the count of fresh loads exceeds prefs.ᐃ(), it unloads the tail. Save
 * copies pl into pics for XML persistence, while Load restores pics, drops ended auctions in Prune
 * and rebuilds pl. UpdateUsage reads the static prefs, which only Load sets.
 */
using System;
using System.Collections;
using System.Threading;
using System.Xml.Serialization;

namespace ZalvoTra
{
	[XmlInclude(typeof(Picture))]
	public class PictureCache
	{
		/// <summary>
		/// Static and set by Load, so every instance shares it.
		/// </summary>
		private static P prefs;

		/// <summary>
		/// Public through Pictures so XmlSerializer can write and read it; it matches pl right
		/// after Save or Load.
		/// </summary>
		private ArrayList pics = new ArrayList();
		/// <summary>
		/// Raised by UpdateUsage on a fresh load and lowered when Unload reports that bytes were
		/// released.
		/// </summary>
		private uint cnt;
		private ReaderWriterLock rwl = new ReaderWriterLock();
		/// <summary>
		/// Private, so it is never serialized; Prune rebuilds it from pics.
		/// </summary>
		private SortedList pl = new SortedList();
		/// <summary>
		/// Head and tail of the usage list, which is threaded through Picture.Prev and
		/// Picture.Next.
		/// </summary>
		private Picture mru = null;
		private Picture lru = null;
		private byte[] empty = new byte[0];

		public PictureCache()
		{
		}

		/// <summary>
		/// Registers a picture without loading it or linking it into the usage list; an id already
		/// present is left unchanged.
		/// </summary>
		internal void Add(long nItemId, string sUrl, DateTime dtEnd)
		{
			try
			{
				// A timeout of -1 waits indefinitely.
				rwl.AcquireWriterLock(-1);
				if (pl.IndexOfKey(nItemId) == -1)
				{
					pl.Add(nItemId, new Picture(nItemId, sUrl, dtEnd));
				}
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		internal byte[] GetPicture(long nItemId)
		{
			byte[] content = empty;

			try
			{
				Picture pic = null;
				try
				{
					rwl.AcquireReaderLock(-1);
					// The non-generic SortedList returns null for a missing key, and that null
					// triggers the fetch below.
					pic = (Picture)pl[nItemId];
				}
				finally
				{
					rwl.ReleaseReaderLock();
				}

				if (pic == null)
				{
					ᐸ.ᐁ(3, ᒒ.ᐁ("Picture for item: ") + nItemId.ToString());

					eBayItem item;
					eBayItem.ᐁ(nItemId, 1, out item);
					// When no item comes back, the empty array is returned and nothing is cached.
					if (item == null)
					{
						return content;
					}

					// An item without a picture URL gets one built from its id, and the item
					// stores it too.
					if (item.ᐆ().Length == 0)
					{
						string sUrl = ᒒ.ᐁ("") + nItemId.ToString() + ᒒ.ᐁ("t0*=");
						item.ᐆ(sUrl);
					}

					pic = new Picture(nItemId, item.ᐆ(), item.ᐁ());
					try
					{
						rwl.AcquireWriterLock(-1);
						pl.Add(nItemId, pic);
					}
					finally
					{
						rwl.ReleaseWriterLock();
					}
				}

				// Loading happens outside the cache lock, and Picture's own mutex serializes it
				// per picture.
				bool bLoading = pic.LoadContent(out content);
				this.UpdateUsage(pic, bLoading);
			}
			catch
			{
			}

			// Any exception above is swallowed, so this returns whatever content holds, at worst
			// the empty array.
			return content;
		}

		/// <summary>
		/// Unlinks the picture and unloads it; cnt drops only if bytes were actually freed.
		/// </summary>
		internal void Remove(long nItemId)
		{
			try
			{
				rwl.AcquireWriterLock(-1);
				Picture pic = (Picture)pl[nItemId];
				if (pic == null)
				{
					ᐸ.ᐅ(ᒒ.ᐁ("Attempted to remove picture which is not in cache: ") + nItemId.ToString());
				}
				else
				{
					this.Unlink(pic);
					if (pic.Unload())
					{
						--cnt;
					}
				}
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		public ArrayList Pictures
		{
			get
			{
				return pics;
			}
			set
			{
				pics = value;
			}
		}

		/// <summary>
		/// The writer lock keeps pl and pics consistent while they are copied and handed to ᑱ.ᐁ.
		/// </summary>
		internal void Save()
		{
			try
			{
				try
				{
					rwl.AcquireWriterLock(-1);

					pics.Clear();
					foreach (Picture pic in pl.Values)
					{
						pics.Add(pic);
					}

					string sCacheFilename = ᒒ.ᐁ("*9t9<=");
					ᑱ.ᐁ(this, typeof(PictureCache), 0, ref sCacheFilename);
				}
				catch (Exception e)
				{
					// Failures are passed to ᐸ.ᐅ and swallowed, and the outer finally still
					// releases the lock.
					ᐸ.ᐅ(ᒒ.ᐁ("Unable to save picture cache [") + e.Message);
				}
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Any failure, including one from Prune, yields a fresh empty cache instead of an
		/// exception.
		/// </summary>
		internal static PictureCache Load(ref P preferences, ref WatchList watchList)
		{
			prefs = preferences;
			PictureCache pc;
			try
			{
				pc = (PictureCache)ᑱ.ᐁ(typeof(PictureCache), 0, ᒒ.ᐁ("*9t9<="));
				pc.Prune(ref watchList);
			}
			catch (Exception e)
			{
				ᐸ.ᐄ(ᒒ.ᐁ("Unable to load picture cache [") + e.Message);
				pc = new PictureCache();
			}

			return pc;
		}

		/// <summary>
		/// Removes entries in place and advances iLoc only when nothing was removed, so no entry is
		/// skipped. Example: with pics [A ended, B live], A is removed at index 0 and B is then
		/// checked at index 0. A picture of an ended auction stays only if watchList.cim returns
		/// true for its id. A duplicate id makes pl.Add throw, and Load turns that into an empty
		/// cache.
		/// </summary>
		private void Prune(ref WatchList watchList)
		{
			DateTime dtNow = DateTime.Now;

			// remove any pictures whose auctions are ended
			int iLoc = 0;
			while (iLoc < pics.Count)
			{
				Picture pic = (Picture)pics[iLoc];
				if (pic.End < dtNow && !watchList.cim(pic.ItemId))
				{
					pics.RemoveAt(iLoc);
				}
				else
				{
					++iLoc;
				}
			}

			// populate pl
			foreach (Picture pic in pics)
			{
				pl.Add(pic.ItemId, pic);
			}
		}

		/// <summary>
		/// A repeat hit only moves the picture to the front. A fresh load also raises cnt and
		/// evicts when needed. Example: with prefs.ᐃ() at 2 and cnt at 2, a fresh load makes cnt 3,
		/// which exceeds 2, so the tail is removed and unloaded and cnt returns to 2. The new
		/// picture then goes to the front.
		/// </summary>
		private void UpdateUsage(Picture pic, bool loaded)
		{
			try
			{
				rwl.AcquireWriterLock(-1);

				if (!loaded)
				{
					if (pic != mru)
					{
						this.Unlink(pic);
						this.MoveToFront(pic);
					}
				}
				else
				{
					// free up a spot if needed
					++cnt;
					if (cnt > prefs.ᐃ())
					{
						// remove lru
						Picture pLru = RemoveLru();
						if (pLru.Unload())
						{
							--cnt;
						}
					}

					// Unlinking first keeps a picture already in the list from being linked twice;
					// for an unlinked picture it only clears Prev and Next.
					this.Unlink(pic);
					this.MoveToFront(pic);
				}
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Puts pic at the head, and pic must already be unlinked. In an empty list it becomes both
		/// head and tail.
		/// </summary>
		private void MoveToFront(Picture pic)
		{
			// put item at front of list
			pic.Prev = null;
			pic.Next = mru;
			if (mru != null)
			{
				mru.Prev = pic;
			}
			mru = pic;
			if (lru == null)
			{
				lru = pic;
			}
		}

		/// <summary>
		/// Detaches and returns the tail, and lru must not be null. Example: in A&lt;-&gt;B it
		/// returns B and leaves A as head and tail; in a one-element list both ends become null.
		/// </summary>
		private Picture RemoveLru()
		{
			// grab the end of the list
			Picture pic = lru;
			lru = lru.Prev;
			if (mru == pic)
			{
				mru = lru;
			}
			if (lru != null)
			{
				lru.Next = null;
			}
			else
			{
				mru = null;
			}

			pic.Next = null;
			pic.Prev = null;

			return pic;
		}

		/// <summary>
		/// Works at any position. Example: in A&lt;-&gt;B&lt;-&gt;C, removing C sets B.Next to null
		/// and lru to B, and removing A sets B.Prev to null and mru to B. A picture that is both
		/// head and tail empties the list.
		/// </summary>
		private void Unlink(Picture pic)
		{
			// remove item from current position in list
			Picture prev = pic.Prev;
			Picture next = pic.Next;
			if (prev != null)
			{
				prev.Next = next;
			}
			if (next != null)
			{
				next.Prev = prev;
			}
			if (mru == pic)
			{
				mru = next;
				if (lru == pic)
				{
					lru = null;
				}
			}
			else
			{
				if (lru == pic)
				{
					lru = prev;
				}
			}

			pic.Next = null;
			pic.Prev = null;
		}
	}
}
