/*
 * Wraps eBay Trading SDK calls (bidders, bidder lists, categories, listings, bids, tokens, items,
 * feedback, My eBay favourites) and a cookie-based sign-in behind static methods. Each SDK-backed
 * method builds a call object from AmountConverter.ApiContext(), sets Site from the shared
 * settings, runs the call and then passes it to AmountConverter.CheckResult. A failed check or a
 * caught exception becomes null or false, and most exceptions are reported through
 * AmountConverter.CallErrorHandler. SetSession must run before any other method, because nearly
 * every one reads settings.Site. GetItemsParallel and UpdateItemsParallel queue one TaskRunner
 * task per item and block until the tasks finish.
 */
using StringCollection = System.Collections.Specialized.StringCollection;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using ZalvoTra;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;

internal class EbayService
{
    /// <summary>
    /// Outcomes of SignIn: failed when the first page request fails or anything throws, success
    /// only when the pattern still matches after the form post, and needs_unlock for every other
    /// path.
    /// </summary>
    public enum SignInResult { failed, success, needs_unlock };

    /// <summary>
    /// Outcomes of FetchToken: siteApi when the token was fetched, offlineBrowseLocked for
    /// network-level failures (name resolution, connect, send, timeout), and serviceDown for any
    /// other exception.
    /// </summary>
    public enum TokenResult { offlineBrowseLocked, serviceDown, siteApi };

    /// <summary>
    /// Shared by every call in the process; it stays null until SetSession runs, and a null value
    /// makes each settings.Site access throw.
    /// </summary>
    private static ProspectorSettings settings;

    /// <summary>
    /// The private constructor blocks instantiation, so the class is used only through its static
    /// members.
    /// </summary>
    private EbayService()
    {
    }

    /// <summary>
    /// Replaces the settings for all later calls, including calls made by tasks that
    /// GetItemsParallel or UpdateItemsParallel have already started.
    /// </summary>
    public static void SetSession(ProspectorSettings session)
    {
        settings = session;
    }

    #region GetAllBidders
    /// <summary>
    /// Returns each bidder's user ID once, in first-seen order: bids from A, B, A give [A, B].
    /// Returns null when the result check fails or an exception is caught.
    /// </summary>
    public static StringCollection GetBidderIds(string itemId)
    {
        try
        {
            GetAllBiddersCall getAllBiddersCall = new GetAllBiddersCall(AmountConverter.ApiContext());
            getAllBiddersCall.Site = settings.Site;

            OfferTypeCollection bidders = getAllBiddersCall.GetAllBidders(itemId, GetAllBiddersModeCodeType.ViewAll);
            // The check runs after the call returns, so a response the SDK did not throw on can
            // still be rejected here.
            if (!AmountConverter.CheckResult("GetAllBidders", getAllBiddersCall))
            {
                return null;
            }

            StringCollection buyerIds = new StringCollection();
            foreach (OfferType bidder in bidders)
            {
                string buyerId = bidder.User.UserID;
                // StringCollection.Contains is a linear scan, so the de-duplication costs time
                // quadratic in the number of bids.
                if (!buyerIds.Contains(buyerId))
                {
                    buyerIds.Add(buyerId);
                }
            }
            return buyerIds;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler("GetAllBidders", exception);
            return null;
        }
    }
    #endregion
    #region GetBidderList
    /// <summary>
    /// Returns the buyer's items within a 30-day window, or null on failure. It resets the GetItem
    /// error flag first, so an error reported earlier does not suppress reporting during this call.
    /// </summary>
    public static  ItemTypeCollection GetBidderItems(string buyerId, bool bWonItemsOnly)
    {
        AmountConverter.ResetGetItemErrorReported();
        try
        {
            GetBidderListCall getBidderListCall = new GetBidderListCall(AmountConverter.ApiContext());
            getBidderListCall.Site = settings.Site;

            // DateTime.Now is local time, so both window bounds are local rather than UTC.
            DateTime currentTime = DateTime.Now;
            TimeSpan timeSpan = TimeSpan.FromDays(30);   
            
            // we can only look back/forward 30 days from current time
            DateTime lookBackTime = bWonItemsOnly ? currentTime - timeSpan : currentTime;
            DateTime lookAheadTime = currentTime + timeSpan;
            // The first argument is the inverse of bWonItemsOnly: true when all items are wanted,
            // false when only won items are.
            ItemTypeCollection items = getBidderListCall.GetBidderList(!bWonItemsOnly, lookBackTime, lookAheadTime, buyerId, GranularityLevelCodeType.Medium);
            return AmountConverter.CheckResult("GetBidderList", getBidderListCall) ? items : null;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler("GetBidderList", exception);
            return null;
        }
    }
    #endregion
    #region GetCategories
    /// <summary>
    /// The site parameter only selects CategorySiteID; the call's own Site still comes from
    /// settings, so the two can differ.
    /// </summary>
    public static CategoryTypeCollection GetCategories(SiteCodeType site, int levelLimit)
    {
        try
        {
            GetCategoriesCall getCategoriesCall = new GetCategoriesCall(AmountConverter.ApiContext());
            getCategoriesCall.Site = settings.Site;
            getCategoriesCall.CategorySiteID = EbayService.GetCategorySiteID(site).ToString();
            getCategoriesCall.DetailLevelList.Add(DetailLevelCodeType.ReturnAll);
            getCategoriesCall.LevelLimit = levelLimit;
            // ViewAllNodes together with ReturnAll asks for every node down to levelLimit, not
            // only the leaf categories.
            getCategoriesCall.ViewAllNodes = true;

            CategoryTypeCollection categories = getCategoriesCall.GetCategories();
            return AmountConverter.CheckResult("GetCategories", getCategoriesCall) ? categories : null;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler("GetCategories", exception);
            return null;
        }
    }

