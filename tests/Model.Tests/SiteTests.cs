using System;
using System.Linq;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Attributes;
using eBay.SDK.Model.Catalog;
using Xunit;

namespace Model.Tests
{
	// 3. categories and site data, and 4. catalog.
	public class SiteTests
	{
		[Fact]
		public void CategoryAndSiteCallsReadTheSitesData()
		{
			IApiSession s = Stand.Session(D.Seller);
			Assert.Contains(D.CategoryName, D.L<ICategory>(new GetCategoriesCall(s).GetCategories()).Select(c => c.CategoryName));
			Assert.Contains(D.CSId, D.L<ICategory>(new GetCategory2CSCall(s) { CategoryId = D.ItemCategory }.GetCategory2CS()).Select(c => c.CS.CSId));
			Assert.Contains(D.ItemCategory, D.L<ISuggestedCategory>(new GetSuggestedCategoriesCall(s) { Query = D.ItemQuery }.GetSuggestedCategories()).Select(c => c.CategoryId));
			Assert.NotEmpty(D.L<IDetail>(new GeteBayDetailsCall(s).GeteBayDetails()));
			Assert.Equal(CountryEnum.United_Kingdom, CountryHelper.GetCountryCode("uk"));	// not Jersey, which shares "uk"
			Assert.InRange(new GeteBayOfficialTimeCall(s).GeteBayOfficialTime(), DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5));
			var templates = new GetDescriptionTemplatesCall(s);
			Assert.True(templates.GetDescriptionTemplates() > 0 && D.L<IThemeTemplate>(templates.ThemeTemplates).Count > 0);
			Assert.StartsWith("http", new GetLogoUrlCall(s) { LogoSize = LogoSizeType.Small }.GetLogoURL().Url);
			Assert.NotEmpty(D.L<IFinanceOffer>(new GetFinanceOffersCall(s).GetFinanceOffers()));
			var offers = new GetCategory2FinanceOfferCall(s);
			offers.GetCategory2FinanceOffer();
			Assert.NotEmpty(D.L<ICategory>(offers.FinanceOffers));
			var cs = new GetAttributesCSCall(s) { CSIds = new IntCollection(new[] { D.CSId }) };
			Assert.NotNull(cs.GetAttributesCSXml().SelectSingleNode("//AttributeSet[@id='" + D.CSId + "']"));
			Assert.NotEmpty(D.L<IXslFileInfo>(new GetAttributesXSLCall(s).GetAttributesXSL()).First().XslText);
			Assert.Contains(D.CSId, D.L<IAttributeSet>(new GetItemAttributesCall(s) { ItemId = D.Item }.GetItemAttributes()).Select(a => a.CSId));
		}

		[Fact]
		public void CatalogCallsFindTheProduct()
		{
			IApiSession s = Stand.Session(D.Seller);
			Assert.NotEmpty(D.L<IProductFinder>(new GetProductFinderCall(s).GetProductFinder(new IntCollection(new[] { D.ProductFinderId }))).First().Title);
			Assert.NotEmpty(D.L<IXslFileInfo>(new GetProductFinderXSLCall(s).GetProductFinderXSL()).First().XslText);
			var page = new GetProductSearchPageCall(s) { CSList = new CharacteristicSetCollection(new ICharacteristicSet[] { new CharacteristicSet { CSId = D.CSId } }) };
			Assert.Equal(D.CSId, D.L<ICSSearchPage>(page.GetProductSearchPage()).First().CSId);
			var query = new eBay.SDK.Model.Attributes.Attribute { AttributeId = D.AttributeId, ValueList = new ValueList(new IValue[] { new Value(D.AttributeValueId) }) };
			var search = new SearchRequest { Id = 1, CSId = D.CSId, PageNumber = 1, QueryAttributes = new AttributeSet(new IAttribute[] { query }) };
			var found = D.L<ISearchResponse>(new GetProductSearchResultsCall(s) { SearchRequests = new SearchRequestCollection(new ISearchRequest[] { search }) }.GetProductSearchResults()).First();
			IProductFamily family = D.L<IProductFamily>(found.ProductFamilies).First();
			var members = new SearchRequest { Id = 2, CSId = D.CSId, PageNumber = 1, ProductId = family.Id };
			var member = D.L<ISearchResponse>(new GetProductFamilyMembersCall(s) { SearchRequests = new SearchRequestCollection(new ISearchRequest[] { members }) }.GetProductFamilyMembers()).First();
			Assert.Contains(D.FamilyMember, D.L<IProductFamily>(member.ProductFamilies).SelectMany(f => D.L<IProduct>(f.ProductChildren)).Select(p => p.Title));
			var pages = new SellingPageRequestCollection(new ISellingPageRequest[] { new SellingPageRequest { ProductId = D.Product, CSId = D.CSId } });
			Assert.Equal(D.ProductTitle, D.L<IProductSellingPage>(new GetProductSellingPagesCall(s).GetProductSellingPages(pages, SellingPageUseCases.SYI)).First().Title);
		}
	}
}
