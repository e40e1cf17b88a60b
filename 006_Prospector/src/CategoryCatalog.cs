/*
 * Keeps one process-wide category tree, built from the site's category service, saved to an
 * encrypted file and indexed by category id. GetInstance loads it lazily from the file. If loading
 * fails, Reload fetches the categories, prepends a root entry, rebuilds the index, replaces the
 * shared instance and saves it. A single mutex guards the shared instance during lazy loading and
 * replacement. IsCurrent compares the stored version numbers with the service's current ones.
 */
using System;
using System.Collections;
using System.Threading;

namespace ZalvoTra
{
	/// <summary>
	/// Cached and indexed tree of the site's categories.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Category))] 
	public partial class CategoryCatalog
	{
		static string catalogPath = AppPaths.DataFolder + StringDecoder.Decode("ᓌᓊᓝᓎᓐᓘᓛᓒᓎᓜᒗᓌᓏᓐ");
		/// <summary>
		/// Unnamed mutex, so it only guards threads within this process. Mutex is re-entrant, so
		/// GetInstance can reach Reload through LoadFromFile while already holding it.
		/// </summary>
		static Mutex catalogMutex = new Mutex();
		
		// cached instance
		static CategoryCatalog instance = null;

		/// <summary>
		/// The first caller loads the catalog under the lock. Later callers get the cached object.
		/// </summary>
		static internal CategoryCatalog GetInstance()
		{
			try
			{
				AcquireLock();

				if (instance == null)
				{
					instance = LoadFromFile();
				}

				return instance;
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// The network fetch and tree build run without the lock. Only the index rebuild, instance
		/// swap and save are guarded, so readers see either the old catalog or the fully built new
		/// one.
		/// </summary>
		static internal void Reload(bool loadMain,
			bool loadMotors, out int mainCount, out int mainVersion, out int motorsCount, 
			out int motorsVersion)
		{
			CategoryCatalog catalog = new CategoryCatalog();
			// The returned success flag is ignored, so the stored version is whatever the call
			// leaves in the out value.
			EbayService.TryGetCategoriesVersion(SiteContext.Site, out mainVersion);

			if (SiteContext.MotorsEnabled)
			{
				EbayService.TryGetCategoriesVersion(eBay.Service.Core.Soap.SiteCodeType.eBayMotors,
					out motorsVersion);
			}
			else
			{
				motorsVersion = 0;
			}

			CategoryLoader.LoadCategories(catalog, loadMain, loadMotors, out mainCount, out motorsCount);
			catalog.mainVersion = mainVersion;
			catalog.motorsVersion = motorsVersion;

			// AddCategories sorts after each load. When both sets are loaded the merged top-level
			// list is sorted once more by name.
			if (loadMain)
			{
				if (loadMotors)
				{
					// sort
					CategoryNameComparer comparer = 
						new CategoryNameComparer();
					catalog.Categories.Sort(comparer);
				}
			}
			
			Category rootCategory = new Category(
				StringDecoder.Decode("ᒪᓕᓕᒉᒬᓊᓝᓎᓐᓘᓛᓒᓎᓜ"), StringDecoder.Decode("ᒙ"));
			// The root entry is inserted after sorting so it stays first, and it takes position 0
			// in the index.
			catalog.Categories.Insert(0, rootCategory);

			try
			{
				AcquireLock();
				catalog.RebuildIndex();
				instance = catalog;
				instance.Save();
			}
			finally
			{
				ReleaseLock();
			}
		}

		static internal void AcquireLock()
		{
			catalogMutex.WaitOne();
		}

		static internal void ReleaseLock()
		{
			catalogMutex.ReleaseMutex();
		}

		/// <summary>
		/// A version that cannot be fetched counts as current. For example, a stored main version
		/// of 5 against a fetched 6 gives false, and then the motors check is skipped.
		/// </summary>
		internal bool IsCurrent()
		{
			bool current = true;
			int version;

			if (this.checkedMain && EbayService.TryGetCategoriesVersion(SiteContext.Site, out version))
			{
				current = (this.mainVersion == version);
			}

			if (current && this.checkedMotors && EbayService.TryGetCategoriesVersion(
				eBay.Service.Core.Soap.SiteCodeType.eBayMotors, out version))
			{
				current = (this.motorsVersion == version);
			}

			return current;
		}

		/// <summary>
		/// Motors checking follows the site setting at construction time.
		/// </summary>
		public CategoryCatalog()
		{
			categories = new ArrayList();
			checkedMain = true;
			checkedMotors = SiteContext.MotorsEnabled;
			index = new SortedList();
		}

		public ArrayList Categories
		{
			get
			{
				return categories;
			}

			set
			{
				categories = value;
			}
		}

		public int MainVersion
		{
			get
			{
				return mainVersion;
			}

			set
			{
				mainVersion = value;
			}
		}

		public int MotorsVersion
		{
			get
			{
				return motorsVersion;
			}

			set
			{
				motorsVersion = value;
			}
		}

		public bool CheckedMain
		{
			get
			{
				return checkedMain;
			}

			set
			{
				checkedMain = value;
			}
		}

		public bool CheckedMotors
		{
			get
			{
				return checkedMotors;
			}

			set
			{
				checkedMotors = value;
			}
		}

		/// <summary>
		/// Walks the whole tree depth-first, not the index, and returns the first match in that
		/// order; name is left untouched when nothing is found.
		/// </summary>
		public bool GetCatName(string id, 
			ref string name)
		{
			foreach (Category c in categories)
			{
				if (GetCatName(c, id, ref name))
				{
					return true;
				}
			}

			return false;
		}

		public bool GetCatName(Category cat, 
			string id, ref string name)
		{
			if (string.Equals(id,
				cat.Id))
			{
				name = cat.Name;
				return true;
			}
			else
			{
				if (cat.HasSubCategories())
				{
					ArrayList scs = 
						cat.SubCategories;

					foreach (Category c in scs)
					{
						if (GetCatName(c, id, ref name))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Logs and rethrows, so a failed save reaches the caller, including Reload.
		/// </summary>
		internal void Save()
		{
			try
			{
				SerializationHelper.EncryptObjectWithFlag(this, typeof(CategoryCatalog), CipherKind.Data, ref catalogPath, 
					false);
			}
			catch (Exception e)
			{
				Logger.LogError(StringDecoder.Decode("ᒬᒵᒗᒼᓎᓛᓒᓊᓕᓒᓣᓎᒣᒉ") + 
					e.Message);
				throw;
			}
		}

		/// <summary>
		/// Any read or decrypt error, or a null result, triggers a full Reload from the service,
		/// and the newly cached instance is returned.
		/// </summary>
		static internal CategoryCatalog LoadFromFile()
		{
			CategoryCatalog catalog = null;

			try
			{
				catalog = (CategoryCatalog) SerializationHelper.DecryptObjectWithFlag(typeof(CategoryCatalog), CipherKind.Data, catalogPath, 
					false) ?? throw new System.IO.FileNotFoundException(catalogPath);
			}
			catch (Exception e)
			{
				Logger.LogError(StringDecoder.Decode("ᒬᒵᒉᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎᒣᒉ") + 
					e.Message);

				int mainCount, mainVersion, motorsCount, motorsVersion;
				Reload(true, SiteContext.MotorsEnabled, out mainCount, out mainVersion,
					out motorsCount, out motorsVersion);
				catalog = instance;
			}

			// The index is not stored in the file, so it is rebuilt after every load.
			catalog.RebuildIndex();
			return catalog;
		}

		internal void RebuildIndex()
		{
			this.index.Clear();
			int position = 0;

			foreach (Category c in this.categories)
			{
				this.IndexCategory(c, ref position);
			}
		}

		/// <summary>
		/// Gives each category a preorder number stored in its tag. A category with a null id gets
		/// the current number but is not indexed, does not advance the counter and has its children
		/// skipped.
		/// </summary>
		private void IndexCategory(Category category, ref int position)
		{
			if (category == null)
				return;

			category.SetTag(position);

			if (category.Id == null)
				return;

			this.index[category.Id] = category;
			++position;

			if (category.HasSubCategories())
			{
				foreach (Category child in category.SubCategories)
				{
					this.IndexCategory(child, ref position);
				}
			}

			return;
		}

		/// <summary>
		/// Returns the preorder number that IndexCategory stored in the tag, or -1 for an unknown
		/// id.
		/// </summary>
		internal int GetCategoryLevel(string id)
		{
			if (this.index.ContainsKey(id))
			{
				Category category = (Category) 
					this.index[id];
				return (int) category.GetTag();
			}

			return -1;
		}

		internal string GetNameById(string id)
		{
			if (this.index.ContainsKey(id))
			{
				Category category = (Category)
					this.index[id];
				return category.Name;
			}

			return "";
		}
		
		/// <summary>
		/// Starts with no match and position -1, and lets SearchCategory update both across every
		/// top-level category.
		/// </summary>
		internal MatchKind Search(string text, out int position)
		{
			MatchKind match = 
				MatchKind.None;
			position = -1;

			foreach (Category category in this.categories)
			{
				this.SearchCategory(category, text, ref match, ref position);
			}

			return match;
		}

		// data members

		private System.Collections.ArrayList categories;
		int mainVersion;
		int motorsVersion;
		/// <summary>
		/// Set at construction and saved with the catalog; IsCurrent checks only the sets marked
		/// here.
		/// </summary>
		bool checkedMain;
		bool checkedMotors;

		// non-serializable
		private System.Collections.SortedList index;
	}
}
