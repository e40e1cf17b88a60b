using System;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model.User;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// A sale transaction.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Serializable]
	public class Sale : ISale
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Sale()
		{
		}

		/// <summary>
		/// Makes a shallow copy of this object.
		/// </summary>
		/// <returns>a shallow copy of this object</returns>
		public ISale Clone()
		{
			// Makes a shallow copy first, then replaces Buyer and Checkout with copies. Item,
			// ExternalTransactions, SMProDetails and AppData stay shared with the original.
			Sale n = (Sale) MemberwiseClone();
			// Only a concrete User is copied, and any other IUser implementation stays shared.
			if (buyer != null && buyer is User.User)
				n.buyer = (User.User) ((User.User) buyer).Clone();
			// Requires Checkout to be a non-null CheckoutData, because the unconditional cast
			// throws otherwise.
			n.checkout = (CheckoutData) ((CheckoutData) checkout).Clone();
			return n;
		}

		/// <summary>
		/// Application data that is carried in the original response.  It can be a comment or extra notes you have
		/// to the transaction.
		/// </summary>
		public object AppData
		{
			get {return appData;}
			set {appData = value;}
		}
		private object appData;

		/// <summary>
		/// Indicates how much of the total amount due for the buy it now item has been paid for by the buyer.
		/// </summary>
		public decimal AmountPaid
		{
			get {return amountPaid;}
			set {amountPaid = value;}
		}
		private decimal amountPaid;

		public decimal ConvertedAmountPaid
		{
			get {return mConvertedAmountPaid;}
			set {mConvertedAmountPaid = value;}
		}

		/// <summary>
		/// Information about the buyer in the transaction.
		/// </summary>
		public User.IUser Buyer
		{
			get {return buyer;}
			set {buyer = value;}
		}
		private User.IUser buyer;

		/// <summary>
		/// Information about the checkout and payment status of a purchase.
		/// </summary>
		public ICheckoutData Checkout
		{
			get {return checkout;}
			set {checkout = value;}
		}
		/// <summary>
		/// Starts non-null so Clone can copy it. Setting it to null or to another ICheckoutData
		/// makes Clone throw.
		/// </summary>
		private ICheckoutData checkout = new CheckoutData();


		/// <summary>
		/// The deposit type of a Buy It Now purchase.
		/// </summary>
		public DepositTypeEnum DepositType 
		{
			get {return mDepositType;}
			set {mDepositType = value;}
		}
		DepositTypeEnum mDepositType = DepositTypeEnum.None;

		/// <summary>
		/// The id of an item in the transaction.
		/// </summary>
		public string ItemId
		{
			get {return itemId;}
			set {itemId = value;}
		}
		private string itemId = "";

		/// <summary>
		/// Information about an item in the transaction.
		/// </summary>
		public eBay.SDK.Model.Item.IItem Item
		{
			get {return mItem;}
			set {mItem = value;}
		}
		eBay.SDK.Model.Item.IItem mItem = null;

		/// <summary>
		/// The quantity of the item purchased.
		/// </summary>
		public int QuantityPurchased
		{
			get {return quantityPurchased;}
			set {quantityPurchased = value;}
		}
		private int quantityPurchased;

		/// <summary>
		/// The unique id identifying this sale transaction.
		/// </summary>
		public string TransactionId
		{
			get {return transactionId;}
			set {transactionId = value;}
		}
		private string transactionId = "";

		/// <summary>
		/// The date and time when this sale transaction has been created.
		/// </summary>
		public DateTime CreatedTime 
		{
			get {return mCreatedTime;}
			set {mCreatedTime = value;}
		}
		private DateTime mCreatedTime;

		/// <summary>
		/// The transaction price of the item.
		/// </summary>
		public decimal Price 
		{
			get {return mPrice;}
			set {mPrice = value;}
		}
		private decimal mPrice;

		public decimal ConvertedPrice
		{
			get {return mConvertedPrice;}
			set { mConvertedPrice = value; }
		}

		/// <summary>
		/// The currency of the transaction amounts.
		/// </summary>
		public CurrencyEnum Currency 
		{
			get {return mCurrency;}
			set {mCurrency = value;}
		}
		private CurrencyEnum mCurrency;
		private decimal mConvertedPrice;
		private decimal mConvertedAmountPaid;

		/// <summary>
		/// Information about a payment to a package escrow (eBay.com only).
		/// </summary>
		public IExternalTransactionCollection ExternalTransactions
		{
			get {return mExternalTransactions;}
			set {mExternalTransactions = value;}
		}
		private IExternalTransactionCollection mExternalTransactions = null;

		/// <summary>
		/// Information about SMPro transaction.
		/// </summary>
		public ISMProDetails SMProDetails
		{
			get {return mSMProDetails;}
			set {mSMProDetails = value;}
		}
		private ISMProDetails mSMProDetails = null;

		/// <summary>
		/// Builds a Sale from a transaction node. Any failure, including one in a nested parser, is
		/// rethrown as APIException carrying the ids read so far.
		/// </summary>
		internal static Sale ParseXml(XPathNavigator nav)
		{
			Sale s = new Sale();
			try 
			{
				s.itemId = XmlUtil.GetString(nav, "ItemId");
				s.transactionId = XmlUtil.GetString(nav, "TransactionId");
				// Must come before the next two lines, which write into the Status of the parsed
				// checkout.
				s.Checkout = CheckoutData.ParseXml(nav, s);
				s.Checkout.Status.AdjustmentAmount = XmlUtil.GetDecimal(nav, "AdjustmentAmount");
				s.Checkout.Status.ConvertedAdjustmentAmount = XmlUtil.GetDecimal(nav, "ConvertedAdjustmentAmount");
				// Only read when the node is present, otherwise DepositType keeps its default of
				// None.
				if (XmlUtil.NodeExists(nav, "DepositType"))
					s.mDepositType = (DepositTypeEnum) XmlUtil.GetInteger(nav, "DepositType");
				s.amountPaid = XmlUtil.GetDecimal(nav, "AmountPaid");

				// Only the first Buyer/User node is used, and without one Buyer stays null.
				XPathNodeIterator nodes = nav.Select("Buyer/User");

				if (nodes.MoveNext()) 
				{
					s.buyer = eBay.SDK.Model.User.User.ParseXml(nodes.Current);
				}

				s.quantityPurchased = XmlUtil.GetInteger(nav, "QuantityPurchased");
				s.mCreatedTime = XmlUtil.GetDateTime(nav, "CreatedTime");
				s.mPrice = XmlUtil.GetDecimal(nav, "TransactionPrice");
				// The integer is cast without checking that it names a defined CurrencyEnum
				// member.
				s.mCurrency = (CurrencyEnum) XmlUtil.GetInteger(nav, "Currency");

				// Dirty, but we don't want to parse <Item> node again.
				nodes = nav.Select("Category");    // GetItem call has Item node
				// A Category child marks a node that also carries item data, so Item is parsed
				// from this same node. Without one, Item stays null.
				if (nodes.MoveNext()) 
				{
					// The three assignments below run after this call, so the sale node's ItemId,
					// Type and AutoPay replace whatever Item.ParseXml set.
					s.Item = eBay.SDK.Model.Item.Item.ParseXml(nav);
					// Don't know why this is not set in Item.ParseXml, but let's do it here.
					s.Item.ItemId = s.ItemId;
					// this is set in sale
					s.Item.Type = (ItemTypes) XmlUtil.GetInteger(nav, "Type");
					s.Item.Checkout.Details.AutoPay = XmlUtil.GetBoolean(nav, "AutoPay");
				}

				// The collection is created on the first match only, so ExternalTransactions stays
				// null, not empty, when there are none.
				nodes = nav.Select("ExternalTransactions/ExternalTransaction");
				while (nodes.MoveNext()) 
				{
					if (s.ExternalTransactions == null)
						s.ExternalTransactions = new ExternalTransactionCollection();
					IExternalTransaction et = ExternalTransaction.ParseXml(nodes.Current);
					s.ExternalTransactions.Add(et);
				}

				// Parse SMPro information
				// In sub-catalog call, there is no <SMProductDetails> node in result.
				if (XmlUtil.NodeExists(nav, "SMProductDetails") ||
					XmlUtil.NodeExists(nav, "SMSalesRecordNumber"))
				{
					// Reads from the sale node itself, not a child element, and stays null when
					// neither marker node exists.
					s.SMProDetails = eBay.SDK.Model.SMProDetails.ParseXml(nav);
				}
			} 
			catch (Exception e) 
			{
				// Ids read before the failure appear in the message. With ItemId 123 and
				// TransactionId 456, a failure in CheckoutData.ParseXml gives "Failed to parse
				// sale XML[123][456][...]". If reading ItemId itself fails, both ids show as
				// empty.
				string msg = String.Format("Failed to parse sale XML[{0}][{1}][{2}]",
					s.ItemId, s.TransactionId, e.Message);
				throw new eBay.SDK.Model.APIException(msg, e);
			}

			return s;
		}
	}

	/// <summary>
	/// Contains a collection of <see cref="Sale">Sale</see> objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Serializable]
	public sealed class SaleCollection : System.Collections.CollectionBase, ISaleCollection
	{
		// NOTE: all methods/members in this class needs be in {ISaleCollection} and {SaleCollection}
		/// <summary>
		/// Empty sale collection constructor.
		/// </summary>
		public SaleCollection() {}

		/// <summary>
		/// SaleCollection constructor from a Sale collection.
		/// </summary>
		/// <param name="value"><see cref="Sale">Sale</see> collection</param>
		public SaleCollection(ISale[] value) {AddRange(value);}

		/// <summary>
		/// SaleCollection to deep copy an existing collection of Sale.
		/// </summary>
		/// <param name="value">Collection of Sale to be copied.</param>
		public SaleCollection(ISaleCollection value) {AddRange(value);}

		/// <summary>
		/// Sale object at the given position in the collection.
		/// </summary>
		public ISale this[int index]
		{
			// The cast throws if a non-ISale was stored through the untyped IList members
			// inherited from CollectionBase.
			get {return (ISale) InnerList[index];}
			// Writes InnerList directly and bypasses CollectionBase validation, so null is
			// accepted here and in Add, AddRange and Insert.
			set {InnerList[index] = value;}
		}

		/// <summary>
		/// Adds an item to a collection.
		/// </summary>
		/// <param name="value">The <see cref="Item">Sale</see> to add.</param>
		/// <returns>The position at which the new element was inserted.</returns>
		public int Add(ISale value) {return InnerList.Add(value);}

		/// <summary>
		/// Adds the elements of an array to the end of this collection.
		/// </summary>
		/// <param name="items">The array whose elements are
		/// to be added to the end of this collection.</param>
		public void AddRange(ISale[] items) {InnerList.AddRange(items);}

		/// <summary>
		/// Adds the elements of a collection to the end of this collection.
		/// </summary>
		/// <param name="items">The collection whose elements are
		/// to be added to the end of this collection.</param>
		public void AddRange(ISaleCollection items) {InnerList.AddRange(items);}

		/// <summary>
		/// Checks to see if the the <see cref="Item">Sale</see> <c>value</c>
		/// is an element of the collection.
		/// </summary>
		/// <param name="value">The <see cref="Item">Sale</see> to check for.</param>
		/// <returns>
		/// True, if the element is in the collection; otherwise, false;
		/// </returns>
		public bool Contains(ISale value) {return InnerList.Contains(value);}

		/// <summary>
		/// Copies the elements of the collection to an array, starting at a
		/// particular index in the target array.
		/// </summary>
		/// <param name="array">One-dimensional array that is the destination of the
		/// <see cref="Item">Sale</see> objects copied from the collection.</param>
		/// <param name="index">Target array index at which copying begins.</param>
		public void CopyTo(ISale[] array, int index) {InnerList.CopyTo(array, index);}

		/// <summary>
		/// Determines the location of a
		/// <see cref="Item">Sale</see> to a collection.
		/// </summary>
		/// <param name="value">The <see cref="Item">Sale</see> to search for.</param>
		/// <returns>The position of the first occurrence of
		/// the <see cref="Item">Sale</see> in the collection.</returns>
		public int IndexOf(ISale value) {return InnerList.IndexOf(value);}

		/// <summary>
		/// Inserts an item in the collection at a specified position.
		/// </summary>
		/// <param name="index">The zero-based index at which the item should be inserted.</param>
		/// <param name="value">The <see cref="Item">Sale</see> to insert.</param>
		public void Insert(int index, ISale value) {InnerList.Insert(index, value);}

		/// <summary>
		/// Number of items in the collection.
		/// </summary>
		/// <returns>Number of items in the collection.</returns>
		public int ItemCount() {return InnerList.Count;}

		/// <summary>
		/// Item object at the given position in the collection.
		/// </summary>
		/// <param name="index">The position of the
		/// <see cref="Item">Sale</see> to retrieve.</param>
		/// <returns>The <see cref="Item">Sale</see>.</returns>
		public ISale ItemAt(int index) {return (ISale) InnerList[index];}

		/// <summary>
		/// Removes the first occurrence of a specific
		/// <see cref="Item">Sale</see> from a collection
		/// </summary>
		/// <param name="value">The <see cref="Item">Sale</see> to remove.</param>
		public void Remove(ISale value) {InnerList.Remove(value);}

	}
}
