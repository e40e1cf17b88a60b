using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Account;

namespace eBay.SDK.API
{
	/// <summary>
	/// Returns the seller's eBay account: by period (PeriodViewOption) or by invoice (InvoiceViewOption), one page of activities.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class GetAccountCall : APICall, IGetAccountCall
	{
		private CurrencyEnum mCurrency;
		private bool mCurrencySet;
		private int mPageNumber = 1;
		private int mTotalPages;
		private AccountViewEnum mViewType = AccountViewEnum.ViewByPeriod;
		private IPeriodViewSettings mPeriodViewOption;
		private IInvoiceViewSettings mInvoiceViewOption;

		public GetAccountCall() : base() {}
		public GetAccountCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public CurrencyEnum Currency { get { return mCurrency; } set { mCurrency = value; mCurrencySet = true; } }
		public int PageNumber { get { return mPageNumber; } set { mPageNumber = value; } }
		public int TotalPages { get { return mTotalPages; } }
		public AccountViewEnum ViewType { get { return mViewType; } set { mViewType = value; } }
		public IPeriodViewSettings PeriodViewOption { get { return mPeriodViewOption; } set { mPeriodViewOption = value; } }
		public IInvoiceViewSettings InvoiceViewOption { get { return mInvoiceViewOption; } set { mInvoiceViewOption = value; } }

		public IAccount GetAccount()
		{
			Verb = "GetAccount";
			XmlNode requestNode;
			XmlDocument request = CreateRequestXml(out requestNode);
			XmlUtil.AddChild(request, requestNode, "AccountPageType", (int)mViewType);
			if (mViewType == AccountViewEnum.ViewByPeriod && mPeriodViewOption != null)
			{
				XmlUtil.AddChild(request, requestNode, "Period", (int)mPeriodViewOption.ViewPeriod);
				if (mPeriodViewOption.DateRange != null)
				{
					XmlUtil.AddChild(request, requestNode, "BeginDate", mPeriodViewOption.DateRange.BeginDate);
					XmlUtil.AddChild(request, requestNode, "EndDate", mPeriodViewOption.DateRange.EndDate);
				}
			}
			if (mViewType == AccountViewEnum.ViewByInvoice && mInvoiceViewOption != null)
			{
				XmlUtil.AddChild(request, requestNode, "InvoiceMonth", (int)mInvoiceViewOption.InvoiceMonth);
				XmlUtil.AddChild(request, requestNode, "InvoiceYear", mInvoiceViewOption.InvoiceYear);
			}
			if (mCurrencySet)
				XmlUtil.AddChild(request, requestNode, "Currency", (int)mCurrency);
			XmlUtil.AddChild(request, requestNode, "PageNumber", mPageNumber);

			XPathNavigator nav = Execute(request).CreateNavigator();
			XPathNavigator accountNav = nav.SelectSingleNode("/eBay/Account");
			if (accountNav == null)
				throw new SdkException("Node /eBay/Account was not found in response Xml.");
			mTotalPages = XmlUtil.GetInteger(accountNav, "TotalNumberOfPages");
			return eBay.SDK.Model.Account.Account.ParseXml(accountNav);
		}
	}
}
