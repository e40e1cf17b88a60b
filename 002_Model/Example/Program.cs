// Example of the eBay SDK (002_Model): a session pointed at the API server URL given, a search, one item got and printed.
//   mono SdkExample.exe http://127.0.0.1:PORT/ws/api.dll [user password query]
using System;
using System.Collections;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 1) { Console.Error.WriteLine("usage: SdkExample.exe API-URL [user password query]"); return 2; }
		var session = new ApiSession { Url = args[0], Developer = "dev", Application = "app", Certificate = "cert",
			RequestUserId = args.Length > 1 ? args[1] : "bargainhunter", RequestPassword = args.Length > 2 ? args[2] : "secret",
			Log = new LogFile("SdkExample.log") };
		var search = new GetSearchResultsCall(session) { Query = args.Length > 3 ? args[3] : "camera" };
		IItemFoundCollection found = search.GetSearchResults();
		Console.WriteLine(search.GrandTotal + " items found for \"" + search.Query + "\"");
		foreach (IItemFound f in (IEnumerable)found)
		{
			IItem item = new GetItemCall(session) { ItemId = f.Item.ItemId }.GetItem();
			Console.WriteLine(item.ItemId + "  " + item.Title);
			Console.WriteLine("  price " + item.CurrentPrice + " " + item.CurrencyId + ", " + item.BidCount + " bids, ends " + item.EndTime.ToString("u"));
			Console.WriteLine("  seller " + item.Seller.UserId + ", " + item.Location);
			return 0;
		}
		return 1;
	}
}
