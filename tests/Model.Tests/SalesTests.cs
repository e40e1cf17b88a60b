using System;
using System.Linq;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;
using eBay.SDK.Model.User;
using Xunit;

namespace Model.Tests
{
	// 6. sales and checkout.
	public class SalesTests
	{
		[Fact]
		public void SellerRevisesCheckoutCombinesAnOrderAndSetsHisAddress()
		{
			IApiSession s = Stand.Session(D.Seller);
			var all = D.L<ISale>(new GetSellerTransactionsCall(s) { LastModifiedFrom = DateTime.UtcNow.AddDays(-60), LastModifiedTo = DateTime.UtcNow.AddDays(1) }.GetSellerTransactions());
			var sales = all.Where(x => x.Buyer.UserId == D.Buyer).Take(2).ToList();
			Assert.Equal(2, sales.Count);
			ISale sale = sales[0];
			new ReviseCheckoutStatusCall(s) { ItemId = sale.ItemId, TransactionId = int.Parse(sale.TransactionId), StatusIs = CheckoutStatus.Complete,
				AmountPaid = 12.5m, PaymentMethodUsed = CheckoutPaymentMethod.PayPal }.ReviseCheckoutStatus();
			var details = new CheckoutDetailsData { Instructions = "Ships within two days.", Specified = true };
			ICheckoutDetailsData copy = details.Clone();	// a change to a clone leaves the original as it was
			copy.SalesTaxState = "CA";
			copy.ShippingDetails.ShipFromZipCode = "10001";
			Assert.False(details.ModifiedProperties.Contains("SalesTaxState"));
			Assert.NotEqual("10001", details.ShippingDetails.ShipFromZipCode);
			new ReviseCheckoutTransactionDetailsCall(s) { ItemId = sale.ItemId, TransactionId = sale.TransactionId, CheckoutDetails = details }.ReviseCheckoutTransactionDetails();
			ISale revised = D.L<ISale>(new GetItemTransactionsCall(s) { ItemId = sale.ItemId, TransactionId = sale.TransactionId }.GetItemTransactions()).Single();
			Assert.Equal(CheckoutStatus.Complete, revised.Checkout.Status.StatusIs);
			Assert.Equal("Ships within two days.", revised.Checkout.Details.Instructions);
			var terms = new eBay.SDK.Model.Item.PaymentTerms { PayPalAccepted = true, PayPalEmailAddress = "joe@example.com", FinanceOfferId = 7 };
			var kept = new eBay.SDK.Model.Item.PaymentTerms();	// the terms serialized and read back
			new eBay.SDK.Model.Item.PaymentTermsSerializer(kept).FromXml(new eBay.SDK.Model.Item.PaymentTermsSerializer(terms).ToXml());
			Assert.Equal("joe@example.com 7", kept.PayPalEmailAddress + " " + kept.FinanceOfferId);
			var order = new Order { OrderRole = OrderRoles.Seller, PaymentTerms = new eBay.SDK.Model.Item.PaymentTerms { PayPalAccepted = true },
				Checkout = new CheckoutData(), Sales = new SaleCollection(sales.ToArray()) };
			string id = new AddOrderCall(s) { Order = order }.AddOrder();
			IOrder got = D.L<IOrder>(new GetOrdersCall(s) { OrderIdList = new StringCollection(new[] { id }) }.GetOrders()).Single();
			Assert.Equal(sales.Select(x => x.TransactionId), D.L<ISale>(got.Sales).Select(x => x.TransactionId));
			var shipping = new ShippingDetails { ShipFromZipCode = "94103", Weight = new Weight { Unit = WeightUnits.Pounds, Quantity = 2 } };
			Assert.Contains(D.L<IShippingRate>(new GetShippingRatesCall(s) { ShippingDetails = shipping, ShipToZipcode = "10001" }.GetShippingRates()), r => r.ShippingFee > 0);
			new SetSellerPaymentAddressCall(s).SetSellerPaymentAddress(new Address { Name = "Joe", Street1 = "1 Market St", City = "San Francisco", Zip = "94103", Country = "US" });
			Assert.Equal("1 Market St", new GetUserCall(s) { UserId = D.Seller }.GetUser().PaymentAddress.Street1);
		}
	}
}
