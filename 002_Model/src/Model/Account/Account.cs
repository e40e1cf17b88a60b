using System;
using System.Xml.XPath;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// An eBay seller account as GetAccount returns it: the view asked for and its activities.
	/// </summary>
	[Serializable]
	public class Account : IAccount
	{
		public string Id { get; set; }
		public CurrencyEnum Currency { get; set; }
		public IAccountActivityCollection Activities { get; set; } = new AccountActivityCollection();
		public IAccountPeriodView PeriodView { get; set; }
		public IAccountInvoiceView InvoiceView { get; set; }

		/// <summary>Reads an Account node: AccountId, Currency, PeriodView or InvoiceView, Activities/Activity.</summary>
		internal static Account ParseXml(XPathNavigator nav)
		{
			Account a = new Account();
			a.Id = XmlUtil.GetString(nav, "AccountId");
			a.Currency = (CurrencyEnum)XmlUtil.GetInteger(nav, "Currency");
			XPathNavigator n = nav.SelectSingleNode("PeriodView");
			if (n != null) a.PeriodView = AccountPeriodView.ParseXml(n);
			n = nav.SelectSingleNode("InvoiceView");
			if (n != null) a.InvoiceView = AccountInvoiceView.ParseXml(n);
			XPathNodeIterator it = nav.Select("Activities/Activity");
			while (it.MoveNext()) a.Activities.Add(AccountActivity.ParseXml(it.Current));
			return a;
		}
	}

	/// <summary>
	/// One entry of an account.
	/// </summary>
	[Serializable]
	public class AccountActivity : IAccountActivity
	{
		public IAccountActivity Clone() { return (IAccountActivity)MemberwiseClone(); }
		public string Id { get; set; }
		public AccountActivityEnum Activity { get; set; }
		public decimal Balance { get; set; }
		public decimal Credit { get; set; }
		public DateTime Date { get; set; }
		public decimal Debit { get; set; }
		public string ItemId { get; set; }
		public string Memo { get; set; }

		internal static AccountActivity ParseXml(XPathNavigator nav)
		{
			AccountActivity a = new AccountActivity();
			a.Id = XmlUtil.GetString(nav, "Id");
			a.Activity = (AccountActivityEnum)XmlUtil.GetInteger(nav, "Activity");
			a.Balance = XmlUtil.GetDecimal(nav, "Balance");
			a.Credit = XmlUtil.GetDecimal(nav, "Credit");
			a.Date = XmlUtil.GetDateTime(nav, "Date");
			a.Debit = XmlUtil.GetDecimal(nav, "Debit");
			a.ItemId = XmlUtil.GetString(nav, "ItemId");
			a.Memo = XmlUtil.GetString(nav, "Memo");
			return a;
		}
	}
}
