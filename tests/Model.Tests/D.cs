using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Model.Tests
{
	/// <summary>What the stand-in's data.xml holds that the tests look for.</summary>
	public static class D
	{
		public const string Seller = "camera_joe", Bidder = "bargainhunter", Buyer = "collector99";
		public const string Item = "110000000001", ItemTitle = "Canon AE-1 Program 35mm SLR Camera with 50mm Lens", ItemQuery = "canon ae-1";
		public const string SoldItem = "110000000004", WatchedItem = "110000000002", StoreCategory = "Film cameras", CategoryName = "35mm SLR";
		public const string EndedItem = "110000000020", ReserveNotMetItem = "110000000005", EndedSeller = "techdeals", FeedbackItem = "110000000006", FeedbackSeller = "techdeals";
		public const string ExpiringToken = "AgAAAA**expiring", SecretId = "S3cr3t-0001";
		public const string Product = "1785:2:1001:111", ProductTitle = "Canon PowerShot G5", FamilyMember = "Canon PowerShot G5 Kit";
		public const int ItemCategory = 15247, CSId = 1785, ProductFinderId = 31, AttributeId = 25, AttributeValueId = 101;

		public static List<T> L<T>(object collection) { return collection == null ? new List<T>() : ((IEnumerable)collection).Cast<T>().ToList(); }
	}
}
