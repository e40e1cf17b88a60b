using System;
using System.Collections;

// The rest of BidderSearchReport: its age and its items, as the local web server asks for them.
internal partial class BidderSearchReport
{
	internal DateTime GetCreationTime() { return m_Time; }

	internal ArrayList GetItems()
	{
		ArrayList items;
		m_SearchGroup.ApplyStoredSettings(m_UserInsertedSearches, out items);
		return items;
	}
}