    /// <summary>
    /// On any failure version stays 0 and false is returned. A non-numeric version string makes
    /// Convert.ToInt32 throw; the catch turns that into false.
    /// </summary>
    public static bool TryGetCategoriesVersion(SiteCodeType site, out int version)
    {
        version = 0;
        try
        {
            GetCategoriesCall getCategoriesCall = new GetCategoriesCall(AmountConverter.ApiContext());
            getCategoriesCall.Site = settings.Site;
            getCategoriesCall.CategorySiteID = EbayService.GetCategorySiteID(site).ToString();

            string currentVersion = getCategoriesCall.GetCategoriesVersion();
            if (!AmountConverter.CheckResult("GetCategoriesVersion", getCategoriesCall))
            {
                return false;
            }

            // Convert.ToInt32 on a null string returns 0, so a null version passes through here as
            // a successful 0.
            version = Convert.ToInt32(currentVersion);
            return true;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler("GetCategoriesVersion", exception);
            return false;
        }
    }

    /// <summary>
    /// Maps the SDK site enum to the numeric category site ID. Any enum value not listed falls
    /// through to the same value as US.
    /// </summary>
    private static int GetCategorySiteID(SiteCodeType site)
    {
        switch (site)
        {
            case SiteCodeType.Australia: return 15;          /* eBay.com.au*/
            case SiteCodeType.Austria: return 16;          /* eBay.at*/
            case SiteCodeType.Belgium_Dutch: return 123;
            case SiteCodeType.Belgium_French: return 23;
            case SiteCodeType.Canada: return 2;          /* eBay.ca*/
            case SiteCodeType.China: return 223;
            case SiteCodeType.eBayMotors: return 100;
            case SiteCodeType.France: return 71;          /* eBay.fr*/
            case SiteCodeType.Germany: return 77;         /* eBay.de*/
            case SiteCodeType.HongKong: return 201;         /* eBay.com.hk*/
            case SiteCodeType.India: return 203;          /* eBay.in*/
            case SiteCodeType.Ireland: return 205;          /* eBay.ie*/
            case SiteCodeType.Italy: return 101;         /* eBay.it*/
            case SiteCodeType.Malaysia: return 207;         /* eBay.my*/
            case SiteCodeType.Netherlands: return 146;         /* eBay.nl*/
            case SiteCodeType.Philippines: return 211;         /* eBay.ph*/
            case SiteCodeType.Poland: return 212;         /* eBay.pl*/
            case SiteCodeType.Singapore: return 216;         /* eBay.sg*/
            case SiteCodeType.Spain: return 186;         /* eBay.es*/
            case SiteCodeType.Sweden: return 218;
            case SiteCodeType.Switzerland: return 193;         /* eBay.ch*/
            case SiteCodeType.Taiwan: return 196;
            case SiteCodeType.UK: return 00003;       /* eBay.co.uk*/
            case SiteCodeType.US: return 00000;       /* eBay.com*/
            default: return 00000;       /* eBay.com*/
        }
    }
    #endregion
    #region GetCategoryListings
    /// <summary>
    /// Probes a category by asking for one entry on page one and reports only whether the call
    /// succeeded. The setup runs before the try, so a null settings makes the exception escape to
    /// the caller instead of returning false.
    /// </summary>
    public static bool CheckCategoryListings(string ItemIDPrefix, string categoryID, ItemTypeFilterCodeType itemTypeCode, CategoryListingsOrderCodeType orderCode)
    {
        GetCategoryListingsCall getCategoryListingsCall = new GetCategoryListingsCall(AmountConverter.ApiContext());
        getCategoryListingsCall.Site = settings.Site;
        getCategoryListingsCall.ItemTypeFilter = itemTypeCode;
        getCategoryListingsCall.OrderBy = orderCode;
        PaginationType pagination = new PaginationType();
        // A single entry keeps the probe's response small; the listing contents are used only for
        // the debug count.
        pagination.EntriesPerPage = 1;
        pagination.PageNumber = 1;
        getCategoryListingsCall.Pagination = pagination;

        try
        {
            ItemTypeCollection items = getCategoryListingsCall.GetCategoryListings(categoryID);
            if (!AmountConverter.CheckResult(StringDecoder.Decode("ᒰᓎᓝᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝᓒᓗᓐᓜᒽᓎᓜᓝ"), getCategoryListingsCall))
            {
                return false;
            }
            Logger.LogDebug(StringDecoder.Decode("ᒰᓎᓝᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝᓒᓗᓐᓜᒽᓎᓜᓝᒣᒉᓌᓘᓞᓗᓝᒦ") + items.Count.ToString());
            return true;
        }
        catch (Exception ex)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝᓒᓗᓐᓜᒽᓎᓜᓝ"), ex);
            return false;
        }
    }
    #endregion
    #region PlaceOffer
    /// <summary>
    /// Sends a maximum bid for quantity units. Success is judged only by PlaceOffer returning
    /// without an exception, because no CheckResult runs here. On failure errorMessage carries the
    /// exception message; on success it stays empty.
    /// </summary>
    public static bool PlaceBid(Bid.eBidType callType, eBayItem item, int quantity, double maxBid, out string errorMessage)
    {
        errorMessage = "";
        
        try
        {
            PlaceOfferCall placeOfferCall = new PlaceOfferCall(AmountConverter.ApiContext());
            placeOfferCall.Site = settings.Site;
            OfferType baseOffer = new OfferType();
            baseOffer.ItemID = item.ItemID;
            AmountType maxOfferAmount = new AmountType();
            // An item with no currency set is bid in USD: maxBid 12.5 with CurrencySpecified false
            // sends 12.5 USD.
            maxOfferAmount.currencyID = item.CurrencySpecified ? item.Currency : CurrencyCodeType.USD;
            maxOfferAmount.Value = maxBid;
            baseOffer.MaxBid = maxOfferAmount;
            baseOffer.Quantity = quantity;
            baseOffer.QuantitySpecified = true;

            // The item ID is given both inside the offer and as the call argument.
            placeOfferCall.PlaceOffer(baseOffer, item.ItemID);

            return true;
        }
        catch (Exception exception)
        {
            // The full exception text goes to the log, while the caller receives only its Message.
            Logger.LogError(StringDecoder.Decode("ᒹᓕᓊᓌᓎᒸᓏᓏᓎᓛᒣᒉ") + exception.ToString());
            errorMessage = exception.Message;
            return false;
        }
    }
    #endregion
    #region FetchToken
    /// <summary>
    /// Fetches an auth token for userName. token stays empty and expirationTime stays MinValue
    /// unless the call succeeds. The API context is built with an empty argument, unlike the
    /// parameterless context the other calls use.
    /// </summary>
    public static TokenResult FetchToken(string userName, string password, out string token, out DateTime expirationTime)
    {
        token = "";
        expirationTime = DateTime.MinValue;

        try
        {
            FetchTokenCall fetchTokenCall = new FetchTokenCall();
            fetchTokenCall.UserID = userName;
            fetchTokenCall.ApiContext = AmountConverter.ApiContext("");
            fetchTokenCall.Site = settings.Site;
            token = fetchTokenCall.FetchToken(password);
            // HardExpirationTime is read from the call object after FetchToken returns, so it
            // belongs to this fetch.
            expirationTime = fetchTokenCall.HardExpirationTime;
            return TokenResult.siteApi;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒯᓎᓝᓌᓑᒽᓘᓔᓎᓗᒣᒉ") + ex.ToString());
            // Only a WebException wrapped as the inner exception is classified by status. A
            // WebException thrown directly, or any other error, lands in serviceDown.
            if (ex.InnerException != null && ex.InnerException is System.Net.WebException)
            {
                System.Net.WebException webException = ex.InnerException as System.Net.WebException;
                System.Net.WebExceptionStatus status = webException.Status;
                switch (status)
                {
                    case System.Net.WebExceptionStatus.NameResolutionFailure:
                    case System.Net.WebExceptionStatus.ConnectFailure:
                    case System.Net.WebExceptionStatus.SendFailure:
                    case System.Net.WebExceptionStatus.Timeout:
                        return TokenResult.offlineBrowseLocked;
                    default:
                        return TokenResult.serviceDown;
                }
            }
            else
            {
                return TokenResult.serviceDown;
            }
        }
    }
    /// <summary>
    /// Turns an exception from HttpCookieHelper.GetAttemptLogon into a logged false with empty
    /// response text. responseUri is not reset in the catch, so it keeps whatever value it held
    /// when the exception was thrown.
    /// </summary>
    private static bool GetAttemptLogonWrapper(HttpCookieHelper.WebSession session, string url, string referer, CookieContainer cookieContainer, out string responseText, out Uri responseUri)
    {
        responseText = "";
        responseUri = null;

        try
        {
            return HttpCookieHelper.GetAttemptLogon(session, url, referer, cookieContainer, out responseText, out responseUri);                
        }
        catch (System.Exception exception)
        {
            Logger.LogError(string.Format(StringDecoder.Decode("ᓎᒫᓊᓢᒪᓙᓒᒜᒗᒶᓊᓔᓎᒻᓎᓚᓞᓎᓜᓝᒑᓤᒙᓦᒒᒣᒉᓤᒚᓦ"), url, exception.ToString()));
            responseText = "";
            return false;
        }
    }

    #endregion
    #region GeteBayOfficialTime

           
    /// <summary>
    /// Reads the server clock. eBayTime is set before the result check, so a false return can still
    /// come with a non-MinValue time.
    /// </summary>
    public static bool TryGetOfficialTime(out DateTime eBayTime)
    {
        eBayTime = DateTime.MinValue;
        try
        {
            GeteBayOfficialTimeCall geBayOfficialTimeCall = new GeteBayOfficialTimeCall(AmountConverter.ApiContext());
            geBayOfficialTimeCall.Site = settings.Site;
            eBayTime = geBayOfficialTimeCall.GeteBayOfficialTime();
            return AmountConverter.CheckResult("GeteBayOfficialTime", geBayOfficialTimeCall);
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler("GeteBayOfficialTime", exception);
            return false;
        }
    }
    #endregion
    #region GetHighBidders
    /// <summary>
    /// Unlike GetBidderIds, this keeps duplicates and does not de-duplicate user IDs. The error
    /// label passed to the handler includes the item ID.
    /// </summary>
    public static StringCollection GetHighBidderIds(string itemId)
    {
        try
        {
            GetHighBiddersCall getHighBiddersCall = new GetHighBiddersCall(AmountConverter.ApiContext());
            getHighBiddersCall.Site = settings.Site;
            OfferTypeCollection bidders = getHighBiddersCall.GetHighBidders(itemId);
            if (!AmountConverter.CheckResult("GetHighBidders", getHighBiddersCall))
            {
                return null;
            }
            StringCollection biddersIDs = new StringCollection();
            foreach (OfferType bidder in bidders)
            {
                biddersIDs.Add(bidder.User.UserID);
            }
            return biddersIDs;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒱᓒᓐᓑᒫᓒᓍᓍᓎᓛᓜᒑ") + itemId + StringDecoder.Decode("ᒒ"), exception);
            return null;
        }
    }
    #endregion
    #region GetItem
    /// <summary>
    /// ApiException is caught before the general handler, so SDK errors can turn into a placeholder
    /// item instead of null. A failed CheckResult still gives null.
    /// </summary>
    public static ItemType GetItem(string itemId)
    {
        try
        {
            GetItemCall getItemCall = new GetItemCall(AmountConverter.ApiContext());
            getItemCall.Site = settings.Site;
            ItemType loaded = getItemCall.GetItem(itemId);
            return AmountConverter.CheckResult("GetItem", getItemCall) ? loaded : null;
        }
        catch (ApiException exception)
        {
            return EbayService.GetItemHandleApiException(itemId, exception);
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒲᓝᓎᓖᒑ") + itemId + StringDecoder.Decode("ᒒ"), exception);
            return null;
        }
    }
    /// <summary>
    /// Same flow as GetItem, with one detail level added to the request. Both methods share the
    /// placeholder handling for ApiException.
    /// </summary>
    public static ItemType GetItemWithDetail(string itemId, DetailLevelCodeType detailCode)
    {
        try
        {
            GetItemCall getItemCall = new GetItemCall(AmountConverter.ApiContext());
            getItemCall.Site = settings.Site;
            getItemCall.DetailLevelList.Add(detailCode );
            ItemType loaded = getItemCall.GetItem(itemId);
            return AmountConverter.CheckResult("GetItem", getItemCall) ? loaded : null;
        }
        catch (ApiException exception)
        {
            return EbayService.GetItemHandleApiException(itemId, exception);
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒲᓝᓎᓖᒑ") + itemId + StringDecoder.Decode("ᒒ"), exception);
            return null;
        }
    }

    

    /// <summary>
    /// Joins every error code with a separator and logs them with the item ID. If any code equals
    /// "17" (errors "10" and "17" log "10", separator, "17"), it returns a stub item carrying the
    /// ID, a fixed title and an end time of now; otherwise it returns null.
    /// </summary>
    private static ItemType GetItemHandleApiException(string itemId, ApiException exception)
    {
        bool msgDoesNotExist = false;
        StringBuilder msg = new StringBuilder();
        foreach (ErrorType error in exception.Errors)
        {
            if (msg.Length > 0)
            {
                msg.Append(StringDecoder.Decode("ᒕᒉ"));
            }
            msg.Append( error.ErrorCode );
            if (String.Equals(error.ErrorCode, "17"))
            {   
                msgDoesNotExist = true;
            }
        }
        
        Logger.LogError(string.Format(StringDecoder.Decode("ᓎᒫᓊᓢᒪᓙᓒᒜᒗᒰᓎᓝᒲᓝᓎᓖᒑᓤᒙᓦᒒᒣᒉᓤᒚᓦ"), itemId, msg.ToString()));

        if (msgDoesNotExist)
        {
            ItemType item = new ItemType();
            item.ItemID = itemId;
            item.Title = StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᒲᓝᓎᓖ");
            ListingDetailsType listingDetails = new ListingDetailsType();
            // An end time of now lets the stub look like an ended listing to code that checks
            // ListingDetails.EndTime.
            listingDetails.EndTime = DateTime.Now;
            item.ListingDetails = listingDetails;
            return item;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Applies the same fixed title and end time as the stub in GetItemHandleApiException, but only
    /// to items that report an unknown tag. All other fields stay as they are.
    /// </summary>
    public static void RefreshItemDetails(eBayItem item)
    { 
        if (item.HasUnknownTag())
        {
            item.Title = StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᒲᓝᓎᓖ");
            ListingDetailsType listingDetails = new ListingDetailsType();
            listingDetails.EndTime = DateTime.Now;
            item.ListingDetails = listingDetails;
        }
    }

    // non-blocking call which is aware of calls outstanding and won't swamp App-Server
    public static ItemTypeCollection GetItems(StringCollection itemIds )
    {
        // With a null abortTask the batch cannot be cancelled, and the call returns only after
        // every queued lookup is done.
        return GetItemsParallel(itemIds, null );
    }

    /// <summary>
    /// Queues one GetItem task per ID and waits for all of them. IDs whose lookup returned null are
    /// left out, so the result can hold fewer items than itemIds. If setup or waiting throws, the
    /// runner is stopped, given up to five seconds, and whatever items were collected are still
    /// returned.
    /// </summary>
    public static ItemTypeCollection GetItemsParallel(StringCollection itemIds, Task abortTask)
    {
        ItemTypeCollection items = new ItemTypeCollection();
        // A single unnamed mutex shared by every task serialises additions to the shared items
        // collection.
        System.Threading.Mutex mtx = new System.Threading.Mutex();

        TaskRunner sequencer = new TaskRunner(true);
        ArrayList tasks = sequencer.Tasks;
        ArrayList argList = sequencer.Args;

        try
        {
            foreach (string itemId in itemIds)
            {
                tasks.Add(new ArgumentActionTask(sequencer, new ArgumentActionTask.ArgumentAction(GetItemLauncher)));
                // The array's slot order (ID, collection, mutex, abort task) must match the
                // indexes GetItemLauncher reads.
                argList.Add(new object[4] { itemId, items, mtx, abortTask });
            }

            sequencer.Start();
            sequencer.WaitForCompletion();
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒲᓝᓎᓖᓜ"), exception);
            if (sequencer != null)
            {
                sequencer.Stop();
                sequencer.WaitForCompletion(TimeSpan.FromSeconds(5f));
            }
        }

        return items;
    }

    /// <summary>
    /// Unpacks the four-slot argument array, skips the lookup if a stop was requested, and adds a
    /// non-null result under the mutex.
    /// </summary>
    private static void GetItemLauncher(object args)
    {
        object[] objectArray = args as object[];
        string itemId = objectArray[0] as string;
        ItemTypeCollection itemCol = objectArray[1] as ItemTypeCollection;
        System.Threading.Mutex mtx = objectArray[2] as System.Threading.Mutex;
        Task abortTask = objectArray[3] as Task;

        // Cancellation is checked only before the request; a lookup that has started runs to
        // completion.
        if (abortTask != null && abortTask.StopRequested())
        {
            return;
        }

        ItemType item = GetItem(itemId);

        if (item != null)
        {
            try
            {
                // WaitOne and ReleaseMutex run on the same thread, which Mutex requires; the
                // finally block releases the mutex even if Add throws.
                mtx.WaitOne();
                itemCol.Add(item);
            }
            finally
            {
                mtx.ReleaseMutex();
            }
        }
    }

     // non-blocking call which is aware of calls outstanding and won't swamp App-Server
    public static void UpdateItemsParallel(ArrayList itemIds, Task abortTask)
    {
        TaskRunner sequencer = new TaskRunner(true);
        ArrayList tasks = sequencer.Tasks;
        ArrayList argList = sequencer.Args;

        try
        {
            foreach (eBayItem item in itemIds)
            {
                if (item.HasUnknownTag())
                {
                    tasks.Add(new ArgumentActionTask(sequencer, new ArgumentActionTask.ArgumentAction(GetDataLauncher)));
                    argList.Add(new object[2] { item, abortTask });
                }
            }

            sequencer.Start();
            sequencer.WaitForCompletion();
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒲᓝᓎᓖᓜ"), exception);
            if (sequencer != null)
            {
                sequencer.Stop();
                sequencer.WaitForCompletion(TimeSpan.FromSeconds(5f));
            }
        }
    }

    /// <summary>
    /// Reads the item and abort task from the two-slot array and refreshes the item in place;
    /// nothing is returned to the batch.
    /// </summary>
    private static void GetDataLauncher(object args)
    {
        object[] objectArray0 = args as object[];
        eBayItem item = objectArray0[0] as eBayItem;
        Task abortTask = objectArray0[1] as Task;

        if (abortTask != null && abortTask.StopRequested())
        {
            return;
        }
        
        item.TryRefresh();
    }
    #endregion
    #region LeaveFeedback
    /// <summary>
    /// Scans the user's feedback page by page for a comment on itemID left by the active user. It
    /// stops with false at the first comment older than transDateTime, at an empty or unreadable
    /// page, or once MaxFeedbackItems entries have been seen (pages of 100 with a limit of 200 stop
    /// after the second page).
    /// </summary>
    public static bool HasRecentFeedback(string userID, string itemID, DateTime transDateTime)
    {
        try
        {
            FeedbackEnumerable feedbackLoader = new FeedbackEnumerable(userID);
            FeedbackEnumerable.FeedbackEnumerator currentFeedback = feedbackLoader.GetFeedbackEnumerator();

            int itemIndex = 0;
            while (true)
            {
                FeedbackDetailTypeCollection feedback;
                bool hasNextValue = currentFeedback.MoveNext();
                if (!hasNextValue)
                {
                    return false; // we didn't find anything!
                }
                try
                {
                    // A Current value that cannot be cast to a feedback collection becomes null
                    // here and ends the scan with false.
                    feedback = (FeedbackDetailTypeCollection)currentFeedback.Current;

                }
                catch
                {
                    feedback = null;
                }
                if (feedback == null || feedback.Count == 0)
                {
                    return false;  // we didn't find anything - empty collection!
                }

                foreach (FeedbackDetailType currFeedback in feedback)
                {
                    // The age test comes first, so a matching comment older than the transaction
                    // is never counted as a match.
                    if (currFeedback.CommentTimeSpecified && currFeedback.CommentTime < transDateTime)
                    {
                        return false;
                    }
                    else if (String.Equals(currFeedback.ItemID, itemID) && String.Equals(currFeedback.CommentingUser, eBayUser.GetActiveUserName()))
                    {
                        // unique identifier: buyer username + item number
                        return true;
                    }
                }
                // The limit is checked only after a whole page is examined, so more entries than
                // MaxFeedbackItems can be scanned before stopping.
                itemIndex += feedback.Count;
                if (itemIndex >= settings.MaxFeedbackItems)
                {
                    return false;
                }
            }
        }
        catch (Exception ex)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒵᓎᓏᓝᒯᓎᓎᓍᓋᓊᓌᓔ"), ex);
            return false;
        }
    }

    /// <summary>
    /// Leaves feedback with no item rating details. Unlike the other calls, it sets no Site on the
    /// call object.
    /// </summary>
    public static bool LeaveFeedback(string itemID, string targetUser, CommentTypeCodeType commentTypeCode, string comments)
    {
        try
        {
            LeaveFeedbackCall leaveFeedbackCall = new LeaveFeedbackCall(AmountConverter.ApiContext());
            ItemRatingDetailsTypeCollection itemRatingDetailTypeCollection = null;

            leaveFeedbackCall.LeaveFeedback(itemID, comments, commentTypeCode, StringDecoder.Decode("ᒙ"), targetUser, itemRatingDetailTypeCollection);
            return AmountConverter.CheckResult("LeaveFeedback", leaveFeedbackCall);
        }
        catch (Exception ex)
        {
            AmountConverter.CallErrorHandler("LeaveFeedback", ex);
            return false;
        }
    }
    #endregion

    /// <summary>
    /// Appends a page's items and sets loadNextPage while currentPage is below the total: page 2 of
    /// 3 gives true, page 3 of 3 gives false. PaginationResult is read only when ItemArray is
    /// present.
    /// </summary>
    private static void ItemArrayHelper(PaginatedItemArrayType items, ref ItemTypeCollection returnItems, int currentPage, out bool loadNextPage)
    {
        loadNextPage = false;
        // helper function to get array of item types and to check if there is another page in the bunch
        if (items != null && items.ItemArray != null)
        {
            returnItems.AddRange(items.ItemArray);
            loadNextPage = currentPage < items.PaginationResult.TotalNumberOfPages;
        }
    }
    /// <summary>
    /// Adds the item of each order transaction that has a Transaction. The page test runs whenever
    /// orders is non-null, even when the transaction array itself is null.
    /// </summary>
    private static void OrderArrayHelper(PaginatedOrderTransactionArrayType orders, ref ItemTypeCollection returnItems, int currentPage, out bool loadNextPage)
    {
        loadNextPage = false;
        // helper function to get array of item types and to check if there is another page in the bunch
        if (orders != null)
        {
            OrderTransactionTypeCollection orderTransactions = orders.OrderTransactionArray;
            if (orderTransactions != null)
            {
                foreach (OrderTransactionType orderTransaction in orderTransactions)
                {
                    if (orderTransaction.Transaction != null)
                    {
                        returnItems.Add(orderTransaction.Transaction.Item);
                    }
                }
            }
            loadNextPage = currentPage < orders.PaginationResult.TotalNumberOfPages;
        }
    }

    #region GetFavoriteSearches
    /// <summary>
    /// Assigning an empty selection to FavoriteSearches requests that section of My eBay. Null is
    /// returned both on failure and when the response has no favourite-searches section.
    /// </summary>
    public static MyeBayFavoriteSearchTypeCollection GetFavoriteSearches()
    {
        try
        {
            GetMyeBayBuyingCall getMyBayBuyingCall = new GetMyeBayBuyingCall(AmountConverter.ApiContext());
            getMyBayBuyingCall.Site = settings.Site;

            getMyBayBuyingCall.DetailLevelList.Add(DetailLevelCodeType.ReturnAll);

            MyeBaySelectionType selection = new MyeBaySelectionType();
            getMyBayBuyingCall.FavoriteSearches = selection;
            getMyBayBuyingCall.GetMyeBayBuying();

            if (!AmountConverter.CheckResult(StringDecoder.Decode("ᒰᓎᓝᒶᓢᓎᒫᓊᓢᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓊᓛᓌᓑᓎᓜ"), getMyBayBuyingCall))
            {
                return null;
            }
            return getMyBayBuyingCall.FavoriteSearchesReturn != null ? getMyBayBuyingCall.FavoriteSearchesReturn.FavoriteSearch : null;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒶᓢᓎᒫᓊᓢᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓊᓛᓌᓑᓎᓜ"), exception);
            return null;
        }
    }
    #endregion
    #region GetFavoriteSellers
    /// <summary>
    /// Same pattern as GetFavoriteSearches, applied to favourite sellers.
    /// </summary>
    public static MyeBayFavoriteSellerTypeCollection GetFavoriteSellers()
    {
        try
        {
            GetMyeBayBuyingCall getMyBayBuyingCall = new GetMyeBayBuyingCall(AmountConverter.ApiContext());
            getMyBayBuyingCall.Site = settings.Site;

            getMyBayBuyingCall.DetailLevelList.Add(DetailLevelCodeType.ReturnAll);

            MyeBaySelectionType selection = new MyeBaySelectionType();
            getMyBayBuyingCall.FavoriteSellers = selection;
            getMyBayBuyingCall.GetMyeBayBuying();

            if (!AmountConverter.CheckResult(StringDecoder.Decode("ᒰᓎᓝᒶᓢᓎᒫᓊᓢᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓕᓕᓎᓛᓜ"), getMyBayBuyingCall))
            {
                return null;
            }
            return getMyBayBuyingCall.FavoriteSellersReturn != null ? getMyBayBuyingCall.FavoriteSellersReturn.FavoriteSeller : null;
        }
        catch (Exception exception)
        {
            AmountConverter.CallErrorHandler(StringDecoder.Decode("ᒰᓎᓝᒶᓢᓎᒫᓊᓢᒯᓊᓟᓘᓛᓒᓝᓎᒼᓎᓕᓕᓎᓛᓜ"), exception);
            return null;
        }
    }
    #endregion

    /// <summary>
    /// Runs a two-step sign-in over one cookie container: fetch a page, and if its response matches
    /// a pattern, submit the form built from it and match the new response again. The result
    /// follows the SignInResult mapping; a bare catch turns any exception into failed.
    /// </summary>
    public static SignInResult SignIn(string userName, string password)
    {
        CookieContainer cookies = new CookieContainer();

        Uri returnedUri;
        string responseText;

        try            
        {
            // The first request sends an empty referer. Cookies it sets are kept in the container
            // that the form submission reuses.
            if (!GetAttemptLogonWrapper(HttpCookieHelper.WebSession.BrowseApi,
                                StringDecoder.Decode("ᓑᓝᓝᓙᓜᒣᒘᒘᓜᓒᓐᓗᓒᓗᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒼᓒᓐᓗᒲᓗᒏᒾᓜᓒᓗᓐᒼᒼᒵᒦᒚ"),
                                "",
                                cookies,
                                out responseText,
                                out returnedUri))
            {
                return SignInResult.failed;
            }

            // IgnoreCase makes the match case-insensitive, and Singleline lets the pattern's dot
            // cross newlines in the HTML.
            System.Text.RegularExpressions.RegexOptions regexOptions
                = System.Text.RegularExpressions.RegexOptions.IgnoreCase
                  | System.Text.RegularExpressions.RegexOptions.Singleline;

            System.Text.RegularExpressions.Match doneBrowsing = System.Text.RegularExpressions.Regex.Match(
                 responseText,
                 StringDecoder.Decode("ᒥᓏᓘᓛᓖᓄᓇᒧᓆᒓᒨᒼᓒᓐᓗᒲᓗᒯᓘᓛᓖ"),
                 regexOptions);
            
            if (doneBrowsing.Success)
            {
                bool okay;

                StringBuilder sbPostData = new StringBuilder();


                // responseText and returnedUri are passed by ref, so after the post they hold the
                // new page; the second match below therefore examines the post response.
                okay = FormSubmitter.GetPostDataForImmediateCallback(ref responseText, ref returnedUri,
                    StringDecoder.Decode("ᒼᓒᓐᓗᒲᓗᒯᓘᓛᓖ"), cookies,
                    userName, "", password,
                    0, 0, sbPostData);

                if (okay)
                {
                    doneBrowsing = System.Text.RegularExpressions.Regex.Match(
                     responseText,
                     StringDecoder.Decode("ᒥᓏᓘᓛᓖᓄᓇᒧᓆᒓᒨᒼᓒᓐᓗᒲᓗᒯᓘᓛᓖ"),
                     regexOptions);

                    if (!doneBrowsing.Success)
                    {
                        return SignInResult.needs_unlock;
                    }
                    return SignInResult.success;
                }
            }

            // Reached when the first page did not match the pattern or the form submission
            // reported failure.
            return SignInResult.needs_unlock;
        }
        catch
        {
            return SignInResult.failed;
        }
    }
}
