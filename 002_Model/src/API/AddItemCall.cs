using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using eBay.SDK.Model.Sale;
using eBay.SDK.Model.Attributes;
using eBay.SDK.Util;

namespace eBay.SDK.API
{
    /// <summary>
    /// This call contains all the functionality needed to add an item listing to eBay.
    /// </summary>
    /// <example>
    /// This code example demonstrates how to use AddItemCall:
    /// <code lang=VB>
    /// Function AddSimpleItem() As Long
    /// 
    ///     Dim id As Long
    ///     On Error GoTo ErrorHandler
    ///     
    ///     Dim session As New EbayApiSession
    ///     Dim apicall As New AddItemCall(session)
    ///     
    ///     Dim item As New Item
    ///     item.Title = "Test item"
    ///     item.Type = ListingType.LT_Chinese
    ///     item.Country = "US"
    ///     item.Currency = CurrencyCodeType.CT_USD
    ///     item.Description = "Test Description"
    ///     item.Duration = 5     ' listing duration - 5 days
    ///     item.Location = "San Jose"
    ///     item.StartPrice = 0.99
    ///     item.Quantity = 1
    ///     
    ///     item.RegionId = ebay.util.Region.GeographicRegion_US
    ///     item.SiteId = ebay.getSiteId()
    ///     apicall.ItemToAdd = item
    ///     
    ///     apicall.AddItem
    ///     id = item.ItemId
    /// 
    ///     AddSimpleItem = id
    ///     
    /// ContinueLabel:
    ///     Exit Function
    /// 
    /// ErrorHandler:
    ///     print apicall.LastRequest
    ///     print apicall.LastResponse
    ///     print "Line Number: " & Erl()
    ///     MsgBox(Err.Description) 
    ///     id = 0
    ///     Resume ContinueLabel
    /// End Function
    /// </code>
    /// </example>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AddItemCall : APICall, IAddItemCall
    {
        #region class va

        /// <summary>Item that this call will add</summary>
        protected internal Model.Item.IItem itemToAdd;


        /// <summary>Initialized properties</summary>
        protected internal System.Collections.Hashtable mInitProps = new System.Collections.Hashtable();

        private IPictureService mPictureServiceProvider = null;
        private IStringCollection mPictureFiles = new StringCollection();
        private string mGalleryPictureFile = "";

        private bool mAttributesUpdated = false;
        private bool mCategoryIdUpdated = false;
        private bool mCategory2IdUpdated = false;

        private bool mCategoryMappingAllowed = false;

        private string mDuplicateItemId = null;
        private bool mListedByRequestAppId = false;
        private StringCollection mMatchingProducts = null;

        #endregion

        #region constructor
        /// <summary>Constructor. Should be used internally by the SDK.</summary>
        public AddItemCall() { }

        /// <summary>Constructor. </summary>
        public AddItemCall(IApiSession mgr) : base(mgr) { }

        #endregion

        #region properties
        /// <summary>
        /// Gets this call as its API call interface.
        /// </summary>
        public IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>Required. Item to list on eBay.</summary>
        public IItem ItemToAdd
        {
            get { return itemToAdd; }
            set { itemToAdd = value; mInitProps["itemToAdd"] = true; }
        }

        /// <summary>
        /// Gets or sets the PictureService.
        /// </summary>
        public IPictureService PictureService
        {
            get { return mPictureServiceProvider; }
            set { mPictureServiceProvider = value; }
        }

        /// <summary>
        /// Gets and sets the picture file names collection.
        /// </summary>
        public IStringCollection PictureFiles
        {
            get { return mPictureFiles; }
            set { mPictureFiles = value; }
        }

        /// <summary>
        /// Gets and sets the GalleryPictureFile path.
        /// </summary>
        public String GalleryPictureFile
        {
            get { return mGalleryPictureFile; }
            set { mGalleryPictureFile = value; }
        }

        /// <summary>
        /// Gets and sets the flag indicating whether
        /// the back-end system can decide the proper category based
        /// on the proposed category and the item title.
        /// The default is false.
        /// <remarks>
        ///     Make sure your inventory has a consistent schema to leverage this feature.
        ///     It is possible for the eBay automated category matching system to suggest
        ///     a different category than the one you proposed. Always check the response
        ///     for the real category used to list the item.
        /// </remarks>
        /// </summary>
        public bool CategoryMappingAllowed
        {
            get { return mCategoryMappingAllowed; }
            set { mCategoryMappingAllowed = value; }
        }

        /// <summary>
        /// Gets a flag indicating whether eBay provided values
        /// for some hidden required attributes
        /// </summary>
        public bool AttributesUpdated
        {
            get { return mAttributesUpdated; }
        }

        /// <summary>
        /// Gets a flag indicating whether eBay selected a different
        /// category than you proposed.
        /// </summary>
        public bool CategoryIdUpdated
        {
            get { return mCategoryIdUpdated; }
        }


        /// <summary>
        /// Gets a flag indicating whether eBay selected a different
        /// category2 than you proposed.
        /// </summary>
        public bool Category2IdUpdated
        {
            get { return mCategory2IdUpdated; }
        }

        /// <summary>
        /// Generate a new unique ID.
        /// </summary>
        /// <dealDescription>
        /// This method generates a new unique number to use for the ID
        /// </dealDescription>
        public System.Guid GenerateGUID()
        {
            return System.Guid.NewGuid();
        }

        /// <summary>
        /// Gets Item Id of the item that was previously submitted
        /// by you and matched the duplicate detection algorithm
        /// on this call.
        /// </summary>
        /// <remarks>
        /// This only applies to requests with a ListingDuration
        /// specifying Inventory or GTC, and where a DuplicateInvocationId
        /// was not sent along with the request.
        /// </remarks>
        public String DuplicateItemId
        {
            get { return mDuplicateItemId; }
        }

        /// <summary>
        /// Gets a flag indicating whether the item that was previously submitted
        /// and matched the duplicate detection algorithm on this call
        /// was listed by the calling application.
        /// </summary>
        /// <remarks>
        /// This only applies to requests with a ListingDuration
        /// specifying Inventory or GTC, and where a DuplicateInvocationId
        /// was not sent along with the request.
        /// </remarks>
        public bool ListedByRequestAppId
        {
            get { return mListedByRequestAppId; }
        }

        /// <summary>
        /// Gets the ProductIdentifiers returned by eBay if erroring out
        /// due to duplicate product exists in eBay catalog.
        /// </summary>
        /// <returns>
        /// Null if no product error has occurred,
        /// otherwise a values of Identifiers corresponding
        /// to the requested ProductType is returned.
        /// </returns>
        public StringCollection MatchingProducts
        {
            get { return mMatchingProducts; }
        }
        #endregion

        #region eBaySDK methods
        /// <summary>
        /// Check item to add if required properties are properly set.
        /// </summary>
        /// 
        /// <exception cref="eBay.SDK.Model.MissingPropertyException">
        /// if any required properties are not set.
        /// </exception>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// if Item to add is null
        /// </exception>
        protected internal void CheckItemToAdd()
        {
            // required properties
            if (!mInitProps.ContainsKey("itemToAdd"))
            {
                throw new eBay.SDK.Model.MissingPropertyException(ToString(), "ItemToAdd");
            }
            if (itemToAdd == null)
            {
                throw new System.ArgumentNullException("ItemToAdd", "ItemToAdd may not be null.");
            }
        }

        /// <summary>
        /// This call is used to list fixed price item or auction on eBay.
        /// <para>
        ///  To list an item with picture(s):
        ///   1. Upload your picture files under the eBay server
        ///  You call UploadSiteHostesCall to retrieve an up-to-date list of hosts and then use PictureUploadPolicy to determine which host to use when calling UploadSiteCall (Uploads a picture to a specified eBay picture server).
        ///  When you switch hosts, you must also log in because a session is not shared across picture servers. We recommend you use eBayPictureService, an object that encapsulates the host checking and switching along with login to make it easier to call UploadSiteCall.
        ///   2. Prepare a AddItemCall with uploaded picture url.
        ///  You may set the <code>PictureService</code> with your custom eBayPictureService object.
        ///   3. Then use AddItemCall as the way you do without pictures.
        /// </para>
        /// </summary>
        /// <example>
        /// This code example demonstrates how to use AddItemCall:
        /// <code lang=VB>
        /// Function AddSimpleItem() As Integer
        /// 
        ///     Dim id As Int32
        ///     On Error GoTo ErrorHandler
        /// 
        ///     Dim apicall As New AddItemCall(session)
        /// 
        ///     Dim item As New Item
        ///     item.Title = "Test item"
        ///     item.Type = ListingType.LT_Chinese
        ///     item.Country = "US"
        ///     item.Currency = CurrencyCodeType.CT_USD
        ///     item.Description = "Test Description"
        ///     item.Duration = 5     ' listing duration - 5 days
        ///     item.Location = "San Jose"
        ///     item.StartPrice = 0.99
        ///     item.Quantity = 1
        /// 
        ///     item.RegionId = ebay.util.Region.GeographicRegion_US
        ///     item.SiteId = ebay.getSiteId()
        ///     apicall.ItemToAdd = item
        /// 
        ///     apicall.AddItem
        ///     id = item.ItemId
        /// 
        ///     AddSimpleItem = id
        ///     
        /// ContinueLabel:
        ///     Exit Function
        /// 
        /// ErrorHandler:
        ///     print apicall.LastRequest
        ///     print apicall.LastResponse
        ///     print "Line Number: " & Erl()
        ///     MsgBox(Err.Description) 
        ///     id = 0
        ///     Resume ContinueLabel
        /// End Function
        /// </code>
        /// </example>
        /// 
        /// <exception cref="eBay.SDK.Model.APIException">
        /// Can throw this exception because this call is done on eBay servers.
        /// </exception>
        /// <exception cref="eBay.SDK.Model.MissingPropertyException">
        /// If item to add is not properly set.
        /// </exception>
        /// 
        /// <exception cref="eBay.SDK.Model.SdkException">
        /// Can throw the exception as a result of uploading pictures to eBay servers.
        /// </exception>
        public IFees AddItem()
        {
            CheckItemToAdd();

            SiteId = itemToAdd.SiteId;
            Verb = "AddItem";

            // construct request
            XmlNode root;
            XmlDocument xml = CreateRequestXml(out root);

            InsertAddItemNodes(xml, root, itemToAdd, false, false);
            
            // CategoryMappingAllowed flag
            if (mCategoryMappingAllowed)
            {
                XmlUtil.AddChild(xml, root, "CategoryMappingAllowed", true);
            }
            ProcessItemImages(xml, root, itemToAdd.PhotoDisplayType);

            return ExecuteAddItem(xml);
        }

        /// <summary>
        /// Execute AddItem request.
        /// Can throw APIException if eBay service call fails.
        /// </summary>
        protected IFees ExecuteAddItem(XmlDocument request)
        {
            mDuplicateItemId = null;
            mListedByRequestAppId = false;
            mMatchingProducts = null;
            XmlDocument xml = null;
            try
            {
                xml = Execute(request);
            }
            catch (APIException e)
            {
                XPathNavigator navResponse = Response.CreateNavigator();
                if (e.Code == 488)
                {
                    mDuplicateItemId = XmlUtil.GetString(navResponse, "/eBay/Item/DuplicateItemId");
                    mListedByRequestAppId = XmlUtil.GetBoolean(navResponse, "/eBay/Item/ListedByRequestAppId");
                }
                XPathNodeIterator iterator = navResponse.Select("/eBay/ProductIdentifiers/ProductIdentifier");
                while (iterator.MoveNext())
                {
                    if (mMatchingProducts == null)
                    {
                        mMatchingProducts = new StringCollection();
                    }
                    mMatchingProducts.Add(iterator.Current.Value);
                }

                throw e;
            }
            return ParseAddItemResult(xml);
        }

        /// <summary>
        /// Parse submit item result in XML.
        /// </summary>
        protected IFees ParseAddItemResult(XmlDocument response)
        {
            XPathNavigator navResponse = response.CreateNavigator();

            // parse result
            XPathNodeIterator iterator = navResponse.Select("/eBay/Item");
            if (iterator.MoveNext())
            {
                itemToAdd.StartTime = XmlUtil.GetDateTime(iterator.Current, @"StartTime");
                itemToAdd.EndTime = XmlUtil.GetDateTime(iterator.Current, @"EndTime");
                itemToAdd.ItemId = XmlUtil.GetString(iterator.Current, @"Id");
            }

            IFees fee = null;
            // parse estimated fees
            iterator = navResponse.Select("/eBay/Item/Fees");
            if (iterator.MoveNext())
            {
                fee = Fees.ParseXml(iterator.Current);
                if (fee != null)
                {
                    itemToAdd.EstimatedFees = fee.ListingFee;
                    itemToAdd.EstimatedFeesCurrency = fee.CurrencyId;
                }
            }

            // check attributes
            iterator = navResponse.Select("/eBay/Item/Attributes");
            if (iterator.MoveNext())
            {
                mAttributesUpdated = true;
                itemToAdd.Attributes = eBay.SDK.Model.Attributes.Attributes.FromGetItemXml(iterator.Current);
            }
            else
            {
                mAttributesUpdated = false;
            }

            // check category id
            iterator = navResponse.Select("/eBay/Item/Category");
            if (iterator.MoveNext())
            {
                mCategoryIdUpdated = true;
                itemToAdd.CategoryId = int.Parse(iterator.Current.Value);
            }
            else
            {
                mCategoryIdUpdated = false;
            }

            // check category2 id
            iterator = navResponse.Select("/eBay/Item/Category2");
            if (iterator.MoveNext())
            {
                mCategory2IdUpdated = true;
                itemToAdd.Category2Id = int.Parse(iterator.Current.Value);
            }
            else
            {
                mCategory2IdUpdated = false;
            }

            return fee;
        }

        /// <summary>
        /// Replace existing node text, or create a new child node and set its inner text.
        /// </summary>
        private void ReplaceNodeText(XmlDocument xml, XmlNode parentNode, String nodeName, String nodeText)
        {
            XmlNode childNode = FindNode(parentNode, nodeName);
            if (childNode == null)
            {
                XmlUtil.AddChild(xml, parentNode, nodeName, nodeText);
                childNode = FindNode(parentNode, nodeName);
            }

            childNode.InnerText = nodeText;
        }
        
        private IPictureService GetDefaultPictureService()
        {
            IPictureService pictureService = mPictureServiceProvider;

            if (pictureService == null)
            {
                EBayPictureService eBayPictureService = new EBayPictureService();
                pictureService = eBayPictureService;
            }

            return pictureService;
        }

        /// <summary>
        /// Process item picture(s) to replace PictureURL and GalleryURL.
        /// </summary>
        /// <exception cref="eBay.SDK.Model.SdkException">Thrown if uploading pictures fails.</exception>
        protected void ProcessItemImages(XmlDocument xml, XmlNode reqNode, PhotoDisplayOptions option)
        {
            IStringCollection pictures = null;
            String pictureURLs = null;

            // upload pictures if specified
            if ((mPictureFiles != null) && (mPictureFiles.Count != 0))
            {
                if (mPictureFiles.Count > 12)
                {
                    throw new SdkException("Up to twelve pictures can be specified for an item.");
                }

                IPictureService pictureService = GetDefaultPictureService();

                // upload pictures
                if (pictureService is EBayPictureService)
                {
                    pictures = ((EBayPictureService)pictureService).UploadPictures(mPictureFiles, option);
                }
                else
                {
                    pictures = pictureService.UploadPictures(mPictureFiles);
                }

                // set up PictureURL and PhotoCount
                pictureURLs = pictures.ToString();
                ReplaceNodeText(xml, reqNode, "PictureURL", pictureURLs);

                ReplaceNodeText(xml, reqNode, "PhotoCount", mPictureFiles.Count.ToString());

            }

            // submit gallery picture if any
            if (mGalleryPictureFile != null && mGalleryPictureFile != "")
            {
                // submit gallery picture
                IStringCollection galleryPicture = new StringCollection();
                galleryPicture.Add(mGalleryPictureFile);

                IPictureService pictureService = GetDefaultPictureService();
                pictures = pictureService.UploadPictures(galleryPicture);

                // set up GalleryURL
                ReplaceNodeText(xml, reqNode, "GalleryURL", pictures[0]);
            }
        }

        /// <exception cref="eBay.SDK.Model.SdkException">Thrown if internal consistency is violated.</exception>
        protected void InsertAddItemNodes(XmlDocument xml, XmlNode reqNode, IItem item, bool bReviseItem, bool bRelistItem)
        {
            bool bUpdate = (bReviseItem || bRelistItem);
            int endUserCompatibilityLevel = GetEffectiveCompabilityLevel();

            if (item == null)
            {
                throw new SdkException("InsertAddItemNodes: Item object can not be null.");
            }
            if (item.Checkout == null)
            {
                throw new SdkException("InsertAddItemNodes: Item.Checkout can not be null.");
            }
            if (item.Checkout.Details == null)
            {
                throw new SdkException("InsertAddItemNodes: Item.Checkout.Details can not be null.");
            }
            if ((bUpdate == false) && (endUserCompatibilityLevel < 353))
            {
                if (item.Checkout.Details.ShippingServiceOptions != null)
                {
                    throw new SdkException("InsertAddItemNodes: Item.Checkout.Details.ShippingServiceOptions should not be set for CompatibilityLevel that is lower than 353.");
                }
            }

            AddChildHelper req = new AddChildHelper(xml, reqNode, "",
                                                    bUpdate ? item.ModifiedProperties : null);

            req.AddChild("Title", item.Title);
            req.AddChild("Type", (int)item.Type);
            req.AddChild("Country", item.Country);
            req.AddChild("Currency", (int)item.Currency);
            req.AddChild("Description", item.Description, true);
            req.AddChild("Duration", (item.Duration == -1) ? "GTC" : item.Duration.ToString());

            req.AddChild("Location", item.Location);
            if (bUpdate || (item.Zip != string.Empty))
            {
                req.AddChild("Zip", item.Zip);
            }
            if (bUpdate || item.IncludeInProximitySearch)
            {
                req.AddChild("IncludeInProximitySearch", item.IncludeInProximitySearch);
            }
            if (bUpdate || item.NowAndNew)
            {
                req.AddChild("NowAndNew", item.NowAndNew);
            }
            // if MinimumToBid has a value but StartPrice has not been set to a value
            // we use MinimumToBid as StartPrice
            if (item.StartPrice == 0 && item.MinimumToBid != 0)
            {
                item.StartPrice = item.MinimumToBid;
            }
            req.AddChild("MinimumBid", item.StartPrice, "StartPrice");
            req.AddChild("Quantity", item.Quantity);
            if (bReviseItem || (item.LotSize > 0))
                req.AddChild("LotSize", item.LotSize);
            req.AddChild("Region", item.RegionId, "RegionId");

            if (!item.Uuid.Empty)
            {
                req.AddChild("UUID", item.Uuid.ToString().Replace("-", ""), "Uuid");
            }

            // relist/revise blocks
            if ((!bUpdate) && ("" != item.ApplicationData))
            {
                req.AddChild("ApplicationData", item.ApplicationData);
            }
            if ((bUpdate) && (item.ModifiedProperties.Contains("BuyItNowPrice")) &&
                (item.BuyItNowPrice == 0))
            {
                // Remove BIN if zeroed.
                XmlNode node = XmlUtil.AddChild(xml, reqNode, "BuyItNowPrice");
                XmlUtil.AddAttributeNode(xml, node, "action", "remove");

            }
            else if (bUpdate || (item.BuyItNowPrice > 0))
            {
                req.AddChild("BuyItNowPrice", item.BuyItNowPrice);
            }
            req.AddChild("Category", item.CategoryId, "CategoryId");
            if (bUpdate || item.Category2Id > 0)
            {
                req.AddChild("Category2", item.Category2Id, "Category2Id");
            }
            if (bUpdate || item.StoreCategory != 0)
            {
                req.AddChild("StoreCategory", item.StoreCategory, "StoreCategory");

            }
            if (bUpdate || item.Counter != HitCounterEnum.None)
            {
                req.AddChild("Counter", (int)item.Counter);
            }
            if (bUpdate || (item.GiftOptions.GiftIcon != 0))
            {
                req.AddChild("GiftIcon", item.GiftOptions.GiftIcon);
            }
            if (bUpdate || item.GiftOptions.GiftExpressShipping)
            {
                req.AddChild("GiftExpressShipping", item.GiftOptions.GiftExpressShipping);
            }
            if (bUpdate || item.GiftOptions.GiftShipToRecipient)
            {
                req.AddChild("GiftShipToRecipient", item.GiftOptions.GiftShipToRecipient);
            }
            if (bUpdate || item.GiftOptions.GiftWrap)
            {
                req.AddChild("GiftWrap", item.GiftOptions.GiftWrap);
            }
            if (bUpdate || "" != item.PhotoUrl)
            {
                req.AddChild("PictureURL", item.PhotoUrl, "PhotoUrl");
                req.AddChild("PhotoCount", item.PhotoCount);
            }
            if (bUpdate || "" != item.GalleryUrl)
            {
                req.AddChild("GalleryURL", item.GalleryUrl);
            }
            if (bUpdate || item.PhotoDisplayType != PhotoDisplayOptions.None)
            {
                req.AddChild("PhotoDisplayType", (int)item.PhotoDisplayType);
            }
            if (bUpdate || item.PrivateAuction)
            {
                req.AddChild("Private", item.PrivateAuction, "PrivateAuction");
            }
            if ((bUpdate) && (item.ModifiedProperties.Contains("ReservePrice")) &&
                (item.ReservePrice == 0))
            {
                req.AddChild("RemoveReservePrice", true);
            }
            else if ((bUpdate) || (item.ReservePrice > 0))
            {
                req.AddChild("ReservePrice", item.ReservePrice);
            }
            if ((item.ShipToLocations != null) && (item.ShipToLocations.Count > 0))
            {
                XmlNode listNode = XmlUtil.AddChild(xml, reqNode, "ShipToLocations");
                foreach (String location in item.ShipToLocations)
                {
                    XmlUtil.AddChild(xml, listNode, "ShipToLocation", location);
                }
            }

            // hard to handle blocks
            if (item.ShippingOptions != null)
            {
                AddChildHelper ul = new AddChildHelper(xml, reqNode, "",
                                                        bUpdate ? item.ShippingOptions.ModifiedProperties : null);

                ul.AddChild("ShippingOption", eBay.SDK.Model.Item.Item.GetShippingRangeString(item.ShippingOptions.ShippingRange), "ShippingRange");
                if (bUpdate || ShippingRangeEnum.SiteAndRegions == item.ShippingOptions.ShippingRange)
                {
                    ShippingRegionsSerializer shippingRegionsSerializer = new ShippingRegionsSerializer(
                        item.ShippingOptions.ShippingRegions
                        );

                    shippingRegionsSerializer.ModifiedOnly = bUpdate;
                    shippingRegionsSerializer.ToXmlAddItem(xml, reqNode);

                }
                // Note that eBay gets confused if you set the >= 353 values with compat level 317 or earlier.

                if (endUserCompatibilityLevel < 353)
                {
                    ul.AddChild("SellerPays", item.ShippingOptions.WhoPaysShipping == WhoPayShippingEnum.SellerPays, "WhoPaysShipping");

                }
                if (bUpdate || endUserCompatibilityLevel >= 353 ||
                    ((endUserCompatibilityLevel < 353) && (item.ShippingOptions.WhoPaysShipping == WhoPayShippingEnum.SellerPays)))
                {
                    if (bUpdate == false ||
                        item.Checkout.Details.ModifiedProperties.Contains("Specified"))
                    {
                        XmlUtil.AddChild(
                            xml, reqNode,
                            "CheckoutDetailsSpecified", item.Checkout.Details.Specified);
                    }

                    if (item.Checkout.Details != null &&
                        item.Checkout.Details.Specified)
                    {
                        if (item.Checkout.Details.Specified)
                        {
                            XmlUtil.AddChild(xml, reqNode, "Version", "2");
                        }

                        CheckoutDetailsData.ToAddItemXml(
                            item.SiteId, xml, reqNode, item.Checkout.Details, bUpdate, endUserCompatibilityLevel);

                    }
                }
            }

            if (item.SiteId == SiteIdEnum.eBayMotors)
            {
                InsertAddItemNodesForMotors(xml, reqNode, item, bReviseItem, bRelistItem);
            }

            if (item.ListingFeatures != null)
            {
                ListingFeaturesSerializer listingFeaturesSerializer =
                    new ListingFeaturesSerializer(item.ListingFeatures);

                listingFeaturesSerializer.ModifiedOnly = bUpdate;
                listingFeaturesSerializer.ToXmlAddItem(xml, reqNode);
            }
            if (item.PaymentTerms != null)
            {
                PaymentTermsSerializer paymentTermsSerializer = new PaymentTermsSerializer(item.PaymentTerms);
                paymentTermsSerializer.ModifiedOnly = bUpdate;
                paymentTermsSerializer.ToXmlAddItem(xml, reqNode);


                if ((item.PaymentTerms.ModifiedProperties.Contains("FinanceOfferId"))
                    && (item.PaymentTerms.FinanceOfferId != -1))
                {
                    XmlUtil.AddChild(xml, reqNode, "FinanceOfferId", item.PaymentTerms.FinanceOfferId);
                }

                if ((item.PaymentTerms.ModifiedProperties.Contains("PayPalEmailAddress"))
                    && item.PaymentTerms.PayPalEmailAddress != null
                    && item.PaymentTerms.PayPalEmailAddress != "")
                {
                    XmlUtil.AddChild(xml, reqNode, "PayPalEmailAddress", item.PaymentTerms.PayPalEmailAddress);
                }
            }

            if (item.Attributes != null)
            {
                eBay.SDK.Model.Attributes.Attributes itemAttributes = (eBay.SDK.Model.Attributes.Attributes)item.Attributes;
                itemAttributes.ToAddItemXml(xml, reqNode, bUpdate);
            }

            if (item.ModifiedProperties.Contains("ProductInfo") && SDKUtil.IsCatalogItem(item))
            {

                XmlNode node = XmlUtil.AddChild(xml, reqNode, "ProductInfo");
                reqNode.AppendChild(node);

                XmlUtil.AddAttributeNode(xml, node, "id", item.ProductInfo.ProductId);

                AddChildHelper ul2 = new AddChildHelper(xml, node, "", item.ProductInfo.ModifiedProperties);
                ul2.AddChild("IncludeStockPhotoURL", item.ProductInfo.IncludeStockPhotoURL);
                ul2.AddChild("IncludePrefilledItemInformation", item.ProductInfo.IncludePrefilledItemInformation);
                ul2.AddChild("UseStockPhotoURLAsGallery", item.ProductInfo.UseStockPhotoURLAsGallery);
            }

            if ((bUpdate) || (item.VATPercent > 0))
            {
                req.AddChild("VATPercent", item.VATPercent);
            }
            if ((bUpdate) || (item.RestrictedToBusiness))
            {
                req.AddChild("RestrictedToBusiness", item.RestrictedToBusiness);
                if (item.RestrictedToBusiness)
                {
                    req.AddChild("BusinessSeller", true);
                }
            }
            if ((bUpdate) || (item.ScheduleTime.Year > 2002))
            {
                req.AddChild("ScheduleTime", item.ScheduleTime);
            }

            if (bUpdate && item.ModifiedProperties.Contains("SubTitle") && item.SubTitle == null)
            {
                // Explicitly remove the SubTitle.

                XmlNode node = XmlUtil.AddChild(xml, reqNode, "SubtitleText");
                XmlUtil.AddAttributeNode(xml, node, "action", "remove");
            }
            else if (bUpdate || (item.SubTitle != null && item.SubTitle.Length != 0))
            {
                req.AddChild("SubtitleText", item.SubTitle, "SubTitle");
            }

            if (item.ListingDesigner != null)
            {
                IListingDesigner ld = item.ListingDesigner;
                AddChildHelper ul2 = new AddChildHelper(xml, reqNode, "", ld.ModifiedProperties);
                if ((bUpdate) || (item.ListingDesigner.LayoutId != 0))
                {
                    ul2.AddChild("LayoutId", ld.LayoutId);
                }
                if ((bUpdate) || (item.ListingDesigner.ThemeId != 0))
                {
                    ul2.AddChild("ThemeId", ld.ThemeId);
                }
            }

            if (item.ExternalProductIdentifier != null)
            {
                XmlNode externalProductNode
                    = XmlUtil.AddChild(xml, reqNode, "ExternalProductIdentifier");

                XmlUtil.AddAttributeNode(xml, externalProductNode, "id", item.ExternalProductIdentifier.Identifier);
                XmlUtil.AddAttributeNode(xml, externalProductNode, "type", item.ExternalProductIdentifier.Type.ToString());
                XmlUtil.AddAttributeNode(xml, externalProductNode, "returnSearchResultWithError", (item.ExternalProductIdentifier.ReturnSearchResultWithError) ? ("1") : ("0"));
            }
        }

        protected void InsertAddItemNodesForMotors(XmlDocument xml, XmlNode reqNode,
                                                   IItem item, bool bReviseItem, bool bRelistItem)
        {
            if (item.Checkout.Details.SalesTaxState != "")
            {
                bool bUpdate = (bReviseItem || bRelistItem);
                AddChildHelper ul = new AddChildHelper(xml, reqNode, "",
                                                        bUpdate ? item.ModifiedProperties : null);

                ul.AddChild("SalesTaxState", item.Checkout.Details.SalesTaxState);
                ul.AddChild("SalesTaxPercent", item.Checkout.Details.SalesTaxPercent);
            }
        }

        #endregion
    }
}
