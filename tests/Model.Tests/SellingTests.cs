using System;
using System.IO;
using System.Linq;
using System.Net;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using Xunit;

namespace Model.Tests
{
	// 5. selling, and 12. picture upload (AddItem with picture files: EBayPictureService, UploadThread, EPSUploadForm).
	public class SellingTests
	{
		static IItem NewItem(string title)
		{
			return new Item { Title = title, Type = ItemTypes.Auction, CategoryId = D.ItemCategory, StartPrice = 10m, Quantity = 1, Duration = 7,
				Country = "us", Location = "San Jose, CA", Description = "A test listing." };
		}

		[Fact]
		public void ListedItemIsRevisedExtendedEndedAndRelisted()
		{
			IApiSession s = Stand.Session(D.Seller);
			Assert.NotNull(new VerifyAddItemCall(s) { ItemToAdd = NewItem("Verified only") }.VerifyAddItem());
			IItem item = NewItem("Minolta X-700 test listing");
			new AddItemCall(s) { ItemToAdd = item }.AddItem();
			Assert.Equal("Minolta X-700 test listing", new GetItemCall(s) { ItemId = item.ItemId }.GetItem().Title);
			item.Title = "Minolta X-700 revised";
			new ReviseItemCall(s) { ItemToAdd = item }.ReviseItem();
			new AddToItemDescriptionCall(s) { ItemId = item.ItemId, Description = "Lens cap included." }.AddToItemDescription();
			IItem got = new GetItemCall(s) { ItemId = item.ItemId }.GetItem();
			Assert.Equal("Minolta X-700 revised", got.Title);
			Assert.Contains("Lens cap included.", got.Description);
			Assert.True(new EndItemCall(s) { ItemId = item.ItemId, EndCode = ItemEndCode.NotAvailable }.EndItem() <= DateTime.UtcNow.AddMinutes(1));
			string ended = item.ItemId;
			new RelistItemCall(s) { ItemToAdd = item, RelistId = ended }.RelistItem();
			Assert.NotEqual(ended, item.ItemId);
			Assert.True(new GetItemCall(s) { ItemId = item.ItemId }.GetItem().EndTime > DateTime.UtcNow);
		}

		[Fact]
		public void SecondChanceOfferGoesToTheBidder()
		{
			IApiSession s = Stand.Session(D.Buyer);
			Assert.NotNull(new VerifyAddSecondChanceItemCall(s) { OriginalItemId = D.ReserveNotMetItem, RecipientBidderUserId = D.Bidder, Duration = 3, BuyItNowPrice = 90m }.VerifyAddSecondChanceItem());
			var offer = new AddSecondChanceItemCall(s) { OriginalItemId = D.ReserveNotMetItem, RecipientBidderUserId = D.Bidder, Duration = 3, BuyItNowPrice = 90m };
			offer.AddSecondChanceItem();
			Assert.Equal(90m, new GetItemCall(s) { ItemId = offer.ItemId }.GetItem().BuyItNowPrice);
		}

		[Fact]
		public void PicturesAreUploadedWithTheItem()
		{
			string file = Path.Combine(Path.GetTempPath(), "Model.Tests.picture.jpg");
			File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });
			WebRequest.DefaultWebProxy = new WebProxy(Stand.Server.ProxyUrl, true);
			IItem item = NewItem("Item with a picture");
			new AddItemCall(Stand.Session(D.Seller)) { ItemToAdd = item, PictureFiles = new StringCollection(new[] { file }) }.AddItem();
			string url = new GetItemCall(Stand.Session(D.Seller)) { ItemId = item.ItemId }.GetItem().PhotoUrl.Split(';')[0];
			Assert.StartsWith("http://", url);
			using (var web = new WebClient()) Assert.Equal(File.ReadAllBytes(file), web.DownloadData(url));
		}
	}
}
