using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Contains a collection of <see cref="ReturnUrlEntry" /> objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Serializable]
	public sealed class ReturnUrlEntryCollection : System.Collections.CollectionBase, IReturnUrlEntryCollection
	{
		/// <summary>
		/// Empty item collection constructor.
		/// </summary>
		public ReturnUrlEntryCollection() {}

		/// <summary>
		/// ReturnUrlEntryCollection constructor from a ReturnUrlEntry collection.
		/// </summary>
		/// <param name="value"><see cref="ReturnUrlEntry">ReturnUrlEntry</see> collection</param>
		public ReturnUrlEntryCollection(IReturnUrlEntry[] value) {AddRange(value);}

		/// <summary>
		/// ReturnUrlEntryCollection to deep copy an existing collection of ReturnUrlEntry.
		/// </summary>
		/// <param name="value">Collection of ReturnUrlEntry to be copied.</param>
		public ReturnUrlEntryCollection(IReturnUrlEntryCollection value) {AddRange(value);}

		/// <summary>
		/// Item object at the given position in the collection.
		/// </summary>
		public IReturnUrlEntry this[int index]
		{
			// The cast throws if a non-IReturnUrlEntry was stored through the untyped IList
			// members inherited from CollectionBase.
			get {return (IReturnUrlEntry) InnerList[index];}
			// Writes InnerList directly and skips the CollectionBase validation hooks, so null is
			// stored as given. The same holds for Add, AddRange and Insert.
			set {InnerList[index] = value;}
		}

		/// <summary>
		/// Adds an item to a collection.
		/// </summary>
		/// <param name="value">The <see cref="Item">Item</see> to add.</param>
		/// <returns>The position at which the new element was inserted.</returns>
		public int Add(IReturnUrlEntry value) {return InnerList.Add(value);}

		/// <summary>
		/// Adds the elements of an array to the end of this collection.
		/// </summary>
		/// <param name="items">The array whose elements are
		/// to be added to the end of this collection.</param>
		public void AddRange(IReturnUrlEntry[] items) {InnerList.AddRange(items);}

		/// <summary>
		/// Adds the elements of a collection to the end of this collection.
		/// </summary>
		/// <param name="items">The collection whose elements are
		/// to be added to the end of this collection.</param>
		public void AddRange(IReturnUrlEntryCollection items) {InnerList.AddRange(items);}

		/// <summary>
		/// Checks to see if the the <see cref="Item">Item</see> <c>value</c>
		/// is an element of the collection.
		/// </summary>
		/// <param name="value">The <see cref="Item">Item</see> to check for.</param>
		/// <returns>
		/// True, if the element is in the collection; otherwise, false;
		/// </returns>
		public bool Contains(IReturnUrlEntry value) {return InnerList.Contains(value);}

		/// <summary>
		/// Copies the elements of the collection to an array, starting at a
		/// particular index in the target array.
		/// </summary>
		/// <param name="array">One-dimensional array that is the destination of the
		/// <see cref="Item">Item</see> objects copied from the collection.</param>
		/// <param name="index">Target array index at which copying begins.</param>
		public void CopyTo(IReturnUrlEntry[] array, int index) {InnerList.CopyTo(array, index);}

		/// <summary>
		/// Determines the location of a
		/// <see cref="Item">Item</see> to a collection.
		/// </summary>
		/// <param name="value">The <see cref="Item">Item</see> to search for.</param>
		/// <returns>The position of the first occurrence of
		/// the <see cref="Item">Item</see> in the collection.</returns>
		public int IndexOf(IReturnUrlEntry value) {return InnerList.IndexOf(value);}

		/// <summary>
		/// Inserts an item in the collection at a specified position.
		/// </summary>
		/// <param name="index">The zero-based index at which the item should be inserted.</param>
		/// <param name="value">The <see cref="Item">Item</see> to insert.</param>
		public void Insert(int index, IReturnUrlEntry value) {InnerList.Insert(index, value);}

		/// <summary>
		/// Number of items in the collection.
		/// </summary>
		/// <returns>Number of items in the collection.</returns>
		public int ItemCount() {return InnerList.Count;}

		/// <summary>
		/// Item object at the given position in the collection.
		/// </summary>
		/// <param name="index">The position of the
		/// <see cref="Item">Item</see> to retrieve.</param>
		/// <returns>The <see cref="Item">Item</see>.</returns>
		public IReturnUrlEntry ItemAt(int index) {return (IReturnUrlEntry) InnerList[index];}

		/// <summary>
		/// Removes the first occurrence of a specific
		/// <see cref="Item">Item</see> from a collection
		/// </summary>
		/// <param name="value">The <see cref="Item">Item</see> to remove.</param>
		public void Remove(IReturnUrlEntry value) {InnerList.Remove(value);}
	}
	/// <summary>
	/// Holds one return URL entry, and every setter records its property name in
	/// ModifiedProperties.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Serializable]	
	public class ReturnUrlEntry : IReturnUrlEntry
	{

		public ReturnUrlEntry()
		{
		}

		/// <summary>
		/// Makes a shallow copy of this object.
		/// </summary>
		/// <returns>a shallow copy of this object</returns>
		public IReturnUrlEntry Clone()
		{
			// Copies field by field, so the clone shares the same ModifiedProperties collection
			// and a setter called on either object records the name for both.
			return (IReturnUrlEntry)MemberwiseClone();
		}

		/// <summary>
		/// Lists the names of properties assigned through setters since construction. Assigning the
		/// current value again still records the name.
		/// </summary>
		public IStringCollection ModifiedProperties {get {return mModifiedProperties;}}
		
		/// <summary>
		/// Merchant site for which the RuName being retrieved was generated.
		/// </summary>
		public string RuName 
		{
			get {return mRuName;}
			set {mRuName = value;mModifiedProperties.AddUnique("RuName");}
		}
		private string mRuName = null;

		/// <summary>
		/// The value entered by the user when they set up the Accept URL for the merchant site referenced by UrlName.
		/// </summary>
		public string AcceptUrl 
		{
			get {return mAcceptUrl;}
			set {mAcceptUrl = value;mModifiedProperties.AddUnique("AcceptUrl");}
		}
		private string mAcceptUrl = null;

		/// <summary>
		/// The value entered by the user when they set up the Reject URL for the merchant site referenced by UrlName.
		/// </summary>
		public string RejectUrl 
		{
			get {return mRejectUrl;}
			set {mRejectUrl = value;mModifiedProperties.AddUnique("RejectUrl");}
		}
		private string mRejectUrl = null;

		/// <summary>
		/// Privacy Policy URL
		/// </summary>
		public string PrivacyPolicyURL 
		{
			get {return mPrivacyPolicyURL;}
			set {mPrivacyPolicyURL = value;mModifiedProperties.AddUnique("PrivacyPolicyURL");}
		}
		/// <summary>
		/// Defaults to an empty string, while the other URL fields default to null.
		/// </summary>
		private string mPrivacyPolicyURL = "";

		/// <summary>
		/// The TokenReturnMethod enum for determining accepted token return methods.
		/// </summary>
		public TokenReturnMethods TokenReturnMethod
		{
			get {return mTokenReturnMethod;}
			set {mTokenReturnMethod = value;mModifiedProperties.AddUnique("TokenReturnMethod");}
		}
		/// <summary>
		/// Defaults to Redirect without being recorded as modified.
		/// </summary>
		private TokenReturnMethods mTokenReturnMethod = TokenReturnMethods.Redirect;

		/// <summary>
		/// Field initializers bypass the setters, so a new entry starts with no recorded
		/// properties. All initializers run before the constructor body, so the setters always find
		/// a collection here.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();
	}
}
