/*
 * Pages through one user's feedback entries, 200 per page, for a caller that drives the enumerator
 * directly. FeedbackEnumerable does not implement IEnumerable, so GetFeedbackEnumerator is the
 * entry point. Each read of Current sends the request for the current page and returns its
 * collection, and MoveNext advances the page number. Whether to continue is judged from the size
 * of the last page, not from a flag in the response. GetFeedbackCall exposes the underlying call
 * object to the caller.
 */
using System;
using System.Collections;
using ZalvoTra;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;

/// <summary>
/// Enumerates through an eBay GetFeedback call and returns a collection of FeedbackDetailType objects.
/// </summary>
internal class FeedbackEnumerable
{
	public FeedbackEnumerable(string sUser)
	{
		m_FeedbackUser = sUser;
	}

	/// <summary>
	/// Enumerates through a GetFeedback call.
	/// </summary>
	/// <returns></returns>
	public FeedbackEnumerator GetFeedbackEnumerator()
	{
		AmountConverter.EnsureInitialized();
		return new FeedbackEnumerator(this);
	}
	#region private r\implementation
	internal class FeedbackEnumerator : IEnumerator
	{
		public FeedbackEnumerator(FeedbackEnumerable outer)
		{
			m_Outer = outer;
			m_Call = new GetFeedbackCall(AmountConverter.GetApiContext());
			m_Call.Site = ProspectorSettings.GetInstance().Site;
			m_Call.DetailLevelList.Add(DetailLevelCodeType.ReturnAll);
			PaginationType pagination = new PaginationType();
			pagination.EntriesPerPage = 200;
			pagination.PageNumber = 1;
			m_Call.Pagination = pagination;
		}

		public object Current
		{
			get 
			{
				try
				{
					FeedbackDetailTypeCollection feedbackCollection = m_Call.GetFeedback(m_Outer.m_FeedbackUser);

					if (!AmountConverter.IsSuccess(StringDecoder.Decode("ᒯᓎᓎᓍᓋᓊᓌᓔᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒬᓞᓛᓛᓎᓗᓝ"), m_Call)) return null;

					if (feedbackCollection.Count > 0)
					{
						Prospector.SetStatusText(String.Format(StringDecoder.Decode("ᒻᓎᓝᓛᓒᓎᓟᓎᓍᒉᓒᓝᓎᓖᓜᒉᓤᒙᓦᒖᓤᒚᓦᒉᓏᓘᓛᒉᓞᓜᓎᓛᒉᒋᓤᒛᓦᒋᒗᒗᒗ"), m_Current+1, m_Current+feedbackCollection.Count, m_Outer.m_FeedbackUser));
						m_Current += feedbackCollection.Count;
					}

					// A page shorter than the page size is treated as the last one. A page of 137
					// stops the enumeration and a page of 200 continues it. When the final page
					// holds exactly 200, one more request returns 0 entries and then it stops.
					// This 200 must match the EntriesPerPage set in the constructor.
					m_NoMoreElements = (feedbackCollection.Count == 0) || (feedbackCollection.Count % 200 != 0);

					return feedbackCollection;
				}
				catch (Exception ex)
				{
					AmountConverter.LogException(StringDecoder.Decode("ᒯᓎᓎᓍᓋᓊᓌᓔᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒬᓞᓛᓛᓎᓗᓝ"), ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Only Current sets m_NoMoreElements, so MoveNext must follow a read of Current for the
		/// stop test to see the latest page.
		/// </summary>
		public bool MoveNext()
		{
			if (m_GotCall)
			{
				// no more response elements?
				if (m_NoMoreElements) return false;

				// get the next set of response elements
				m_Call.Pagination.PageNumber++;
			}
			else
			{
				m_GotCall = true; // we can finally use the response elements
			}
			
			return true; // there are response elements available
		}

		public void Reset()
		{
			throw new NotSupportedException(StringDecoder.Decode("ᒯᓎᓎᓍᓋᓊᓌᓔᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒻᓎᓜᓎᓝ"));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public GetFeedbackCall GetFeedbackCall()
		{
			return m_Call;
		}
		#region private data
		FeedbackEnumerable m_Outer;
		GetFeedbackCall m_Call;
		bool m_GotCall;
		bool m_NoMoreElements;
		int m_Current;
		#endregion private data
	}

	#region private data
	string m_FeedbackUser;
	#endregion private data
	#endregion private implementation
}
