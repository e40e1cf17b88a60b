/*
 * Holds an account's id and currency, its list of activity entries, and two views of its billing
 * data: one by period and one by invoice.
 */
namespace eBay.SDK.Model.Account
{
    /// <summary>
    /// Summary description for IAccount.
    /// </summary>
    public interface IAccount
    {
        string Id { get; set; }
        CurrencyEnum Currency { get; set; }

        IAccountActivityCollection Activities { get; set; }

        IAccountPeriodView PeriodView { get; set; }
        IAccountInvoiceView InvoiceView { get; set; }


    }
}
