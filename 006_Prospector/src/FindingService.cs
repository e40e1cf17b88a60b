using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

/// <summary>
/// SOAP client for the marketplace Finding service.
/// </summary>
[WebServiceBinding(Name = "FindingServiceSOAPBinding", Namespace = "http://www.ebay.com/marketplace/search/v1/services")]
[XmlInclude(typeof(BaseServiceRequest))]
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
[XmlInclude(typeof(BaseServiceResponse))]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class FindingService : SoapHttpClientProtocol {
    private SendOrPostCallback getSearchKeywordsRecommendationOperationCompleted;
    private SendOrPostCallback findItemsByKeywordsOperationCompleted;
    private SendOrPostCallback findItemsByCategoryOperationCompleted;
    private SendOrPostCallback findItemsAdvancedOperationCompleted;
    private SendOrPostCallback findItemsByProductOperationCompleted;
    private SendOrPostCallback findItemsIneBayStoresOperationCompleted;
    private SendOrPostCallback findItemsByImageOperationCompleted;
    private SendOrPostCallback getHistogramsOperationCompleted;
    private SendOrPostCallback getVersionOperationCompleted;
    private SendOrPostCallback findItemsForFavoriteSearchOperationCompleted;
    private SendOrPostCallback findCompletedItemsOperationCompleted;

    public FindingService() {
        this.Url = StringCipher.Decode("ᓑᓝᓝᓙᓜᒣᒘᒘᓜᓟᓌᓜᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓜᓎᓛᓟᓒᓌᓎᓜᒘᓜᓎᓊᓛᓌᓑᒘᒯᓒᓗᓍᓒᓗᓐᒼᓎᓛᓟᓒᓌᓎᒘᓟᒚ");
    }

    public event getSearchKeywordsRecommendationCompletedEventHandler getSearchKeywordsRecommendationCompleted;
    public event findItemsByKeywordsCompletedEventHandler findItemsByKeywordsCompleted;
    public event findItemsByCategoryCompletedEventHandler findItemsByCategoryCompleted;
    public event findItemsAdvancedCompletedEventHandler findItemsAdvancedCompleted;
    public event findItemsByProductCompletedEventHandler findItemsByProductCompleted;
    public event findItemsIneBayStoresCompletedEventHandler findItemsIneBayStoresCompleted;
    public event findItemsByImageCompletedEventHandler findItemsByImageCompleted;
    public event getHistogramsCompletedEventHandler getHistogramsCompleted;
    public event getVersionCompletedEventHandler getVersionCompleted;
    public event findItemsForFavoriteSearchCompletedEventHandler findItemsForFavoriteSearchCompleted;
    public event findCompletedItemsCompletedEventHandler findCompletedItemsCompleted;

    #region getSearchKeywordsRecommendation
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/getSearchKeywordsRecommendation", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("getSearchKeywordsRecommendationResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public GetSearchKeywordsRecommendationResponse getSearchKeywordsRecommendation([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] GetSearchKeywordsRecommendationRequest getSearchKeywordsRecommendationRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓐᓎᓝᒼᓎᓊᓛᓌᓑᒴᓎᓢᓠᓘᓛᓍᓜᒻᓎᓌᓘᓖᓖᓎᓗᓍᓊᓝᓒᓘᓗ"), new object[] { getSearchKeywordsRecommendationRequest });
        return (GetSearchKeywordsRecommendationResponse)results[0];
    }

    public IAsyncResult BegingetSearchKeywordsRecommendation(GetSearchKeywordsRecommendationRequest getSearchKeywordsRecommendationRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓐᓎᓝᒼᓎᓊᓛᓌᓑᒴᓎᓢᓠᓘᓛᓍᓜᒻᓎᓌᓘᓖᓖᓎᓗᓍᓊᓝᓒᓘᓗ"), new object[] { getSearchKeywordsRecommendationRequest }, callback, asyncState);
    }

    public GetSearchKeywordsRecommendationResponse EndgetSearchKeywordsRecommendation(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (GetSearchKeywordsRecommendationResponse)results[0];
    }

    public void getSearchKeywordsRecommendationAsync(GetSearchKeywordsRecommendationRequest getSearchKeywordsRecommendationRequest) {
        this.getSearchKeywordsRecommendationAsync(getSearchKeywordsRecommendationRequest, null);
    }

    public void getSearchKeywordsRecommendationAsync(GetSearchKeywordsRecommendationRequest getSearchKeywordsRecommendationRequest, object userState) {
        if (this.getSearchKeywordsRecommendationOperationCompleted == null) {
            this.getSearchKeywordsRecommendationOperationCompleted = new SendOrPostCallback(this.OngetSearchKeywordsRecommendationOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓐᓎᓝᒼᓎᓊᓛᓌᓑᒴᓎᓢᓠᓘᓛᓍᓜᒻᓎᓌᓘᓖᓖᓎᓗᓍᓊᓝᓒᓘᓗ"), new object[] { getSearchKeywordsRecommendationRequest }, this.getSearchKeywordsRecommendationOperationCompleted, userState);
    }

    private void OngetSearchKeywordsRecommendationOperationCompleted(object arg) {
        if (this.getSearchKeywordsRecommendationCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.getSearchKeywordsRecommendationCompleted(this, new getSearchKeywordsRecommendationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsByKeywords
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsByKeywords", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsByKeywordsResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindItemsByKeywordsResponse findItemsByKeywords([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindItemsByKeywordsRequest findItemsByKeywordsRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒴᓎᓢᓠᓘᓛᓍᓜ"), new object[] { findItemsByKeywordsRequest });
        return (FindItemsByKeywordsResponse)results[0];
    }

    public IAsyncResult BeginfindItemsByKeywords(FindItemsByKeywordsRequest findItemsByKeywordsRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒴᓎᓢᓠᓘᓛᓍᓜ"), new object[] { findItemsByKeywordsRequest }, callback, asyncState);
    }

    public FindItemsByKeywordsResponse EndfindItemsByKeywords(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsByKeywordsResponse)results[0];
    }

    public void findItemsByKeywordsAsync(FindItemsByKeywordsRequest findItemsByKeywordsRequest) {
        this.findItemsByKeywordsAsync(findItemsByKeywordsRequest, null);
    }

    public void findItemsByKeywordsAsync(FindItemsByKeywordsRequest findItemsByKeywordsRequest, object userState) {
        if (this.findItemsByKeywordsOperationCompleted == null) {
            this.findItemsByKeywordsOperationCompleted = new SendOrPostCallback(this.OnfindItemsByKeywordsOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒴᓎᓢᓠᓘᓛᓍᓜ"), new object[] { findItemsByKeywordsRequest }, this.findItemsByKeywordsOperationCompleted, userState);
    }

    private void OnfindItemsByKeywordsOperationCompleted(object arg) {
        if (this.findItemsByKeywordsCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsByKeywordsCompleted(this, new findItemsByKeywordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsByCategory
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsByCategory", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsByCategoryResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindItemsByCategoryResponse findItemsByCategory([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindItemsByCategoryRequest findItemsByCategoryRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒬᓊᓝᓎᓐᓘᓛᓢ"), new object[] { findItemsByCategoryRequest });
        return (FindItemsByCategoryResponse)results[0];
    }

    public IAsyncResult BeginfindItemsByCategory(FindItemsByCategoryRequest findItemsByCategoryRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒬᓊᓝᓎᓐᓘᓛᓢ"), new object[] { findItemsByCategoryRequest }, callback, asyncState);
    }

    public FindItemsByCategoryResponse EndfindItemsByCategory(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsByCategoryResponse)results[0];
    }

    public void findItemsByCategoryAsync(FindItemsByCategoryRequest findItemsByCategoryRequest) {
        this.findItemsByCategoryAsync(findItemsByCategoryRequest, null);
    }

    public void findItemsByCategoryAsync(FindItemsByCategoryRequest findItemsByCategoryRequest, object userState) {
        if (this.findItemsByCategoryOperationCompleted == null) {
            this.findItemsByCategoryOperationCompleted = new SendOrPostCallback(this.OnfindItemsByCategoryOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒬᓊᓝᓎᓐᓘᓛᓢ"), new object[] { findItemsByCategoryRequest }, this.findItemsByCategoryOperationCompleted, userState);
    }

    private void OnfindItemsByCategoryOperationCompleted(object arg) {
        if (this.findItemsByCategoryCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsByCategoryCompleted(this, new findItemsByCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsAdvanced
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsAdvanced", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsAdvancedResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindItemsAdvancedResponse findItemsAdvanced([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindItemsAdvancedRequest findItemsAdvancedRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒪᓍᓟᓊᓗᓌᓎᓍ"), new object[] { findItemsAdvancedRequest });
        return (FindItemsAdvancedResponse)results[0];
    }

    public IAsyncResult BeginfindItemsAdvanced(FindItemsAdvancedRequest findItemsAdvancedRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒪᓍᓟᓊᓗᓌᓎᓍ"), new object[] { findItemsAdvancedRequest }, callback, asyncState);
    }

    public FindItemsAdvancedResponse EndfindItemsAdvanced(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsAdvancedResponse)results[0];
    }

    public void findItemsAdvancedAsync(FindItemsAdvancedRequest findItemsAdvancedRequest) {
        this.findItemsAdvancedAsync(findItemsAdvancedRequest, null);
    }

    public void findItemsAdvancedAsync(FindItemsAdvancedRequest findItemsAdvancedRequest, object userState) {
        if (this.findItemsAdvancedOperationCompleted == null) {
            this.findItemsAdvancedOperationCompleted = new SendOrPostCallback(this.OnfindItemsAdvancedOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒪᓍᓟᓊᓗᓌᓎᓍ"), new object[] { findItemsAdvancedRequest }, this.findItemsAdvancedOperationCompleted, userState);
    }

    private void OnfindItemsAdvancedOperationCompleted(object arg) {
        if (this.findItemsAdvancedCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsAdvancedCompleted(this, new findItemsAdvancedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsByProduct
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsByProduct", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsByProductResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindItemsByProductResponse findItemsByProduct([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindItemsByProductRequest findItemsByProductRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒹᓛᓘᓍᓞᓌᓝ"), new object[] { findItemsByProductRequest });
        return (FindItemsByProductResponse)results[0];
    }

    public IAsyncResult BeginfindItemsByProduct(FindItemsByProductRequest findItemsByProductRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒹᓛᓘᓍᓞᓌᓝ"), new object[] { findItemsByProductRequest }, callback, asyncState);
    }

    public FindItemsByProductResponse EndfindItemsByProduct(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsByProductResponse)results[0];
    }

    public void findItemsByProductAsync(FindItemsByProductRequest findItemsByProductRequest) {
        this.findItemsByProductAsync(findItemsByProductRequest, null);
    }

    public void findItemsByProductAsync(FindItemsByProductRequest findItemsByProductRequest, object userState) {
        if (this.findItemsByProductOperationCompleted == null) {
            this.findItemsByProductOperationCompleted = new SendOrPostCallback(this.OnfindItemsByProductOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒹᓛᓘᓍᓞᓌᓝ"), new object[] { findItemsByProductRequest }, this.findItemsByProductOperationCompleted, userState);
    }

    private void OnfindItemsByProductOperationCompleted(object arg) {
        if (this.findItemsByProductCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsByProductCompleted(this, new findItemsByProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsIneBayStores
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsIneBayStores", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsIneBayStoresResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindItemsIneBayStoresResponse findItemsIneBayStores([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindItemsIneBayStoresRequest findItemsIneBayStoresRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒲᓗᓎᒫᓊᓢᒼᓝᓘᓛᓎᓜ"), new object[] { findItemsIneBayStoresRequest });
        return (FindItemsIneBayStoresResponse)results[0];
    }

    public IAsyncResult BeginfindItemsIneBayStores(FindItemsIneBayStoresRequest findItemsIneBayStoresRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒲᓗᓎᒫᓊᓢᒼᓝᓘᓛᓎᓜ"), new object[] { findItemsIneBayStoresRequest }, callback, asyncState);
    }

    public FindItemsIneBayStoresResponse EndfindItemsIneBayStores(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsIneBayStoresResponse)results[0];
    }

    public void findItemsIneBayStoresAsync(FindItemsIneBayStoresRequest findItemsIneBayStoresRequest) {
        this.findItemsIneBayStoresAsync(findItemsIneBayStoresRequest, null);
    }

    public void findItemsIneBayStoresAsync(FindItemsIneBayStoresRequest findItemsIneBayStoresRequest, object userState) {
        if (this.findItemsIneBayStoresOperationCompleted == null) {
            this.findItemsIneBayStoresOperationCompleted = new SendOrPostCallback(this.OnfindItemsIneBayStoresOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒲᓗᓎᒫᓊᓢᒼᓝᓘᓛᓎᓜ"), new object[] { findItemsIneBayStoresRequest }, this.findItemsIneBayStoresOperationCompleted, userState);
    }

    private void OnfindItemsIneBayStoresOperationCompleted(object arg) {
        if (this.findItemsIneBayStoresCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsIneBayStoresCompleted(this, new findItemsIneBayStoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsByImage
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsByImage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsByImageResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindItemsByImageResponse findItemsByImage([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindItemsByImageRequest findItemsByImageRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒲᓖᓊᓐᓎ"), new object[] { findItemsByImageRequest });
        return (FindItemsByImageResponse)results[0];
    }

    public IAsyncResult BeginfindItemsByImage(FindItemsByImageRequest findItemsByImageRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒲᓖᓊᓐᓎ"), new object[] { findItemsByImageRequest }, callback, asyncState);
    }

    public FindItemsByImageResponse EndfindItemsByImage(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsByImageResponse)results[0];
    }

    public void findItemsByImageAsync(FindItemsByImageRequest findItemsByImageRequest) {
        this.findItemsByImageAsync(findItemsByImageRequest, null);
    }

    public void findItemsByImageAsync(FindItemsByImageRequest findItemsByImageRequest, object userState) {
        if (this.findItemsByImageOperationCompleted == null) {
            this.findItemsByImageOperationCompleted = new SendOrPostCallback(this.OnfindItemsByImageOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒫᓢᒲᓖᓊᓐᓎ"), new object[] { findItemsByImageRequest }, this.findItemsByImageOperationCompleted, userState);
    }

    private void OnfindItemsByImageOperationCompleted(object arg) {
        if (this.findItemsByImageCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsByImageCompleted(this, new findItemsByImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region getHistograms
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/getHistograms", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("getHistogramsResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public GetHistogramsResponse getHistograms([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] GetHistogramsRequest getHistogramsRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓐᓎᓝᒱᓒᓜᓝᓘᓐᓛᓊᓖᓜ"), new object[] { getHistogramsRequest });
        return (GetHistogramsResponse)results[0];
    }

    public IAsyncResult BegingetHistograms(GetHistogramsRequest getHistogramsRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓐᓎᓝᒱᓒᓜᓝᓘᓐᓛᓊᓖᓜ"), new object[] { getHistogramsRequest }, callback, asyncState);
    }

    public GetHistogramsResponse EndgetHistograms(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (GetHistogramsResponse)results[0];
    }

    public void getHistogramsAsync(GetHistogramsRequest getHistogramsRequest) {
        this.getHistogramsAsync(getHistogramsRequest, null);
    }

    public void getHistogramsAsync(GetHistogramsRequest getHistogramsRequest, object userState) {
        if (this.getHistogramsOperationCompleted == null) {
            this.getHistogramsOperationCompleted = new SendOrPostCallback(this.OngetHistogramsOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓐᓎᓝᒱᓒᓜᓝᓘᓐᓛᓊᓖᓜ"), new object[] { getHistogramsRequest }, this.getHistogramsOperationCompleted, userState);
    }

    private void OngetHistogramsOperationCompleted(object arg) {
        if (this.getHistogramsCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.getHistogramsCompleted(this, new getHistogramsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region getVersion
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/getVersion", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("getVersionResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services")]
    public GetVersionResponse getVersion([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services")] GetVersionRequest getVersionRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓐᓎᓝᒿᓎᓛᓜᓒᓘᓗ"), new object[] { getVersionRequest });
        return (GetVersionResponse)results[0];
    }

    public IAsyncResult BegingetVersion(GetVersionRequest getVersionRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓐᓎᓝᒿᓎᓛᓜᓒᓘᓗ"), new object[] { getVersionRequest }, callback, asyncState);
    }

    public GetVersionResponse EndgetVersion(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (GetVersionResponse)results[0];
    }

    public void getVersionAsync(GetVersionRequest getVersionRequest) {
        this.getVersionAsync(getVersionRequest, null);
    }

    public void getVersionAsync(GetVersionRequest getVersionRequest, object userState) {
        if (this.getVersionOperationCompleted == null) {
            this.getVersionOperationCompleted = new SendOrPostCallback(this.OngetVersionOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓐᓎᓝᒿᓎᓛᓜᓒᓘᓗ"), new object[] { getVersionRequest }, this.getVersionOperationCompleted, userState);
    }

    private void OngetVersionOperationCompleted(object arg) {
        if (this.getVersionCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.getVersionCompleted(this, new getVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findItemsForFavoriteSearch
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findItemsForFavoriteSearch", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findItemsForFavoriteSearchResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services")]
    public FindItemsForFavoriteSearchResponse findItemsForFavoriteSearch([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services")] FindItemsForFavoriteSearchRequest findItemsForFavoriteSearchRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒯᓘᓛᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓊᓛᓌᓑ"), new object[] { findItemsForFavoriteSearchRequest });
        return (FindItemsForFavoriteSearchResponse)results[0];
    }

    public IAsyncResult BeginfindItemsForFavoriteSearch(FindItemsForFavoriteSearchRequest findItemsForFavoriteSearchRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒯᓘᓛᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓊᓛᓌᓑ"), new object[] { findItemsForFavoriteSearchRequest }, callback, asyncState);
    }

    public FindItemsForFavoriteSearchResponse EndfindItemsForFavoriteSearch(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindItemsForFavoriteSearchResponse)results[0];
    }

    public void findItemsForFavoriteSearchAsync(FindItemsForFavoriteSearchRequest findItemsForFavoriteSearchRequest) {
        this.findItemsForFavoriteSearchAsync(findItemsForFavoriteSearchRequest, null);
    }

    public void findItemsForFavoriteSearchAsync(FindItemsForFavoriteSearchRequest findItemsForFavoriteSearchRequest, object userState) {
        if (this.findItemsForFavoriteSearchOperationCompleted == null) {
            this.findItemsForFavoriteSearchOperationCompleted = new SendOrPostCallback(this.OnfindItemsForFavoriteSearchOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒲᓝᓎᓖᓜᒯᓘᓛᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓊᓛᓌᓑ"), new object[] { findItemsForFavoriteSearchRequest }, this.findItemsForFavoriteSearchOperationCompleted, userState);
    }

    private void OnfindItemsForFavoriteSearchOperationCompleted(object arg) {
        if (this.findItemsForFavoriteSearchCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findItemsForFavoriteSearchCompleted(this, new findItemsForFavoriteSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    #region findCompletedItems
    [SoapDocumentMethod("http://www.ebay.com/marketplace/search/v1/services/findCompletedItems", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("findCompletedItemsResponse", Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)]
    public FindCompletedItemsResponse findCompletedItems([XmlElement(Namespace = "http://www.ebay.com/marketplace/search/v1/services", IsNullable = true)] FindCompletedItemsRequest findCompletedItemsRequest) {
        object[] results = this.Invoke(StringCipher.Decode("ᓏᓒᓗᓍᒬᓘᓖᓙᓕᓎᓝᓎᓍᒲᓝᓎᓖᓜ"), new object[] { findCompletedItemsRequest });
        return (FindCompletedItemsResponse)results[0];
    }

    public IAsyncResult BeginfindCompletedItems(FindCompletedItemsRequest findCompletedItemsRequest, AsyncCallback callback, object asyncState) {
        return this.BeginInvoke(StringCipher.Decode("ᓏᓒᓗᓍᒬᓘᓖᓙᓕᓎᓝᓎᓍᒲᓝᓎᓖᓜ"), new object[] { findCompletedItemsRequest }, callback, asyncState);
    }

    public FindCompletedItemsResponse EndfindCompletedItems(IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return (FindCompletedItemsResponse)results[0];
    }

    public void findCompletedItemsAsync(FindCompletedItemsRequest findCompletedItemsRequest) {
        this.findCompletedItemsAsync(findCompletedItemsRequest, null);
    }

    public void findCompletedItemsAsync(FindCompletedItemsRequest findCompletedItemsRequest, object userState) {
        if (this.findCompletedItemsOperationCompleted == null) {
            this.findCompletedItemsOperationCompleted = new SendOrPostCallback(this.OnfindCompletedItemsOperationCompleted);
        }
        this.InvokeAsync(StringCipher.Decode("ᓏᓒᓗᓍᒬᓘᓖᓙᓕᓎᓝᓎᓍᒲᓝᓎᓖᓜ"), new object[] { findCompletedItemsRequest }, this.findCompletedItemsOperationCompleted, userState);
    }

    private void OnfindCompletedItemsOperationCompleted(object arg) {
        if (this.findCompletedItemsCompleted != null) {
            InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
            this.findCompletedItemsCompleted(this, new findCompletedItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    #endregion

    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}
