using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Specialized;
using eBay.SDK.Model.Attributes;
namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// SortOrders - Represents the enumerated SortOrder values that can be specified for 
    /// making search.
    /// </summary>
    public enum SortOrders
    {
        /// <summary>
        /// Unspecified SortOrder
        /// </summary> 
        Unspecified,
        
        /// <summary>
        /// Ascending Sort order for Catalog Attributes.
        /// </summary>
        Ascending,
        
        /// <summary>
        /// Descending Sort order for Catalog Attributes.
        /// </summary>
        Descending
    }

    /// <summary>
    /// DateFormats - Represents the enumerated Date Formats of a date
    /// Catalog Attribute.
    /// </summary>
    public enum DateFormats
    {
        /// <summary>
        /// Unknown Date Format.
        /// </summary>
        Unknown,
            
        /// <summary>
        /// Date format which has day,month and year.
        /// </summary>
        Day_Month_Year,
        
        /// <summary>
        /// Date Format which has month and year.
        /// </summary> 
        Month_Year
        ,
        
        /// <summary>
        /// Date Format which has year only.
        /// </summary>
        Year
    }

    /// <summary>
    /// SearchTypes - Represents the enumerated valued which tells the catalog server
    /// to make single best match search( such as isbn or upc search) or do a multiple match 
    /// search like generating search results across different platforms.
    /// </summary>            
    public enum SearchTypes
    {
        /// <summary>
        /// Sets the Catalog Server to make a Single match search .
        /// </summary>
        Single,
        
        /// <summary>
        /// Sets the Catalog server to make a Multiple match search.
        /// </summary>
        Multiple
    }

          
    /// <summary>
    /// ICSSearchPage - Represents the base interface that is defined for all the classes which 
    /// represent the Catalog Search Page provided by the Catalog service.
    /// It has the Platform Id , platform catalog version and the search page attributes which are
    /// used for further search of products in that version of the platform.
    /// </summary>
    public interface ICSSearchPage
    {
        /// <summary>
        /// Gets or Sets Catalog Platform Id.
        /// </summary>
        int CSId { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Platform's Version 
        /// </summary>
        int Version { get; set; }

        /// <summary>
        /// Gets or Sets the Data Elements sent by the Catalog server as a
        /// Collection of KeyValuePairs.
        /// </summary>
        IKeyValueCollection DataElements { get; set; }

        /// <summary>
        /// Gets or Sets the Search Type which informs the Catalog server 
        /// to make a Single match search(Productwise searching) or to make multiple match
        /// (searching across products in a platform) 
        /// </summary>
        SearchTypes SearchType { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Search Page Attributes.
        /// </summary>
        CatalogAttributeCollection CatalogAttributes { get; set; }

        /// <summary>
        /// Gets or Sets the Search Page attribute on which sorting happens for this CS.
        /// </summary>
        CatalogAttributeCollection SortAttributes { get; set; }
    }

    /// <summary>
    /// ICatalogAttribute - Represents the base interface that is defined for all the classes which 
    /// represent the Catalog Attributes in a platform catalog (i.e version).
    /// Defines a Catalog attribute which can either represent a value or range of values.
    /// Used in cases like search and product descriptions.
    /// </summary>
    public interface ICatalogAttribute
    {
        /// <summary>
        /// Gets or Sets the Catalog Attribute Id .
        /// </summary>
        int Id { get; set; }
        
        /// <summary>
        /// Gets or Sets the Attribute Display sequence which specifies the 
        /// priority of this attribute in the conventional product display s
        /// sequence.
        /// </summary>
        int DisplaySequence { get; set; }
                
        /// <summary>
        /// Gets or Sets the Date Format if this attribute is a Date Attribute .
        /// </summary>
        DateFormats DateFormat { get; set; }

        /// <summary>
        /// Gets or Sets the Display UOM if this attribute is a specification.
        /// </summary>
        string DisplayUOM { get; set; }

        /// <summary>
        /// Gets or Sets the Label of this Attribute.
        /// </summary>
        string Label { get; set; }
                
        /// <summary>
        /// Gets or Sets the Sort Order which can either be Ascending , descending or unspecified.
        /// </summary>
        SortOrders SortOrder { get; set; }
                
        /// <summary>
        /// Gets or Sets the Value List of this attribute which can represent atleast one value.
        /// </summary>
        IValueList ValueList { get; set; }
    }
    
    /// <summary>
    /// ICSSearchPageCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of ICSSearchPage
    /// </summary>
    public interface ICSSearchPageCollection : IList
    {
        /// <summary>
        /// Gets or Sets the ICSSearchPage at the specfied index in the 
        /// Collection
        /// </summary>
        new ICSSearchPage this[int index] { get; set; }
                
        /// <summary>
        /// Adds an ICSSearchPage to the end of the CSSearchPageCollection.
        /// </summary>
        /// <param name="value">ICSSearchPage</param>
        /// <returns>The CSSearchPageCollection's index of the item</returns>
        new int Add(ICSSearchPage value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the CSSearchPageCollection.
        /// </summary>
        /// <param name="items">ICSSearchPageArray</param>
        void AddRange(ICSSearchPage[] items);
        
        /// <summary>
        /// Adds each item from the list of CSSearchPage to the end of the 
        /// CSSearchPageCollection.
        /// </summary>
        /// <param name="items">CSSearchPageCollection</param>
        void AddRange(ICSSearchPageCollection items);
        
        /// <summary>
        /// Determines if an item is in the CSSearchPageCollection.
        /// </summary>
        /// <param name="value">ICSSearchPage</param>
        /// <returns>True if found</returns>
        new bool Contains(ICSSearchPage value);
            
        /// <summary>
        /// Copies the elements of the CSSearchPageCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(ICSSearchPage[] array, int index);

        /// <summary>
        /// Gets the CSSearchPageCollection index of an item.
        /// </summary>
        /// <param name="val">ICSSearchPage</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(ICSSearchPage value);
        
        /// <summary>
        /// Inserts an item into the CSSearchPageCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, ICSSearchPage value);

        /// <summary> 
        /// Returns the total number of ICSSearchPages in the CSSearchPageCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the ICSSearchPage at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>ICSSearchPage</returns>
        ICSSearchPage ItemAt(int index);

        /// <summary>
        /// Removes an item from the CSSearchPageCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(ICSSearchPage value);
    }
    
    /// <summary>
    /// ICatalogAttributeCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of ICatalogAttributes
    /// </summary>
    public interface ICatalogAttributeCollection : IList {
        /// <summary>
        /// Gets or Sets the ICatalogAttribute at the specfied index in the 
        /// Collection
        /// </summary>
        new ICatalogAttribute this[int index] { get; set; }
                
        /// <summary>
        /// Adds an ICatalogAttribute to the end of the CSAttributeCollection.
        /// </summary>
        /// <param name="value">ICatalogAttribute</param>
        /// <returns>The CSAttributeCollection's index of the item</returns>
        new int Add(ICatalogAttribute value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the CSAttributeCollection.
        /// </summary>
        /// <param name="items">ICatalogAttributeArray</param>
        void AddRange(ICatalogAttribute[] items);
        
        /// <summary>
        /// Adds each item from the list of CSAttribute to the end of the 
        /// CSAttributeCollection.
        /// </summary>
        /// <param name="items">CSAttributeCollection</param>
        void AddRange(ICatalogAttributeCollection items);
        
        /// <summary>
        /// Determines if an item is in the CSAttributeCollection.
        /// </summary>
        /// <param name="value">ICatalogAttribute</param>
        /// <returns>True if found</returns>
        new bool Contains(ICatalogAttribute value);
            
        /// <summary>
        /// Copies the elements of the CSAttributeCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(ICatalogAttribute[] array, int index);

        /// <summary>
        /// Gets the CSAttributeCollection index of an item.
        /// </summary>
        /// <param name="val">ICatalogAttribute</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(ICatalogAttribute value);
        
        /// <summary>
        /// Inserts an item into the CSAttributeCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, ICatalogAttribute value);

        /// <summary> 
        /// Returns the total number of ICatalogAttributes in the CSAttributeCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the ICatalogAttribute at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>ICatalogAttribute</returns>
        ICatalogAttribute ItemAt(int index);

        /// <summary>
        /// Removes an item from the CSAttributeCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(ICatalogAttribute value);
    }

    /// <summary>
    /// IProductFamily - Represents the base interface that is defined for all the classes which 
    /// represent the Product Family in a platform catalog (i.e version).
    /// Represents the parent product of a set of product Children(that's why called family) 
    /// which shares same characteristics . This is the summarized form of a Parent in the platform
    /// catalog which is quite heavy in structure.
    /// </summary>
    public interface IProductFamily
    {
        //Attributes
        /// <summary>
        /// Gets or Sets the Product Family Id .
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Gets or Sets the Stock Photo URL if specified.
        /// </summary>
        string StockPhotoURL { get; set; }

        /// <summary>
        /// Gets or Sets the Sequence of the products in family.
        /// </summary>
        int Sequence { get; set; }

        /// <summary>
        /// Used In USA for the SEARCH_ADVANCE_MODE
        /// Gets or sets the boolean to indicate if this family could further give children
        /// for its giving childrenPerFamily , which is CM/RM specific for a category
        /// </summary>
        bool HasMoreChildren { get; set; }

        /// <summary>
        /// Gets or Sets the Family Attributes of this Family.
        /// IT will be empty for For USA
        /// </summary>
        ICatalogAttributeCollection FamilyAttributes { get; set; }

        /// <summary>
        /// Gets or Sets the Children of this Product Family in the same order as it was defined
        /// in the Catalog. IT will be empty for For USA
        /// </summary>
        IProductCollection ProductChildren { get; set; }
    }

    /// <summary>
    /// IProductFamilyCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of IProductFamily
    /// </summary>
    public interface IProductFamilyCollection : IList {
        /// <summary>
        /// Gets or Sets the IProductFamily at the specfied index in the 
        /// Collection
        /// </summary>
        new IProductFamily this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IProductFamily to the end of the ProductFamilyCollection.
        /// </summary>
        /// <param name="value">IProductFamily</param>
        /// <returns>The ProductFamilyCollection's index of the item</returns>
        new int Add(IProductFamily value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the ProductFamilyCollection.
        /// </summary>
        /// <param name="items">IProductFamilyArray</param>
        void AddRange(IProductFamily[] items);
        
        /// <summary>
        /// Adds each item from the list of ProductFamily to the end of the 
        /// ProductFamilyCollection.
        /// </summary>
        /// <param name="items">ProductFamilyCollection</param>
        void AddRange(IProductFamilyCollection items);
        
        /// <summary>
        /// Determines if an item is in the ProductFamilyCollection.
        /// </summary>
        /// <param name="value">IProductFamily</param>
        /// <returns>True if found</returns>
        new bool Contains(IProductFamily value);
            
        /// <summary>
        /// Copies the elements of the ProductFamilyCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IProductFamily[] array, int index);

        /// <summary>
        /// Gets the ProductFamilyCollection index of an item.
        /// </summary>
        /// <param name="val">IProductFamily</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IProductFamily value);
        
        /// <summary>
        /// Inserts an item into the ProductFamilyCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IProductFamily value);

        /// <summary> 
        /// Returns the total number of ProductFamilys in the ProductFamilyCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IProductFamily at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IProductFamily</returns>
        IProductFamily ItemAt(int index);

        /// <summary>
        /// Removes an item from the ProductFamilyCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IProductFamily value);
    }
    
    /// <summary>
    /// IProduct - Represents the base interface that is defined for all the classes which 
    /// represent the Product in a platform catalog (i.e version).
    /// It is a complete representation of product that has complete list of catalog comnpliant
    /// atrtributes.
    /// </summary>
    public interface IProduct
    {
        /// <summary>
        /// Gets or Sets the Product Id of this Product in the Platforms Catalog.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Gets or Sets the Title of this Platforms Catalog Product.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or Sets the Stock Photo Image URL of this Platforms Catalog Product if 
        /// specified.
        /// </summary>
        string StockPhotoURL { get; set; }

        /// <summary>
        /// Gets or Sets the Sequence of the product in this platform catalog search results
        /// </summary>
        int Sequence { get; set; }

        /// <summary>
        /// Gets or Sets the Details link URL of the Platforms Catalog Product.
        /// </summary>
        string DetailsURL { get; set; }

        /// <summary>
        /// Gets or Sets the Product Attributes of this Catalog Product.
        /// </summary>
        ICatalogAttributeCollection Attributes { get; set; }

        /// <summary>
        /// Gets or Sets the Application Data which is not used by SDK but the client application
        /// can use it for maintaining some state .
        /// </summary>
        object AppData { get; set; }
    }
    
    /// <summary>
    /// IProductCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of IProduct
    /// </summary>
    public interface IProductCollection : IList
    {
        /// <summary>
        /// Gets or Sets the IProduct at the specfied index in the 
        /// Collection
        /// </summary>
        new IProduct this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IProduct to the end of the ProductCollection.
        /// </summary>
        /// <param name="value">IProduct</param>
        /// <returns>The ProductCollection's index of the item</returns>
        new int Add(IProduct value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the ProductCollection.
        /// </summary>
        /// <param name="items">IProductArray</param>
        void AddRange(IProduct[] items);
        
        /// <summary>
        /// Adds each item from the list of Product to the end of the 
        /// ProductCollection.
        /// </summary>
        /// <param name="items">ProductCollection</param>
        void AddRange(IProductCollection items);
        
        /// <summary>
        /// Determines if an item is in the ProductCollection.
        /// </summary>
        /// <param name="value">IProduct</param>
        /// <returns>True if found</returns>
        new bool Contains(IProduct value);
            
        /// <summary>
        /// Copies the elements of the ProductCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IProduct[] array, int index);

        /// <summary>
        /// Gets the ProductCollection index of an item.
        /// </summary>
        /// <param name="val">IProduct</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IProduct value);
        
        /// <summary>
        /// Inserts an item into the ProductCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IProduct value);

        /// <summary> 
        /// Returns the total number of IProducts in the ProductCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IProduct at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IProduct</returns>
        IProduct ItemAt(int index);

        /// <summary>
        /// Removes an item from the ProductCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IProduct value);
    }

    /// <summary>
    /// ISearchRequest - Represents the base interface that is defined for all the classes which 
    /// represent a search Request which is a mapping of a Search Request Made By An Application to the Catalog
    /// service
    /// </summary>
    public interface ISearchRequest
    {
        /// <summary>
        /// Gets a StringCollection of modified properties, this can also be accessed
        /// by casting to BaseComponent
        /// </summary>
        IStringCollection ModifiedProperties { get; }
        
        /// <summary>
        /// Gets or Sets the Search Request Identifier which can be used by the Application
        /// for maintaining the State.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Server Platform Id against which this search request is to be made.
        /// </summary>
        int CSId { get; set; }

        /// <summary>
        /// Gets or Sets the Catalogs Attribute Id on which this search results are to be sorted.
        /// </summary>
        int SortAttributeId { get; set; }

        /// <summary>
        /// Gets or Sets the Search Page Number which is to be requested.
        /// </summary>
        int PageNumber { get; set; }

        /// <summary>
        /// Gets or Sets the Maximum Number of lines of products which should be accepted for 
        /// for each page .
        /// </summary>
        int MaxLineCount { get; set; }

        /// <summary>
        /// Gets or Sets the Maximum Number of children products for a given product family 
        /// .MaxChildrenPerFamily and MaxLineCount has inverse proportion wrt each other
        /// </summary>
        int MaxChildrenPerFamily { get; set; }

        /// <summary>
        /// Gets or Sets the Catalogs Attribute Set which can be assigned to a Query Attribute .
        /// </summary>
        IAttributeSet QueryAttributes { get; set; }

        /// <summary>
        /// Gets or Sets the Product Id which is required only if a given product's family
        /// of products are to be fetched
        /// </summary>
        string ProductId { get; set; }

        /// <summary>
        /// Gets or Sets the Application Data which has no meaning in the SDK and the application
        /// can use this property for maintaining its state.
        /// </summary>
        object AppData { get; set; }
    }
    
    /// <summary>
    /// SearchRequestCollection - Represents the comman interface that is defined for a 
    /// SearchRequest IList class. Defines a strongly typed collection of ISearchRequest
    /// objects.
    /// </summary>
    public interface ISearchRequestCollection : IList
    {
        /// <summary>
        /// Gets or Sets the ISearchRequest at the specfied index in the 
        /// Collection
        /// </summary>
        new ISearchRequest this[int index] { get; set; }
                
        /// <summary>
        /// Adds an ISearchRequest to the end of the SearchRequestCollection.
        /// </summary>
        /// <param name="value">ISearchRequest</param>
        /// <returns>The SearchRequestCollection's index of the item</returns>
        new int Add(ISearchRequest value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the SearchRequestCollection.
        /// </summary>
        /// <param name="items">ISearchRequestArray</param>
        void AddRange(ISearchRequest[] items);
        
        /// <summary>
        /// Adds each item from the list of SearchRequest to the end of the 
        /// SearchRequestCollection.
        /// </summary>
        /// <param name="items">SearchRequestCollection</param>
        void AddRange(ISearchRequestCollection items);
        
        /// <summary>
        /// Determines if an item is in the SearchRequestCollection.
        /// </summary>
        /// <param name="value">ISearchRequest</param>
        /// <returns>True if found</returns>
        new bool Contains(ISearchRequest value);
            
        /// <summary>
        /// Copies the elements of the SearchRequestCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(ISearchRequest[] array, int index);

        /// <summary>
        /// Gets the SearchRequestCollection index of an item.
        /// </summary>
        /// <param name="val">ISearchRequest</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(ISearchRequest value);
        
        /// <summary>
        /// Inserts an item into the SearchRequestCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, ISearchRequest value);

        /// <summary> 
        /// Returns the total number of ISearchRequests in the SearchRequestCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the ISearchRequest at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>ISearchRequest</returns>
        ISearchRequest ItemAt(int index);

        /// <summary>
        /// Removes an item from the SearchRequestCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(ISearchRequest value);
    }
    
    /// <summary>
    /// SearchResponseStatus - Represents an enmumerated list of Response 
    /// states which can be sent as response from the catalog server in response
    /// to search perfomed with the Search Request.
    /// </summary>
    public enum SearchResponseStatus
    {
        /// <summary>
        /// The Search Response has been successfuly received with 
        /// some search results.
        /// </summary>
        Success,
        
        /// <summary>
        /// The Search Response has been successfuly received with 
        /// 0 search results.
        /// </summary>
        NoMatchFound,
        
        /// <summary>
        /// The Search Response has been received with a 
        /// lot of search results to handle .
        /// </summary>
        TooManyMatchesFound
    }
    
    /// <summary>
    /// ISearchResponse - Represents the base interface that is defined for all the classes which 
    /// represent the search Response mapping received in response to a Search Request made with 
    /// the Catalog Server
    /// </summary>
    public interface ISearchResponse 
    {
        /// <summary>
        /// Gets or Sets the Request Id for which this response has been received .
        /// Has no meaning for the SDK .
        /// </summary>
        int RequestId { get; set; }

        /// <summary>
        /// Gets or Sets the Status of the Search Response as SUCCESS , NO_MATCH_FOUND or TOO_MANY_MATCHES
        /// Has no meaning for the SDK and can be used by the application to
        /// gather the state of search.
        /// </summary>
        SearchResponseStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Platform Id to which this search response is mapped to.
        /// </summary>
        int CSId { get; set; }

        /// <summary>
        /// Gets or Sets the Total number of products defined across all pages in this search results on 
        /// the supplied platform.
        /// </summary>
        int NumberOfProducts { get; set; }

        /// <summary>
        /// Gets or Sets the Aproximate Number of pages that could be received in this search result
        /// as per the requested configuration
        /// </summary>
        int ApproximateNumberOfPages { get; set; }  

        /// <summary>
        /// Gets or Sets the boolean to indicate if more search results are available which were
        /// not sent as part of this response typically when MAX_LINE_COUNT is set as non zero.
        /// </summary>
        bool HasMorePages{get;set;}

        /// <summary>
        /// Gets or Sets a Collection of Product Families configured in this search response.
        /// </summary>
        IProductFamilyCollection ProductFamilies { get; set; }

        /// <summary>
        /// Gets or Sets the Data Elements which might be set by the catalog server for some reason.
        /// The SDK just forwards this information .
        /// </summary>
        IKeyValueCollection DataElements { get; set; }

        /// <summary>
        /// Gets or Sets the Application Data which has no meaning in the SDK .
        /// </summary>
        object AppData { get; set; }
    }
    
    /// <summary>
    /// SearchResponseCollection - Represents the comman interface that is defined for a 
    /// SearchResponse IList class. Defines a strongly typed collection of ISearchResponse
    /// objects.
    /// </summary>
    public interface ISearchResponseCollection : IList
    {
        /// <summary>
        /// Gets or Sets the ISearchResponse at the specfied index in the 
        /// Collection
        /// </summary>
        new ISearchResponse this[int index] { get; set; }
                
        /// <summary>
        /// Adds an ISearchResponse to the end of the SearchResponseCollection.
        /// </summary>
        /// <param name="value">ISearchResponse</param>
        /// <returns>The SearchResponseCollection's index of the item</returns>
        new int Add(ISearchResponse value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the SearchResponseCollection.
        /// </summary>
        /// <param name="items">ISearchResponseArray</param>
        void AddRange(ISearchResponse[] items);
        
        /// <summary>
        /// Adds each item from the list of SearchResponse to the end of the 
        /// SearchResponseCollection.
        /// </summary>
        /// <param name="items">SearchResponseCollection</param>
        void AddRange(ISearchResponseCollection items);
        
        /// <summary>
        /// Determines if an item is in the SearchResponseCollection.
        /// </summary>
        /// <param name="value">ISearchResponse</param>
        /// <returns>True if found</returns>
        new bool Contains(ISearchResponse value);
            
        /// <summary>
        /// Copies the elements of the SearchResponseCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(ISearchResponse[] array, int index);

        /// <summary>
        /// Gets the SearchResponseCollection index of an item.
        /// </summary>
        /// <param name="val">ISearchResponse</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(ISearchResponse value);
        
        /// <summary>
        /// Inserts an item into the SearchResponseCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, ISearchResponse value);

        /// <summary> 
        /// Returns the total number of ISearchResponses in the SearchResponseCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the ISearchResponse at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>ISearchResponse</returns>
        ISearchResponse ItemAt(int index);
        
        /// <summary>
        /// Removes an item from the SearchResponseCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(ISearchResponse value);
    }
        
    /// <summary>
    /// IProductSellingPage - Represents the base interface that is defined for all the classes which 
    /// represent the Catalog Product representing what is received as response to a 
    /// GetProductSellingPageFromCatalog sent to Catalog Service.
    /// </summary>
    public interface IProductSellingPage
    {
        /// <summary>
        /// Makes a deep copy of this ProductSellingPage
        /// </summary>
        /// <returns>IProductSellingPage</returns>
        IProductSellingPage Clone();

        /// <summary>
        /// Gets or Sets the Application Id as per which the returned Catalog version has been
        /// configured.
        /// </summary>
        int AppId { get; set; }

        /// <summary>
        /// Gets or Sets the Sets the Product Id for which the response has been received.
        /// </summary>
        string ProductId { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Server Platform Id against which this response was mapped in response
        /// to a GetSellingPageFromCatalog call.
        /// </summary>
        int CSId { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Server Platform Version against which this response was mapped in response
        /// to a GetSellingPageFromCatalog call.
        /// </summary>
        int CSVersion { get; set; }

        /// <summary>
        /// Gets or Sets the Title of the Catalog Product.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or Sets the Product Deatils URL .This link can be used to fetch the webpage on eBay Application which
        /// can show the product deatils.
        /// </summary>
        string DetailsURL { get; set; }

        /// <summary>
        /// Gets or Sets the Stock Photo Image URL if this product has an image in the system.
        /// </summary>
        string StockPhotoURL { get; set; }

        /// <summary>
        /// Gets or Sets the Copyrights to be displayed if any specific copyrights are needed for
        /// using the product in issues.
        /// </summary>
        IStringCollection CopyRights { get; set; }

        /// <summary>
        /// This is experimental and can be knocked off any time.
        /// Try avoiding using it.
        /// </summary>
        string CSXml { get; set; }

        /// <summary>
        /// Gets or Sets the Data Elements that may come in a response just for future
        /// so that in case of any need, such elements can be used.
        /// </summary>
        IKeyValueCollection DataElements { get; set; }
    }
    
    /// <summary>
    /// IProductSellingPageCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of IProductSellingPage
    /// </summary>
    public interface IProductSellingPageCollection : IList
    {
        /// <summary>
        /// Gets or Sets the IProductSellingPage at the specfied index in the 
        /// Collection
        /// </summary>
        new IProductSellingPage this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IProductSellingPage to the end of the ProductSellingPageCollection.
        /// </summary>
        /// <param name="value">IProductSellingPage</param>
        /// <returns>The ProductSellingPageCollection's index of the item</returns>
        new int Add(IProductSellingPage value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the ProductSellingPageCollection.
        /// </summary>
        /// <param name="items">IProductSellingPageArray</param>
        void AddRange(IProductSellingPage[] items);
        
        /// <summary>
        /// Adds each item from the list of ProductSellingPage to the end of the 
        /// ProductSellingPageCollection.
        /// </summary>
        /// <param name="items">ProductSellingPageCollection</param>
        void AddRange(IProductSellingPageCollection items);
        
        /// <summary>
        /// Determines if an item is in the ProductSellingPageCollection.
        /// </summary>
        /// <param name="value">IProductSellingPage</param>
        /// <returns>True if found</returns>
        new bool Contains(IProductSellingPage value);
            
        /// <summary>
        /// Copies the elements of the ProductSellingPageCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IProductSellingPage[] array, int index);

        /// <summary>
        /// Gets the ProductSellingPageCollection index of an item.
        /// </summary>
        /// <param name="val">IProductSellingPage</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IProductSellingPage value);
        
        /// <summary>
        /// Inserts an item into the ProductSellingPageCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IProductSellingPage value);

        /// <summary> 
        /// Returns the total number of IProductSellingPages in the ProductSellingPageCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IProductSellingPage at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IProductSellingPage</returns>
        IProductSellingPage ItemAt(int index);

        /// <summary>
        /// Removes an item from the ProductSellingPageCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IProductSellingPage value);
    }

    /// <summary>
    /// ISellingPageRequest - Represents the base interface that is defined for all the classes which 
    /// represent the Selling Page Request mapping which is a mapping of a selling page Request Made By An Application to the Catalog
    /// service
    /// </summary>
    public interface ISellingPageRequest
    {
        /// <summary>
        /// Gets or Sets the Product Id for which selling page is to be requested.
        /// </summary>
        string ProductId { get; set; }
                
        /// <summary>
        /// Gets or Sets the Catalog Platform Id for which the Selling Page exchange is to be made.
        /// </summary>
        int CSId { get; set; }

        /// <summary>
        /// Gets or Sets the Catalog Version against which the Selling Page is to be requested.
        /// </summary>
        int CSVersion { get; set; }
    }
    
    /// <summary>
    /// SellingPageRequestCollection - Represents the comman interface that is defined for a 
    /// SellingPageRequest IList class. Defines a strongly typed collection of ISellingPageRequest
    /// objects.
    /// </summary>
    public interface ISellingPageRequestCollection : IList
    {
        /// <summary>
        /// Gets or Sets the ISellingPageRequest at the specfied index in the 
        /// Collection
        /// </summary>
        new ISellingPageRequest this[int index] { get; set; }
                
        /// <summary>
        /// Adds an ISellingPageRequest to the end of the SellingPageRequestCollection.
        /// </summary>
        /// <param name="value">ISellingPageRequest</param>
        /// <returns>The SellingPageRequestCollection's index of the item</returns>
        new int Add(ISellingPageRequest value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the SellingPageRequestCollection.
        /// </summary>
        /// <param name="items">ISellingPageRequestArray</param>
        void AddRange(ISellingPageRequest[] items);
        
        /// <summary>
        /// Adds each item from the list of SellingPageRequest to the end of the 
        /// SellingPageRequestCollection.
        /// </summary>
        /// <param name="items">SellingPageRequestCollection</param>
        void AddRange(ISellingPageRequestCollection items);
        
        /// <summary>
        /// Determines if an item is in the SellingPageRequestCollection.
        /// </summary>
        /// <param name="value">ISellingPageRequest</param>
        /// <returns>True if found</returns>
        new bool Contains(ISellingPageRequest value);
            
        /// <summary>
        /// Copies the elements of the SellingPageRequestCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(ISellingPageRequest[] array, int index);

        /// <summary>
        /// Gets the SellingPageRequestCollection index of an item.
        /// </summary>
        /// <param name="val">ISellingPageRequest</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(ISellingPageRequest value);
        
        /// <summary>
        /// Inserts an item into the SellingPageRequestCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, ISellingPageRequest value);

        /// <summary> 
        /// Returns the total number of ISellingPageRequests in the SellingPageRequestCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the ISellingPageRequest at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>ISellingPageRequest</returns>
        ISellingPageRequest ItemAt(int index);

        /// <summary>
        /// Removes an item from the SellingPageRequestCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(ISellingPageRequest value);
    }

    /// <summary>
    /// Describes a product finder. SortAttributes and SearchableAttributes are typed as the
    /// concrete CatalogAttributeCollection and ProductFinderAttributeCollection classes, not as
    /// collection interfaces like those used elsewhere in this file. An implementation must
    /// therefore hand back those classes or subclasses of them.
    /// </summary>
    public interface IProductFinder{
        /// <summary>
        /// An unset int field reads 0, so a zero Id alone does not show whether it was assigned.
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// ProductFinderSearchMode.None is 0, the value an enum field holds before it is assigned.
        /// </summary>
        ProductFinderSearchMode SearchMode { get; set;}
        bool BuySide { get; set; }
        /// <summary>
        /// This is the same class as ICSSearchPage.SortAttributes, so a collection can be assigned
        /// from one to the other without conversion.
        /// </summary>
        CatalogAttributeCollection SortAttributes { get; set; }
        string Title { get; set; }
        /// <summary>
        /// The presentation instructions can be held twice, as raw text here and as an XmlDocument
        /// below. The interface does not tie the two together, so callers should not assume that
        /// setting one refreshes the other or that both are filled.
        /// </summary>
        string PresentationInstructionXmlText { get; set; }
        /// <summary>
        /// This is a reference property, so readers should allow for a null document when none has
        /// been set.
        /// </summary>
        XmlDocument PresentationInstructionXml { get; set; }
        /// <summary>
        /// This is the middle of three levels: a finder holds attributes, and each attribute holds
        /// its own input fields.
        /// </summary>
        ProductFinderAttributeCollection SearchableAttributes { get; set; }
    }

    /// <summary>
    /// One searchable attribute of a product finder. Values is typed as the KeyValueCollection
    /// class, whereas ICSSearchPage and ISearchResponse use IKeyValueCollection, so only that class
    /// or a subclass can be assigned here.
    /// </summary>
    public interface IProductFinderAttribute
    {
        int Id { get; set; }
        /// <summary>
        /// An input field carries a single date part and a single range end. A whole date or a
        /// range bounded on both sides therefore needs several fields, which is why this is a
        /// collection.
        /// </summary>
        ProductFinderInputFieldCollection InputFields { get; set; }
        string Label { get; set; }
        KeyValueCollection Values { get; set; }
    }

    /// <summary>
    /// One input of a searchable attribute. InputId and InputName describe the input, and ValueId
    /// and ValueName describe its value. Each of the four is set on its own, so nothing here keeps
    /// an id and its name in step.
    /// </summary>
    public interface IProductFinderInputField
    {
        int InputId { get; set; }
        /// <summary>
        /// Typed as InputFieldDateSubcomponent, so it can only be None, Month, Day or Year. None
        /// (0) is also what the field reads until it is set.
        /// </summary>
        InputFieldDateSubcomponent DataType { get; set; }
        string InputName { get; set; }
        /// <summary>
        /// None (0) is the default, so a field does not count as either end of a range until
        /// RangeType is set.
        /// </summary>
        InputFieldRange RangeType { get; set; }
        /// <summary>
        /// An unset ValueId reads 0. ValueName is a separate property and is not derived from it.
        /// </summary>
        int ValueId { get; set; }
        string ValueName { get; set; }
    }

    /// <summary>
    /// None is 0 and so the default, and Advance and Simple follow as 1 and 2. The values are
    /// implicit, so inserting a member renumbers the ones after it and changes any stored or
    /// compared int.
    /// </summary>
    public enum ProductFinderSearchMode{
        None,
        Advance,
        Simple
    }

    /// <summary>
    /// The order is Month (1), Day (2), Year (3), which is not the day-month-year order of
    /// DateFormats.Day_Month_Year. Any mapping between these enums and DateFormats has to go by
    /// name, not by number or position.
    /// </summary>
    public enum InputFieldDateSubcomponent
    {
        None,
        Month,
        Day,
        Year
    }

    /// <summary>
    /// None is 0, LowEnd 1 and HighEnd 2. A field holds only one of these, so a range with both
    /// bounds takes two fields, and None marks a field that is neither end.
    /// </summary>
    public enum InputFieldRange
    {
        None,
        LowEnd,
        HighEnd
    }

    /// <summary>
    /// A strongly typed list of IProductFinder. The members marked new hide IList's object-based
    /// versions only when they are called through this interface type. Through a plain IList
    /// reference the object versions run, so an implementation has to check the element type there
    /// as well. AddRange has one overload taking an array and one taking this collection, so
    /// AddRange(null) does not compile without a cast that picks one.
    /// </summary>
    public interface IProductFinderCollection : IList
    {
        /// <summary>
        /// Gets or Sets the IProductFinder at the specfied index in the 
        /// Collection
        /// </summary>
        new IProductFinder this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IProductFinder to the end of the ProductFinderCollection.
        /// </summary>
        /// <param name="value">IProductFinder</param>
        /// <returns>The ProductFinderCollection's index of the item</returns>
        new int Add(IProductFinder value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the ProductFinderCollection.
        /// </summary>
        /// <param name="items">IProductFinderArray</param>
        void AddRange(IProductFinder[] items);
        
        /// <summary>
        /// Adds each item from the list of ProductFinder to the end of the 
        /// ProductFinderCollection.
        /// </summary>
        /// <param name="items">ProductFinderCollection</param>
        void AddRange(IProductFinderCollection items);
        
        /// <summary>
        /// Determines if an item is in the ProductFinderCollection.
        /// </summary>
        /// <param name="value">IProductFinder</param>
        /// <returns>True if found</returns>
        new bool Contains(IProductFinder value);
            
        /// <summary>
        /// Copies the elements of the ProductFinderCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IProductFinder[] array, int index);

        /// <summary>
        /// Gets the ProductFinderCollection index of an item.
        /// </summary>
        /// <param name="val">IProductFinder</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IProductFinder value);
        
        /// <summary>
        /// Inserts an item into the ProductFinderCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IProductFinder value);

        /// <summary> 
        /// Returns the total number of IProductFinders in the ProductFinderCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IProductFinder at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IProductFinder</returns>
        IProductFinder ItemAt(int index);
        
        /// <summary>
        /// Removes an item from the ProductFinderCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IProductFinder value);
    }

    /// <summary>
    /// This follows the same pattern as IProductFinderCollection, for IProductFinderAttribute.
    /// IProductFinder.SearchableAttributes is typed as the ProductFinderAttributeCollection class,
    /// not this interface, so a value held only as this interface cannot be assigned there without
    /// a cast.
    /// </summary>
    public interface IProductFinderAttributeCollection : IList
    {
        /// <summary>
        /// Gets or Sets the IProductFinderAttribute at the specfied index in the 
        /// Collection
        /// </summary>
        new IProductFinderAttribute this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IProductFinderAttribute to the end of the ProductFinderAttributeCollection.
        /// </summary>
        /// <param name="value">IProductFinderAttribute</param>
        /// <returns>The ProductFinderAttributeCollection's index of the item</returns>
        new int Add(IProductFinderAttribute value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the ProductFinderAttributeCollection.
        /// </summary>
        /// <param name="items">IProductFinderAttributeArray</param>
        void AddRange(IProductFinderAttribute[] items);
        
        /// <summary>
        /// Adds each item from the list of ProductFinderAttribute to the end of the 
        /// ProductFinderAttributeCollection.
        /// </summary>
        /// <param name="items">ProductFinderAttributeCollection</param>
        void AddRange(IProductFinderAttributeCollection items);
        
        /// <summary>
        /// Determines if an item is in the ProductFinderAttributeCollection.
        /// </summary>
        /// <param name="value">IProductFinderAttribute</param>
        /// <returns>True if found</returns>
        new bool Contains(IProductFinderAttribute value);
            
        /// <summary>
        /// Copies the elements of the ProductFinderAttributeCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IProductFinderAttribute[] array, int index);

        /// <summary>
        /// Gets the ProductFinderAttributeCollection index of an item.
        /// </summary>
        /// <param name="val">IProductFinderAttribute</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IProductFinderAttribute value);
        
        /// <summary>
        /// Inserts an item into the ProductFinderAttributeCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IProductFinderAttribute value);

        /// <summary> 
        /// Returns the total number of IProductFinderAttributes in the ProductFinderAttributeCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IProductFinderAttribute at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IProductFinderAttribute</returns>
        IProductFinderAttribute ItemAt(int index);
        
        /// <summary>
        /// Removes an item from the ProductFinderAttributeCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IProductFinderAttribute value);
    }

    /// <summary>
    /// This follows the same pattern as IProductFinderCollection, for IProductFinderInputField.
    /// IProductFinderAttribute.InputFields is typed as the ProductFinderInputFieldCollection class,
    /// so a value held only as this interface cannot be assigned there without a cast.
    /// </summary>
    public interface IProductFinderInputFieldCollection : IList
    {
        /// <summary>
        /// Gets or Sets the IProductFinderInputField at the specfied index in the 
        /// Collection
        /// </summary>
        new IProductFinderInputField this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IProductFinderInputField to the end of the ProductFinderInputFieldCollection.
        /// </summary>
        /// <param name="value">IProductFinderInputField</param>
        /// <returns>The ProductFinderInputFieldCollection's index of the item</returns>
        new int Add(IProductFinderInputField value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the ProductFinderInputFieldCollection.
        /// </summary>
        /// <param name="items">IProductFinderInputFieldArray</param>
        void AddRange(IProductFinderInputField[] items);
        
        /// <summary>
        /// Adds each item from the list of ProductFinderInputField to the end of the 
        /// ProductFinderInputFieldCollection.
        /// </summary>
        /// <param name="items">ProductFinderInputFieldCollection</param>
        void AddRange(IProductFinderInputFieldCollection items);
        
        /// <summary>
        /// Determines if an item is in the ProductFinderInputFieldCollection.
        /// </summary>
        /// <param name="value">IProductFinderInputField</param>
        /// <returns>True if found</returns>
        new bool Contains(IProductFinderInputField value);
            
        /// <summary>
        /// Copies the elements of the ProductFinderInputFieldCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IProductFinderInputField[] array, int index);

        /// <summary>
        /// Gets the ProductFinderInputFieldCollection index of an item.
        /// </summary>
        /// <param name="val">IProductFinderInputField</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IProductFinderInputField value);
        
        /// <summary>
        /// Inserts an item into the ProductFinderInputFieldCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IProductFinderInputField value);

        /// <summary> 
        /// Returns the total number of IProductFinderInputFields in the ProductFinderInputFieldCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IProductFinderInputField at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IProductFinderInputField</returns>
        IProductFinderInputField ItemAt(int index);
        
        /// <summary>
        /// Removes an item from the ProductFinderInputFieldCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IProductFinderInputField value);
    }

}
