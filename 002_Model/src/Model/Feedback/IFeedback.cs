using System;
using System.Xml.Serialization;
using System.Collections;

namespace eBay.SDK.Model.Feedback
{
    /// <summary>
    /// CommentTypes
    /// </summary>
    public enum CommentTypes {Positive = 0, Neutral = 1, Negative = 2}

    /// <summary>
    /// FeedbackRoleEnum
    /// </summary>
    public enum FeedbackRoleEnum {ToBuyer, ToSeller}

    
    /// <summary>
    /// IFeedback - Represents the base interface that is defined 
    /// for all the classes which represent Feedback within the Exchange
    /// classes.  Defines the base methods and properties that the Exchange
    /// classes can use to facilitate data conversions.
    /// </summary>
    public interface IFeedback 
    {
        /// <summary>
        /// Clone - Makes a duplicate instance of IFeedback
        /// </summary> 
        IFeedback Clone();

        /// <summary>
        /// Gets or Sets Application Data 
        /// </summary>
        object AppData { get; set; }

        /// <summary>
        /// Gets or Sets the Comment Text
        /// </summary>
        string CommentText { get; set; }

        /// <summary>
        /// Gets or Sets the CommentType
        /// </summary>
        CommentTypes CommentType { get; set; }

        /// <summary>
        /// Gets or Sets the CommentingUserScore
        /// </summary>
        int CommentingUserScore { get; set; }

        /// <summary>
        /// Gets or Sets the Id of the Commenting User (or seller)
        /// </summary>
        string CommentingUserId { get; set; }

        /// <summary>
        /// Gets or Sets the FeedbackRole (ToBuyer or ToSeller)
        /// </summary>
        FeedbackRoleEnum FeedbackRole { get; set; }

        /// <summary>
        /// Gets or Sets Countable
        /// </summary>
        bool Countable { get; set; }

        /// <summary>
        /// Gets or Sets the Followup text
        /// </summary>
        string Followup { get; set; }

        /// <summary>
        /// Gets or Sets the Item Id 
        /// </summary>
        string ItemId { get; set; } 

        /// <summary>
        /// Gets or Sets the Response text
        /// </summary>
        string Response { get; set; }

        /// <summary>
        /// Gets or Sets the time of the comment
        /// </summary>
        DateTime TimeOfComment { get; set; }

        /// <summary>
        /// Gets or Sets the Transaction Id  (to get the item ID for queries regarding feedback)
        /// </summary>
        string TransactionId { get; set; }
    }

    ///  <summary>
    ///  IFeedbackCollection - Represents the base interface that is defined
    ///  for all the classes which represent a Feedback Collection within 
    ///  the Exchange classes.  Defines the base methods and properties
    ///  that the Exchange classes can use to facilitate data conversions.  
    ///  </summary>
    public interface IFeedbackCollection : IList
    {
        /// <summary>
        /// Provides strongly typed indexing into this collection.
        /// </summary>
        new IFeedback this[int index] {get; set;}
                
        /// <summary>
        /// Adds an IFeedback to the end of the IFeedbackCollection.
        /// </summary>
        /// <param name="value">IFeedback</param>
        /// <returns>The IFeedbackCollection's index of the item</returns>
        new int Add(IFeedback value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the
        /// IFeedbackCollection.
        /// </summary>
        /// <param name="items">IFeedback Array</param>
        void AddRange(IFeedback[] items);
        
        /// <summary>
        /// Adds each item from the list of Feedback to the end of the 
        /// IFeedbackCollection.
        /// </summary>
        /// <param name="items">IFeedbackCollection</param>
        void AddRange(IFeedbackCollection items);
        
        /// <summary>
        /// Determines if an item is in the IFeedbackCollection.
        /// </summary>
        /// <param name="value">IFeedback</param>
        /// <returns>True if found</returns>
        new bool Contains(IFeedback value);
            
        /// <summary>
        /// Copies the elements of the IFeedbackCollection to an
		/// array, starting at a particular index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IFeedback[] array, int index);

        /// <summary>
        /// Gets the IFeedbackCollection index of an item.
        /// </summary>
        /// <param name="value">IFeedback</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IFeedback value);
        
        /// <summary>
        /// Inserts an item into the IFeedbackCollection at the
		/// specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="value">Item</param>
        new void Insert(int index, IFeedback value);

        /// <summary>
        /// Returns the total number of  IFeedback in the Collection
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary>
        /// Returns an IFeedback at the specified index.
        /// </summary>
        /// <param name="index">Feedback Index</param>
        /// <returns>IFeedback</returns>
        IFeedback ItemAt(int index);

        /// <summary>
        /// Removes an item from the IFeedbackCollection.
        /// </summary>
        /// <param name="value">IFeedback</param>
        new void Remove(IFeedback value);
    }
}
