using System;
using System.Xml.XPath;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Account summary over a period.
	/// </summary>
	[Serializable]
	public class AccountPeriodView : IAccountPeriodView
	{
		public AccountStateEnum State { get; set; }
		public BillingCycleEnum BillingCycle { get; set; }
		public IAccountPaymentMethod PaymentMethod { get; set; }
		public bool PastDue { get; set; }
		public decimal AmountPastDue { get; set; }
		public DateTime LastPaymentDate { get; set; }
		public decimal LastAmountPaid { get; set; }
		public decimal CurrentBalance { get; set; }
		public DateTime LastInvoiceDate { get; set; }
		public decimal LastInvoiceAmount { get; set; }
		public IAdditionalAccountCollection AdditionalAccounts { get; set; } = new AdditionalAccountCollection();

		internal static AccountPeriodView ParseXml(XPathNavigator nav)
		{
			AccountPeriodView v = new AccountPeriodView();
			v.State = (AccountStateEnum)XmlUtil.GetInteger(nav, "State");
			v.BillingCycle = (BillingCycleEnum)XmlUtil.GetInteger(nav, "BillingCycle");
			v.PastDue = XmlUtil.GetBoolean(nav, "PastDue");
			v.AmountPastDue = XmlUtil.GetDecimal(nav, "AmountPastDue");
			v.LastPaymentDate = XmlUtil.GetDateTime(nav, "LastPaymentDate");
			v.LastAmountPaid = XmlUtil.GetDecimal(nav, "LastAmountPaid");
			v.CurrentBalance = XmlUtil.GetDecimal(nav, "CurrentBalance");
			v.LastInvoiceDate = XmlUtil.GetDateTime(nav, "LastInvoiceDate");
			v.LastInvoiceAmount = XmlUtil.GetDecimal(nav, "LastInvoiceAmount");
			XPathNavigator n = nav.SelectSingleNode("PaymentMethod");
			if (n != null) v.PaymentMethod = AccountPaymentMethod.ParseXml(n);
			XPathNodeIterator it = nav.Select("AdditionalAccounts/AdditionalAccount");
			while (it.MoveNext())
			{
				AdditionalAccount a = new AdditionalAccount();
				a.Id = XmlUtil.GetString(it.Current, "Id");
				a.Balance = XmlUtil.GetDecimal(it.Current, "Balance");
				a.Currency = (CurrencyEnum)XmlUtil.GetInteger(it.Current, "Currency");
				v.AdditionalAccounts.Add(a);
			}
			return v;
		}
	}

	/// <summary>
	/// Account summary of one invoice.
	/// </summary>
	[Serializable]
	public class AccountInvoiceView : IAccountInvoiceView
	{
		public string EmailAddress { get; set; }
		public DateTime InvoiceDate { get; set; }
		public decimal InvoiceBalance { get; set; }

		internal static AccountInvoiceView ParseXml(XPathNavigator nav)
		{
			AccountInvoiceView v = new AccountInvoiceView();
			v.EmailAddress = XmlUtil.GetString(nav, "EmailAddress");
			v.InvoiceDate = XmlUtil.GetDateTime(nav, "InvoiceDate");
			v.InvoiceBalance = XmlUtil.GetDecimal(nav, "InvoiceBalance");
			return v;
		}
	}

	/// <summary>
	/// How the seller pays eBay: Type names which of the payment types is set.
	/// </summary>
	[Serializable]
	public class AccountPaymentMethod : IAccountPaymentMethod
	{
		public AccountPaymentEnum Type { get; set; }
		public ICreditCard CreditCard { get; set; }
		public IDirectDebit DirectDebit { get; set; }
		public IDirectDebit DirectDebit_PendingSignatureMandate { get; set; }
		public IEBayDirectPay eBayDirectPay { get; set; }

		internal static AccountPaymentMethod ParseXml(XPathNavigator nav)
		{
			AccountPaymentMethod m = new AccountPaymentMethod();
			m.Type = (AccountPaymentEnum)XmlUtil.GetInteger(nav, "Type");
			XPathNavigator n = nav.SelectSingleNode("CreditCard");
			if (n != null)
			{
				CreditCard c = new CreditCard();
				c.CreditCardNumber = XmlUtil.GetString(n, "CreditCardNumber");
				c.IsPartialNumber = XmlUtil.GetBoolean(n, "IsPartialNumber");
				c.ExpirationDate = XmlUtil.GetDateTime(n, "ExpirationDate");
				c.ModificationDate = XmlUtil.GetDateTime(n, "ModificationDate");
				m.CreditCard = c;
			}
			m.DirectDebit = ParseDirectDebit(nav.SelectSingleNode("DirectDebit"));
			m.DirectDebit_PendingSignatureMandate = ParseDirectDebit(nav.SelectSingleNode("DirectDebit_PendingSignatureMandate"));
			n = nav.SelectSingleNode("eBayDirectPay");
			if (n != null)
			{
				EBayDirectPay p = new EBayDirectPay();
				p.ModificationDate = XmlUtil.GetDateTime(n, "ModificationDate");
				m.eBayDirectPay = p;
			}
			return m;
		}

		private static IDirectDebit ParseDirectDebit(XPathNavigator n)
		{
			if (n == null) return null;
			DirectDebit d = new DirectDebit();
			d.BankAccountNumber = XmlUtil.GetString(n, "BankAccountNumber");
			d.IsPartialNumber = XmlUtil.GetBoolean(n, "IsPartialNumber");
			d.ModificationDate = XmlUtil.GetDateTime(n, "ModificationDate");
			return d;
		}
	}

	[Serializable]
	public class CreditCard : ICreditCard
	{
		public string CreditCardNumber { get; set; }
		public bool IsPartialNumber { get; set; }
		public DateTime ExpirationDate { get; set; }
		public DateTime ModificationDate { get; set; }
	}

	[Serializable]
	public class DirectDebit : IDirectDebit
	{
		public string BankAccountNumber { get; set; }
		public bool IsPartialNumber { get; set; }
		public DateTime ModificationDate { get; set; }
	}

	[Serializable]
	public class EBayDirectPay : IEBayDirectPay
	{
		public DateTime ModificationDate { get; set; }
	}

	[Serializable]
	public class AdditionalAccount : IAdditionalAccount
	{
		public string Id { get; set; }
		public decimal Balance { get; set; }
		public CurrencyEnum Currency { get; set; }
	}
}
