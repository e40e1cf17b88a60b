/*
 * Pages through a category-listings request and hands out one page of items per step of a foreach
 * loop. GetEnumerator creates an enumerator. Its constructor sets up a single call object with the
 * stored item type and order, 400 entries per page, starting at page 1. Each read of Current sends
 * the request for the current page, posts the running item range as status text and returns the
 * page. MoveNext and Current must alternate, because MoveNext decides whether to go on from the
 * response that the last Current read left behind.
 */
using System;
using System.Collections;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using ZalvoTra;

/// <summary>
/// Enumerates through an eBay GetCategoryListings call and returns one ItemCollection per iteration.
/// </summary>
internal class CategoryListingsEnumerable : IEnumerable
{
	public CategoryListingsEnumerable(string name, string category, ItemTypeFilterCodeType itemType, CategoryListingsOrderCodeType order)
	{
		m_Name = name;
		m_Category = category;
		m_ItemType = itemType;
		m_Order = order;
	}

	/// <summary>
	/// Enumerates through a GetCategoryListings call. 
	/// </summary>
	/// <returns></returns>
	public IEnumerator GetEnumerator()
	{
		// This runs before the enumerator is created, because the enumerator's constructor already
		// asks AmountConverter for the API context.
		AmountConverter.EnsureInitialized();
		return new CategoryListingsEnumerator(this);
	}
	#region private r\implementation
	class CategoryListingsEnumerator : IEnumerator
	{
		public CategoryListingsEnumerator(CategoryListingsEnumerable outer)
		{
			m_Outer = outer;
			m_Call = GetCategoryListingsCall(outer.m_Name, outer.m_ItemType, outer.m_Order);
		}

		public object Current
		{
			get 
			{
				try
				{
					// The request is sent on every read of Current. Reading Current twice for one
					// page sends the request twice and advances the status counter twice.
					ItemTypeCollection itemCollection = m_Call.GetCategoryListings(m_Outer.m_Category);

					// When AmountConverter.IsSuccess rejects the call, this returns a null page
					// instead of throwing, so callers must check for null.
					if (!AmountConverter.IsSuccess(StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝᓒᓗᓐᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒬᓞᓛᓛᓎᓗᓝ"), m_Call)) return null;

					if (itemCollection.Count > 0)
					{
						// The range shown is 1-based: with 400 items already counted and a new
						// page of 400, the text gets 401 and 800, and m_Current becomes 800.
						Prospector.SetStatusText(String.Format(StringDecoder.Decode("ᒻᓎᓝᓛᓒᓎᓟᓎᓍᒉᓒᓝᓎᓖᓜᒉᓤᒙᓦᒖᓤᒚᓦᒉᓏᓘᓛᒉᓌᓊᓝᓎᓐᓘᓛᓢᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᒋᓤᒛᓦᒋᒗᒗᒗ"), m_Current+1, m_Current+itemCollection.Count, m_Outer.m_Name));
						m_Current += itemCollection.Count;
					}

					return itemCollection;
				}
				catch (Exception ex)
				{
					AmountConverter.LogException(StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝᓒᓗᓐᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒬᓞᓛᓛᓎᓗᓝ"), ex);
					throw;
				}
			}
		}

		public bool MoveNext()
		{
			if (m_GotCall)
			{
				// The first MoveNext returns true without any request, and every later MoveNext
				// relies on the response from the previous Current read.
				if (!m_Call.ApiResponse.HasMoreItems) return false;

				m_Call.Pagination.PageNumber++;
			}
			else
			{
				m_GotCall = true;
			}

			return true;
		}

		public void Reset()
		{
			// An enumeration cannot restart; call GetEnumerator again to get a fresh call that
			// begins at page 1.
			throw new NotSupportedException(StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝᓒᓗᓐᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒻᓎᓜᓎᓝ"));
		}
		#region private data
		CategoryListingsEnumerable m_Outer;
		GetCategoryListingsCall m_Call;
		bool m_GotCall;
		int m_Current;

		#region productivity help
		static GetCategoryListingsCall GetCategoryListingsCall(string name, ItemTypeFilterCodeType itemType, CategoryListingsOrderCodeType order)
		{
			GetCategoryListingsCall call = new GetCategoryListingsCall(AmountConverter.GetApiContext());

			call.Site = ProspectorSettings.GetInstance().Site;

			call.ItemTypeFilter = itemType;
			call.OrderBy = order;
			PaginationType pagination = new PaginationType();
			pagination.EntriesPerPage = 400;
			pagination.PageNumber = 1;
			call.Pagination = pagination;

			return call;
		}
		#endregion productivity help
		#endregion private data
	}

	#region private data
	string m_Name;
	string m_Category;
	ItemTypeFilterCodeType m_ItemType;
	CategoryListingsOrderCodeType m_Order;
	#endregion private data
	#endregion private implementation
}
