/*
 * One suggested category: the category itself, its ids, its full name and PercentItemsFound,
 * together with Clone and a read-only ModifiedProperties list.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	#region members of ISuggestedCategory
    [GuidAttribute("587e8991-6e46-4943-93b8-357f5905454f")]
    public interface ISuggestedCategory
	{
		ISuggestedCategory Clone();
		IStringCollection ModifiedProperties { get; }
		ICategory Category { get; set; }
        IIntCollection CategoryIds { get; set; }
        /// <summary>
        /// CategoryId is read-only, while CategoryIds can also be set.
        /// </summary>
        int CategoryId { get; }
		string CategoryFullName { get; set; }
		int PercentItemsFound { get; set; }
	}
	#endregion
}
