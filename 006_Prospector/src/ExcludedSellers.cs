using System.Collections.Generic;
using System;
using System.Threading;
using System.Xml.Serialization;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
	// XmlType is needed here to make sure that an old xml dump file (eg. call it _ExcludedSellers.xml) doesn't deserialize
	// back into this new type. By creating an XmlType for this new type, and since _ExcludedSellers.xml doesn't insert a "xsi:type"
	// attribute in the element that represents deserializer will realize that this is of an older type, thereby causing it to try
	// and deserialize using the XmlSerializer that it generates for the old type.
	[XmlType("es")]
	public class ExcludedSellers
	{
		private bool bImportedFromDbMgr;
		private bool bDirty;
		private ReaderWriterLock rwl = new ReaderWriterLock();
		/// <summary>
		/// Entries are lower case and distinct. Add and AddRange re-sort after inserting, and
		/// removal keeps the order.
		/// </summary>
		private List<string> lstSellers = new List<string>();

		public ExcludedSellers()
		{
		}

		internal void Add(string seller)
		{
			// Lowered before the lock is taken, so every stored name is lower case and Contains
			// and Remove match without regard to case.
			seller = seller.ToLower();
			try
			{
				rwl.AcquireWriterLock(-1);
				// check for duplicates...
				if (!lstSellers.Contains(seller))
				{
					lstSellers.Add(seller);
					// Keeps the list sorted, so CopyTo always takes the alphabetically first
					// names.
					lstSellers.Sort();
					bDirty = true;
				}
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		// takes all the new sellers and in one operation adds them after checking for dups
		internal void AddRange(List<string> lstSNew)
		{
			bool bUpdated = false;
			try
			{
				rwl.AcquireWriterLock(-1);
				foreach (string seller in lstSNew)
				{
					string sLower = seller.ToLower();
					if (!lstSellers.Contains(sLower))
					{
						lstSellers.Add(sLower);
						// bUpdated tracks only this call, so a call that adds nothing skips the
						// sort. bDirty may already be true from earlier changes.
						bUpdated = bDirty = true;
					}
				}
				// resort the excluded sellers list
				if (bUpdated)
				{
					// Sorted once after the whole batch rather than once per inserted name.
					this.lstSellers.Sort();
				}
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		internal bool Contains(string seller)
		{
			seller = seller.ToLower();
			try
			{
				rwl.AcquireReaderLock(-1);
				return lstSellers.Contains(seller);
			}
			finally
			{
				rwl.ReleaseReaderLock();
			}
		}

		internal int GetCount()
		{
			try
			{
				rwl.AcquireReaderLock(-1);
				return lstSellers.Count;
			}
			finally
			{
				rwl.ReleaseReaderLock();
			}
		} // GetCount

		internal bool Dirty() { return bDirty; }

		internal bool Remove(string seller)
		{
			seller = seller.ToLower();
			try
			{
				rwl.AcquireWriterLock(-1);
				bool bRes = lstSellers.Remove(seller);
				if (bRes) bDirty = true;
				return bRes;
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		// takes all the seller Ids eligible for removal and after checking does the removal in one go
		internal bool RemoveRange(List<string> lstSNew)
		{
			bool bRetVal = false;
			try
			{
				rwl.AcquireWriterLock(-1);
				foreach (string seller in lstSNew)
				{
					string sLower = seller.ToLower();
					if (lstSellers.Remove(sLower))
					{
						bRetVal = bDirty = true;
					}
				}
				return bRetVal;
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		// Retrieves a copy of all the seller Ids
		internal List<string> ToList()
		{
			try
			{
				rwl.AcquireReaderLock(-1);

		        List<string> allSellersCopy = new List<string>();
                allSellersCopy.AddRange(lstSellers); 
                return allSellersCopy;
			}
			finally
			{
				rwl.ReleaseReaderLock();
			}
		}


		// only copies as many as fits within the one ebay search request
		internal void CopyTo(StringCollection sc)
		{
			// Caps the collection at 100 entries. With sc holding 30 and 200 sellers stored, the
			// first 70 sellers are copied. If sc already holds 100 or more, iMax is zero or
			// negative and nothing is copied.
			int iMax = Math.Min(lstSellers.Count, 100 - sc.Count); 
			for(int i=0; i<iMax; ++i)
			{
				sc.Add(lstSellers[i]);
			}
		} // CopyTo

		/// <summary>
		/// Returns the live list, not a copy, and the setter replaces it outright. Names assigned
		/// here are not lowered or sorted.
		/// </summary>
		public List<string> Sellers { get { return this.lstSellers; } set { this.lstSellers = value; } }

		public bool ImportedFromDbMgr { get { return this.bImportedFromDbMgr; } set { this.bImportedFromDbMgr = value; } }

		internal void Save()
		{
			try
			{
				// bDirty is cleared only after the write succeeds. A failure is logged, not
				// thrown, and the object stays dirty.
				rwl.AcquireWriterLock(-1);
				string filename = "ExcludedSellers.xml";
				SerializationHelper.EncryptObject(this, typeof(ExcludedSellers), XmlOption.none, ref filename);
				bDirty = false;
			}
			catch (Exception exc)
			{
				Logger.LogError("**ExcludedSellers.Save() encountered problem of type[" + exc.Message + "]");
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}

		internal static ExcludedSellers Load()
		{
			ExcludedSellers es = null;
			try
			{
				es = (ExcludedSellers)SerializationHelper.DecryptObject(typeof(ExcludedSellers), XmlOption.none, "ExcludedSellers.xml");
			}
			catch (Exception exc)
			{
				Logger.LogWarning("**ExcludedSellers.Load encountered problem of type[" + exc.Message + "]");
			}
			// A missing or unreadable file yields an empty list instead of null.
			if (es == null) es = new ExcludedSellers();
			// One-time import. Names are added before the history store is cleared, so an
			// exception in AddRange leaves the source intact.
			if (!es.bImportedFromDbMgr)
			{
				List<string> lstCsv = HistoryDatabase.GetNames();
				es.AddRange(lstCsv);
				es.bImportedFromDbMgr = true;
				HistoryDatabase.ClearAll();
			}
			return es;
		} // Load
	} // class ExcludedSellers
} // namespace ZalvoTra
