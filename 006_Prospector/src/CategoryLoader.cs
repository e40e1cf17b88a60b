/*
 * Fetches categories for the main site and optionally the motors site, and adds them to a catalog
 * as a tree of up to three levels. For each set, AddCategories skips expired entries and entries
 * without a level, groups the rest by level relative to a base level, and links each child to its
 * parent by its first parent id. Each top-level name gets the set's suffix. The catalog's
 * top-level list and each subtree are sorted by name afterwards, because hash table order is
 * undefined.
 */
using System;
using System.Collections;

using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;

internal class CategoryLoader
{
	static internal void LoadCategories(ZalvoTra.CategoryCatalog catalog,
		bool loadMain, bool loadMotors, out int mainCount, out int motorsCount)
	{
		// Counts stay zero for sets that are not loaded or return nothing.
		mainCount = motorsCount = 0;

		if (loadMain)
		{
			CategoryTypeCollection cl = 
				EbayService.GetCategories(ZalvoTra.ProspectorSettings.GetInstance().Site, 2);
			// Main categories use base level 1, so CategoryLevel 1, 2 and 3 become top, second and
			// third.
			AddCategories(catalog, cl, 1, "", out mainCount);
		}

		if (loadMotors)
		{
			CategoryTypeCollection cl = 
				EbayService.GetCategories(SiteCodeType.eBayMotors, 3);
			// Motors categories use base level 2. For example, CategoryLevel 3 gives 3 − 2 = 1, a
			// second-level category. Their top-level names get a suffix so they can be told apart
			// from main categories.
			AddCategories(catalog, cl, 2, StringDecoder.Decode("ᒉᒑᓎᒫᓊᓢᒉᒶᓘᓝᓘᓛᓜᒒ"),
				out motorsCount);
		}
	}

	static private void AddCategories(ZalvoTra.CategoryCatalog catalog, 
		CategoryTypeCollection categoryTypes, 
		int baseLevel, string suffix, out int added)
	{
		added = 0;

		if (categoryTypes == null)
		{
			return;
		}
		
		Hashtable topLevel;
		Hashtable secondLevel;
		Hashtable thirdLevel;
		Hashtable secondById;
		Hashtable topById;

		 topLevel = new Hashtable();
		 secondLevel = new Hashtable();
		 thirdLevel = new Hashtable();
		 secondById = new Hashtable();
		 topById = new Hashtable(); // catId, Category
    
		foreach( CategoryType categoryType in categoryTypes)
		{
			if (categoryType.ExpiredSpecified && categoryType.Expired)
				continue;

			if (!categoryType.CategoryLevelSpecified)
				continue;

			string id = categoryType.CategoryID;
			int level = categoryType.CategoryLevel - baseLevel;

			// Levels outside 0 to 2 are dropped. Hashtable.Add throws if the same id appears twice
			// at one level.
			switch( level )
			{
				case 0:
					topLevel.Add(id, categoryType);
					break;
									
				case 1:
					secondLevel.Add(id, categoryType);
					break;
    
				case 2:
					thirdLevel.Add(id, categoryType);
					break;
			}      
		}

		foreach (CategoryType topType in topLevel.Values)
		{
			ZalvoTra.Category top = new ZalvoTra.Category(topType.CategoryName 
				+ suffix, topType.CategoryID);
			// Top-level categories always get a child list. Second-level ones get one only when a
			// third-level child arrives.
			top.CreateSubCategories();
			catalog.Categories.Add(top);
			++added;
			topById[topType.CategoryID] = top;
		}

		foreach (CategoryType secondType in secondLevel.Values)
		{
			string parentId = secondType.CategoryParentID[0];

			// Children whose parent was not kept, because it expired or has no level, are dropped
			// with their whole subtree.
			if (topById.Contains(parentId))
			{
				ZalvoTra.Category parent = topById[parentId] as ZalvoTra.Category;
				ZalvoTra.Category child = new ZalvoTra.Category(secondType.CategoryName,
					secondType.CategoryID);
				parent.SubCategories.Add(child);
				secondById[secondType.CategoryID] = child;
			}
		}

		foreach (CategoryType thirdType in thirdLevel.Values)
		{
			string parentId = thirdType.CategoryParentID[0];

			if (secondById.Contains(parentId))
			{
				ZalvoTra.Category parent = secondById[parentId] as ZalvoTra.Category;
				ZalvoTra.Category child = new ZalvoTra.Category(thirdType.CategoryName,
					thirdType.CategoryID);

				if (!parent.HasSubCategories())
				{
					parent.CreateSubCategories();
				}

				parent.SubCategories.Add(child);
			}
		}

		// sort
		CategoryNameComparer comparer = new CategoryNameComparer();
		// Sorts the catalog's whole top-level list, including categories added by an earlier call.
		catalog.Categories.Sort(comparer);

		foreach (ZalvoTra.Category top in catalog.Categories)
		{
			if (!top.HasSubCategories())
				continue;

			top.SubCategories.Sort(comparer);

			foreach (ZalvoTra.Category sub in top.SubCategories)
			{
				if (sub.HasSubCategories())
				{
					sub.SubCategories.Sort(comparer);
				}
			}
		}
	}

	private CategoryLoader()
	{
	}
}
