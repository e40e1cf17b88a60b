using System.Linq;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using eBay.SDK.Model.Sale;
using Xunit;

namespace Model.Tests
{
	// 1. items, and 2. search and browse.
	public class ItemsTests
	{
		[Fact]
		public void ItemCallsReturnTheItemItsBiddersAndSales()
		{
			IApiSession s = Stand.Session(D.Bidder);
			IItem item = new GetItemCall(s) { ItemId = D.Item }.GetItem();
			Assert.Equal(D.ItemTitle, item.Title);
			Assert.True(new GetItemShippingCall(s) { ItemId = D.Item, ShipToZipcode = "95125" }.GetItemShipping().ShippingFee > 0);
			var sales = D.L<ISale>(new GetItemTransactionsCall(Stand.Session(D.Seller)) { ItemId = D.SoldItem }.GetItemTransactions());
			Assert.Contains(D.Buyer, sales.Select(x => x.Buyer.UserId));
			var high = D.L<IBid>(new GetHighBiddersCall(s) { ItemId = D.Item }.GetHighBidders());
			Assert.Equal(item.HighBidder.UserId, high.First().Bidder.UserId);
			var all = new GetAllBiddersCall(Stand.Session(D.Seller)) { ItemId = D.Item, ViewAllBidders = true };
			Assert.True(D.L<IBid>(all.GetAllBidders()).Count >= high.Count && all.BidderCount > 0);
			var bidderList = new GetBidderListCall(s) { BidderId = D.Bidder, IncludeOnlyActiveItems = true };
			Assert.Contains(D.Item, D.L<IItem>(bidderList.GetBidderList()).Select(i => i.ItemId));
		}

		[Fact]
		public void SearchAndBrowseFindTheSellersItems()
		{
			IApiSession s = Stand.Session(D.Bidder);
			var search = new GetSearchResultsCall(s) { Query = D.ItemQuery };
			Assert.Contains(D.Item, D.L<IItemFound>(search.GetSearchResults()).Select(f => f.Item.ItemId));
			Assert.True(search.GrandTotal > 0);
			var listings = new GetCategoryListingsCall(s) { CategoryId = D.ItemCategory };
			Assert.Contains(D.Item, D.L<IItemFound>(listings.GetCategoryListings()).Select(f => f.Item.ItemId));
			var sellerList = D.L<IItem>(new GetSellerListCall(s) { UserId = D.Seller, Days = 30 }.GetSellerList());
			Assert.Contains(D.ItemTitle, sellerList.Select(i => i.Title));
			var events = new GetSellerEventsCall(Stand.Session(D.Seller)) { StartTimeFrom = System.DateTime.UtcNow.AddDays(-30), StartTimeTo = System.DateTime.UtcNow };
			Assert.Contains(D.Item, D.L<ISellerEvent>(events.GetSellerEvents()).Select(e => e.ItemId));
			var store = D.L<ICustomCategory>(new GetStoreDetailsCall(s) { StorefrontOwner = D.Seller }.GetStoreDetails());
			Assert.Contains(D.StoreCategory, store.Select(c => c.Name));
		}
	}
}
