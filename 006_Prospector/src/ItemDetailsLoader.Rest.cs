using ZalvoTra;

// Amazon's kinds of listing of a product.
internal enum AmazonItemType { Unknown, NewListing, UsedListingWithRefurbishedInventory, UsedListingWithUsedInventory,
	UsedListingWithCollectibleInventory, UsedListingWithUsedAndRefurbishedInventory, UsedListingWithUsedAndCollectibleInventory }

// The rest of ItemDetailsLoader: the parsed Amazon answer becomes the text the item shows.
internal partial class ItemDetailsLoader
{
	private AmazonItemType itemType = AmazonItemType.Unknown;

	private void FinishParsing()
	{
		errorMessage = string.Format("Amazon: best price {0}, lowest new {1} ({2})",
			Currency.FormatAmount(bestPriceCurrency, bestPrice, false),
			Currency.FormatAmount(lowestNewCurrency, lowestNewPrice, false), itemType);
	}
}
