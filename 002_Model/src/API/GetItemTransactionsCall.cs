using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetItemTransactions.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetItemTransactionsCall : APICall, IGetItemTransactionsCall
	{
		string itemId;
		System.DateTime lastModifiedFrom;
		System.DateTime lastModifiedTo;
		int transactionsPerPage;
		/// <summary>
		/// Starts at 0 but is sent only once the PageNumber setter has run.
		/// </summary>
		int pageNumber = 0;
		string transactionId;
		int mTotalNumberOfPages = 0;

		/// <summary>
		/// Records which setters have run; each request field is written only when flagged here.
		/// </summary>
		Hashtable props = new Hashtable();
		/// <summary>
		/// These three values, like mTotalNumberOfPages, describe the last response and are
		/// replaced by every GetItemTransactions call.
		/// </summary>
		bool mAutoPay = false;
		bool mPrivateAuction = false;
		decimal mStartPrice = 0.0m;

		public GetItemTransactionsCall() :
			base()
		{
		}

		public GetItemTransactionsCall(IApiSession mgr) :
			base(mgr)
		{
		}

		/// <summary>
		/// The IApiCall cast of this instance.
		/// </summary>
		public IAPICall ApiCall
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Use this to specify the item id required to retrieve information about.
		/// </summary>
		public string ItemId
		{
			get
			{
				return itemId;
			}

			set
			{
				itemId = value;
				props["itemId"] = true;
			}
		}

		/// <summary>
		/// Use this to specify the LastModified begin date.
		/// </summary>
		public System.DateTime LastModifiedFrom
		{
			get
			{
				return lastModifiedFrom;
			}

			set
			{
				lastModifiedFrom = value;
				props["lastModifiedFrom"] = true;
			}
		}

		/// <summary>
		/// Use this to specify the LastModified ending date.
		/// </summary>
		public System.DateTime LastModifiedTo
		{
			get
			{
				return lastModifiedTo;
			}

			set
			{
				lastModifiedTo = value;
				props["lastModifiedTo"] = true;
			}
		}

		/// <summary>
		/// Use this property to specify the maximum number of transactions to return per page.
		/// </summary>
		public int TransactionsPerPage
		{
			get
			{
				return transactionsPerPage;
			}

			set
			{
				transactionsPerPage = value;
				props["transactionsPerPage"] = true;
			}
		}

		/// <summary>
		/// Use this to specify the nth page to return.
		/// This is useful when combined with using a TransactionsPerPage value.
		/// </summary>
		public int PageNumber
		{
			get
			{
				return pageNumber;
			}

			set
			{
				pageNumber = value;
				props["pageNumber"] = true;
			}
		}

		/// <summary>
		/// Use this to specify the transaction id.
		/// </summary>
		public string TransactionId
		{
			get
			{
				return transactionId;
			}

			set
			{
				transactionId = value;
				props["transactionId"] = true;
			}
		}

		/// <summary>
		/// Retrieves the transaction information from the server and returns it.
		/// Can throw eBay.SDK.Model.ErrorException.
		/// </summary>
		/// <returns>Returns collection of sale transactions.</returns>
		public ISaleCollection GetItemTransactions()
		{
			Verb = "GetItemTransactions";
			XmlNode parent;

			XmlDocument xmlRequest = CreateRequestXml(out parent);
			// Every filter is optional; with none set, the request carries only the verb and
			// standard header.
			if (props.ContainsKey("itemId"))
				XmlUtil.AddChild(xmlRequest, parent, "ItemId", itemId);
			if (props.ContainsKey("lastModifiedFrom"))
				XmlUtil.AddChild(xmlRequest, parent, "LastModifiedFrom", lastModifiedFrom);
			if (props.ContainsKey("lastModifiedTo"))
				XmlUtil.AddChild(xmlRequest, parent, "LastModifiedTo", lastModifiedTo);
			if (props.ContainsKey("transactionsPerPage"))
				XmlUtil.AddChild(xmlRequest, parent, "TransactionsPerPage", transactionsPerPage);
			if (props.ContainsKey("pageNumber"))
				XmlUtil.AddChild(xmlRequest, parent, "PageNumber", pageNumber);
			if (props.ContainsKey("transactionId"))
				XmlUtil.AddChild(xmlRequest, parent, "TransactionId", transactionId);

			XmlDocument xmlAckDoc = Execute(xmlRequest);
			XPathNavigator nav = xmlAckDoc.CreateNavigator();

			// Transactions sit under GetItemTransactionsResult, unlike most calls here, which read
			// directly below /eBay.
			XPathNodeIterator iter = nav.Select("/eBay/GetItemTransactionsResult/Transactions/Transaction");			
			ISaleCollection coll = new SaleCollection();
			while (iter.MoveNext())
			{
                ISale sale = Sale.ParseXml(iter.Current);

                // The converted amounts are set only when their elements exist; otherwise the
                // values from Sale.ParseXml stand.
                if (XmlUtil.NodeExists(iter.Current, "ConvertedAmountPaid"))
                    sale.ConvertedAmountPaid = XmlUtil.GetDecimal(iter.Current, "ConvertedAmountPaid");

                if (XmlUtil.NodeExists(iter.Current, "ConvertedTransactionPrice"))
                    sale.ConvertedPrice = XmlUtil.GetDecimal(iter.Current, "ConvertedTransactionPrice");

                // The item id comes from this call's own field, not the response, so it is null
                // when ItemId was never set.
                sale.ItemId = this.itemId;
                coll.Add(sale);
			}

			// Absolute paths, read once after the loop, overwrite the values from any earlier
			// call.
			mAutoPay = XmlUtil.GetBoolean(nav,"/eBay/GetItemTransactionsResult/AutoPay");
			mPrivateAuction = XmlUtil.GetBoolean(nav,"/eBay/GetItemTransactionsResult/Private");
			mStartPrice = XmlUtil.GetDecimal(nav,"/eBay/GetItemTransactionsResult/StartPrice");
			mTotalNumberOfPages = XmlUtil.GetInteger(nav,"/eBay/GetItemTransactionsResult/TotalNumberOfPages");

			return coll;
		}

		/// <summary>
		/// If true, specifies that the seller wants immediate payment.
		/// </summary>
		public bool AutoPay
		{
			get
			{
				return mAutoPay;
			}
		}

		/// <summary>
		/// If true, specifies that the seller doesn't want their bidders identities revealed.
		/// </summary>
		public bool PrivateAuction
		{
			get
			{
				return mPrivateAuction;
			}
		}

		/// <summary>
		/// Returns the starting bid amount.
		/// </summary>
		public decimal StartPrice
		{
			get
			{
				return mStartPrice;
			}
		}

		/// <summary>
		/// Returns the total number of pages of transaction items waiting to be retrieved
		/// from the server.
		/// This value is returned in every result (success or failure).
		/// </summary>
		public int TotalNumberOfPages
		{
			get
			{
				return mTotalNumberOfPages;
			}
		}
	}
}
