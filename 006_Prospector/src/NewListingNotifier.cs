/// <summary>
/// Works out which polled listings are new and sends them in one notification message.
/// FilterNewItems compares items against two caller-held time markers, passed by ref, plus stored
/// times from ItemDatabase, and fills a caller-supplied list. SendNotifications takes grouped
/// results, refreshes each group through EbayService, and writes the groups as HTML or plain text
/// before handing the body to NotificationSender. SetSettings must be called before
/// SendNotifications is called with non-empty results, because settings is read there. The static
/// useHtml flag is set at the start of each send, and every Append helper reads it, so the helpers
/// only work correctly during a send.
/// </summary>
class NewListingNotifier {
    /// <summary>
    /// Stays null until SetSettings runs. SendNotifications reads it after the empty-results check.
    /// </summary>
    private static ZalvoTra.ProspectorSettings settings;
    /// <summary>
    /// Written at the start of SendNotifications and read by AppendText, AppendLabeled,
    /// AppendLineBreak and AppendParagraphBreak to choose between markup and plain output.
    /// </summary>
    private static bool useHtml;
    public static void SetSettings(ZalvoTra.ProspectorSettings newSettings) {
        settings = newSettings;
    }
    /// <summary>
    /// newItems is created if null, otherwise cleared, so it holds only this call's results. In
    /// start-time mode an item is new if it started at or after lastStartTime, or if it started
    /// within six hours before it and its stored database time is at or after lastCheckTime. In the
    /// other mode only the stored time decides, plus a special case for Amazon items.
    /// </summary>
    public static void FilterNewItems(System.Collections.ArrayList items, bool byStartTime, ref System.DateTime lastStartTime, ref System.DateTime lastCheckTime, ref System.Collections.ArrayList newItems) {
        // Tracks the latest start time seen. It begins at the current marker so the marker can
        // never move backward.
        System.DateTime latestStart = lastStartTime;
        if (newItems == null) {
            newItems = new System.Collections.ArrayList();
        } else {
            newItems.Clear();
        }
        if (byStartTime) {
            if (items.Count > 0) {
                // A MinValue marker means no earlier run. Every start time is >= MinValue, so on
                // that run every item goes to the first branch and none is added; the run only
                // records a baseline.
                bool firstRun = System.DateTime.Equals(lastStartTime, System.DateTime.MinValue);
                // Example: with the marker at 12:00, the limit is 06:00. An item that started at
                // 09:30 falls to the database check, while one that started at 05:00 is ignored.
                System.DateTime recentLimit = firstRun ? System.DateTime.MinValue : lastStartTime - System.TimeSpan.FromHours(6d);
                {
                    ZalvoTra.eBayItem item;
                    int index = 0;
                    for (; index < items.Count; index++) {
                        item = (ZalvoTra.eBayItem)items[index];
                        // Items at or after the marker count as new purely by start time, with no
                        // database lookup.
                        if (item.StartTime() >= lastStartTime) {
                            if (!firstRun) {
                                newItems.Add(item);
                            }
                            if (item.StartTime() > latestStart) {
                                latestStart = item.StartTime();
                            }
                        } else if (item.StartTime() >= recentLimit) {
                            // Any failure in the lookup or comparison is swallowed, and the item
                            // is simply not reported.
                            try {
                                System.DateTime storedTime = ItemDatabase.GetStoredTime(item.ItemID);
                                // A stored time at or after the last check means the database
                                // recorded the item after the previous call set lastCheckTime.
                                if (storedTime >= lastCheckTime) {
                                    newItems.Add(item);
                                }
                            } catch {
                            }
                        }
                    }
                }
                // One second is added so items that started exactly at the latest time fail the >=
                // test next call and go through the six-hour database check instead. Example:
                // latest start 10:15:00 gives a marker of 10:15:01.
                lastStartTime = latestStart + System.TimeSpan.FromSeconds(1d);
            } else if (lastStartTime == System.DateTime.MinValue) {
                // An empty first run still leaves the first-run state. The marker becomes 90 days
                // before now, so on the next call items started in that period count as new.
                lastStartTime = System.DateTime.Now - System.TimeSpan.FromDays(90d);
            }
        } else if (items.Count > 0) {
            {
                ZalvoTra.eBayItem item;
                int index = 0;
                for (; index < items.Count; index++) {
                    item = (ZalvoTra.eBayItem)items[index];
                    try {
                        // Without start-time filtering, every item is judged by its stored
                        // database time alone.
                        System.DateTime storedTime = ItemDatabase.GetStoredTime(item.ItemID);
                        if (storedTime >= lastCheckTime) {
                            newItems.Add(item);
                        } else if (item.IsAmazonItem()) {
                            string changed = item.GetSpecificValue(StringDecoder.Decode("ᓗᓎᓠᒸᓛᒬᓑᓊᓗᓐᓎᓍ"));
                            if (string.Equals(changed, StringDecoder.Decode("ᒚ"))) {
                                newItems.Add(item);
                            }
                        }
                    } catch {
                    }
                }
            }
        }
        // Updated on every call, in both modes and even for an empty list, so the next call's
        // database comparisons start from just after this one.
        lastCheckTime = System.DateTime.Now + System.TimeSpan.FromSeconds(1d);
    }
    /// <summary>
    /// Returns without sending when there are no items, when the notification setting is off, or
    /// when IsRegistered is false. Otherwise builds the body in this order: an optional HTML
    /// preamble, a heading with the date and time, a paragraph break, an optional wrapper opening,
    /// one group per result entry, the closing markup, and then the send.
    /// </summary>
    internal static void SendNotifications(KeyedListCollection results) {
        if (results.ItemCount() == 0) {
            return;
        }
        if (!settings.NewListingNotif || !settings.IsRegistered()) {
            return;
        }
        // Captured once per send, so every helper in this message uses the same format.
        useHtml = settings.NewListingNotifHtml;
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        // A single timestamp feeds both the date and the time in the heading, so the two always
        // agree.
        System.DateTime now = System.DateTime.Now;
        if (useHtml) {
            builder.Append(StringDecoder.Decode("ᒥᒊᒭᒸᒬᒽᓂᒹᒮᒉᒱᒽᒶᒵᒉᒹᒾᒫᒵᒲᒬᒉᒋᒖᒘᒘᓀᒜᒬᒘᒘᒭᒽᒭᒉᒱᒽᒶᒵᒉᒝᒗᒙᒚᒉᒽᓛᓊᓗᓜᓒᓝᓒᓘᓗᓊᓕᒘᒘᒮᒷᒋᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᓑᓝᓖᓕᒧᒥᓑᓎᓊᓍᒧᒥᒶᒮᒽᒪᒉᓑᓝᓝᓙᒖᓎᓚᓞᓒᓟᒦᒋᒬᓘᓗᓝᓎᓗᓝᒖᒽᓢᓙᓎᒋᒉᓌᓘᓗᓝᓎᓗᓝᒦᒋᓝᓎᓡᓝᒘᓑᓝᓖᓕᒤᒉᓌᓑᓊᓛᓜᓎᓝᒦᒾᒽᒯᒖᒡᒋᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᓝᓒᓝᓕᓎᒧᒵᓊᓝᓎᓜᓝᒉᓕᓒᓜᓝᓒᓗᓐᓜᒥᒘᓝᓒᓝᓕᓎᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᓜᓝᓢᓕᓎᒉᓝᓢᓙᓎᒦᒐᓝᓎᓡᓝᒘᓌᓜᓜᒐᒧᑳ"));
            builder.Append(StringDecoder.Decode("ᒥᒊᒖᒖᑳ"));
            builder.Append(StringDecoder.Decode("ᓙᒕᒉᓝᓍᒕᒉᓝᓑᒉᓤᒉᓏᓘᓗᓝᒣᒉᒙᒗᒡᓎᓖᒉᒪᓛᓒᓊᓕᒤᒉᓦᑳ"));
            builder.Append(StringDecoder.Decode("ᒗᓍᓊᓝᓊᓝᓊᓋᓕᓎᒉᓤᒉᓋᓘᓛᓍᓎᓛᒣᒉᒚᓙᓡᒉᓜᓘᓕᓒᓍᒉᒌᒭᒟᒭᒭᒮᒟᒤᒉᓋᓘᓛᓍᓎᓛᒖᓌᓘᓕᓕᓊᓙᓜᓎᒣᒉᓌᓘᓕᓕᓊᓙᓜᓎᒤᒉᓠᓒᓍᓝᓑᒣᒉᒡᒞᒎᒤᒉᓦᑳ"));
            builder.Append(StringDecoder.Decode("ᒗᓍᓊᓝᓊᓝᓊᓋᓕᓎᒉᓝᓍᒉᓤᒉᓋᓘᓛᓍᓎᓛᒣᒉᒚᓙᓡᒉᓜᓘᓕᓒᓍᒉᒌᒭᒟᒭᒭᒮᒟᒤᒉᓙᓊᓍᓍᓒᓗᓐᒣᒉᒝᓙᓡᒤᒉᓦᑳ"));
            builder.Append(StringDecoder.Decode("ᒖᒖᒧᑳ"));
            builder.Append(StringDecoder.Decode("ᒥᒘᓜᓝᓢᓕᓎᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᒘᓑᓎᓊᓍᒧᒥᓋᓘᓍᓢᒧ"));
        }
        if (useHtml) {
            builder.Append(StringDecoder.Decode("ᒥᓙᒧ"));
        }
        // The decoded format receives the long date string as argument 0 and the long time string
        // as argument 1.
        builder.AppendFormat(StringDecoder.Decode("ᒸᓗᒉᓤᒙᓦᒉᓤᒚᓦᒕᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓏᓘᓞᓗᓍᒉᓝᓑᓎᓜᓎᒉᓗᓎᓠᓕᓢᒉᓕᓒᓜᓝᓎᓍᒉᓒᓝᓎᓖᓜᒣ"), (object)now.ToLongDateString(), (object)now.ToLongTimeString());
        if (useHtml) {
            builder.Append(StringDecoder.Decode("ᒥᒘᓙᒧ"));
        }
        AppendParagraphBreak(builder);
        if (useHtml) {
            builder.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓌᓕᓊᓜᓜᒦᒋᓍᓊᓝᓊᓝᓊᓋᓕᓎᒋᒧ"));
        }
        string searchName;
        System.Collections.ArrayList searchItems;
        foreach (System.Collections.DictionaryEntry entry in results) {
            searchName = (string)entry.Key;
            // The key has one decoded substring replaced by another. Only AppendTextGroup writes
            // this name into the body.
            searchName = searchName.Replace(StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"), StringDecoder.Decode("ᒉᒘᒉ"));
            // Each entry value must be an ArrayList of eBayItem objects; the casts here and in the
            // group writers throw otherwise.
            searchItems = (System.Collections.ArrayList)entry.Value;
            // Items go through EbayService.UpdateItemsParallel, with no task, before they are
            // formatted, so the body is built from the state that call leaves them in.
            EbayService.UpdateItemsParallel(searchItems, (ZalvoTra.Task)null);
            if (useHtml) {
                AppendHtmlGroup(builder, searchName, searchItems);
            } else {
                AppendTextGroup(builder, searchName, searchItems);
            }
        }
        if (useHtml) {
            builder.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
        }
        if (useHtml) {
            builder.Append(StringDecoder.Decode("ᒥᒘᓋᓘᓍᓢᒧᒥᒘᓑᓝᓖᓕᒧ"));
        }
        // All mail parameters come from settings; the subject is a decoded constant, and useHtml
        // tells the sender which body format it gets.
        NotificationSender.Send((System.Windows.Forms.Form)null, settings.NewListingNotifHost, settings.NewListingNotifFrom, settings.NewListingNotifTo, settings.NewListingNotifPort, settings.NewListingNotifSecure, settings.NewListingNotifAuthReqd, settings.NewListingNotifAuthLogin, settings.NewListingNotifAuthPasswd, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓗᓎᓠᒉᓕᓒᓜᓝᓒᓗᓐᒉᓗᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗ"), builder.ToString(), useHtml);
    }
    /// <summary>
    /// Text is encoded by HtmlMinifier only in HTML mode and appended unchanged otherwise.
    /// </summary>
    private static void AppendText(System.Text.StringBuilder builder, string text) {
        builder.Append(useHtml ? HtmlMinifier.EncodeText(text) : text);
    }
    private static void AppendLabeled(System.Text.StringBuilder builder, string label, string value) {
        // Label and value are joined by a decoded format first, so in HTML mode the combined
        // string is encoded in one pass.
        string text = string.Format(StringDecoder.Decode("ᓤᒙᓦᒣᒉᓤᒚᓦ"), (object)label, (object)value);
        builder.Append(useHtml ? HtmlMinifier.EncodeText(text) : text);
    }
    private static void AppendLineBreak(System.Text.StringBuilder builder) {
        builder.Append(useHtml ? StringDecoder.Decode("ᒥᓋᓛᒧ") : System.Environment.NewLine);
    }
    private static void AppendParagraphBreak(System.Text.StringBuilder builder) {
        builder.Append(useHtml ? StringDecoder.Decode("ᒥᓙᒧ") : System.Environment.NewLine);
    }
    /// <summary>
    /// Writes the markup for each item in three parts, each opened and closed by decoded constants:
    /// an image linked to the item, the title and details, then the price and shipping. The
    /// searchName argument is not written here.
    /// </summary>
    private static void AppendHtmlGroup(System.Text.StringBuilder builder, string searchName, System.Collections.ArrayList items) {
        string url, galleryUrl;
        bool hasGallery;
        string seller, payment, extraText, shipping;
        foreach (ZalvoTra.eBayItem item in items) {
            // The URL is encoded once and reused for both the image link and the title link.
            url = HtmlMinifier.EncodeText(GetItemUrl(item));
            builder.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒋᒢᒙᒋᒧ"));
            // Only items that have the unknown tag, are Amazon items, or have tag one get a linked
            // gallery image; all other items get a fixed image from a decoded constant, with no
            // link.
            if (item.HasUnknownTag() || item.IsAmazonItem() || item.HasTagOne()) {
                galleryUrl = item.GalleryUrl();
                // The gallery image is used only when its URL is non-empty and does not contain a
                // decoded marker substring; otherwise the same fixed image as in the else branch
                // is shown.
                hasGallery = galleryUrl.Length > 0 && galleryUrl.IndexOf(StringDecoder.Decode("ᓗᓘᓒᓖᓊᓐᓎ")) == -1;
                builder.AppendFormat(StringDecoder.Decode("ᒥᓊᒉᓑᓛᓎᓏᒦᒋᓤᒙᓦᒋᒧ"), (object)url);
                builder.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓠᓒᓍᓝᓑᒦᒡᒙᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒧ"), (object)(hasGallery ? HtmlMinifier.EncodeText(galleryUrl) : StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓒᓌᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓊᓠᒘᓙᓒᓌᓜᒘᓜᒗᓐᓒᓏ")));
                builder.Append(StringDecoder.Decode("ᒥᒘᓊᒧᒉ"));
            } else {
                builder.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓠᓒᓍᓝᓑᒦᒚᒉᓑᓎᓒᓐᓑᓝᒦᒚᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒧ"), (object)StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓒᓌᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓊᓠᒘᓙᓒᓌᓜᒘᓜᒗᓐᓒᓏ"));
            }
            builder.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓟᓊᓕᓒᓐᓗᒦᒋᓝᓘᓙᒋᒧ"));
            builder.AppendFormat(StringDecoder.Decode("ᒥᓊᒉᓑᓛᓎᓏᒦᒋᓤᒙᓦᒋᒧ"), (object)url);
            AppendText(builder, item.Title);
            builder.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
            // The item id follows the title only for unknown-tag items.
            if (item.HasUnknownTag()) {
                builder.AppendFormat(StringDecoder.Decode("ᒉᒥᓜᓖᓊᓕᓕᒧᒑᓤᒙᓦᒒᒥᒘᓜᓖᓊᓕᓕᒧ"), (object)item.ItemID);
            }
            if (item.GetSubTitle().Length > 0) {
                AppendLineBreak(builder);
                AppendText(builder, item.GetSubTitle());
            }
            // The seller comes from SellerId for unknown-tag items and from a specific-value
            // lookup for tag-one items. Feedback and location are added only for unknown-tag
            // items.
            if (item.HasUnknownTag() || item.HasTagOne()) {
                if (item.HasUnknownTag()) {
                    seller = item.SellerId();
                } else {
                    seller = item.GetSpecific(StringDecoder.Decode("ᓜᓎᓕᓕᓎᓛ"));
                }
                if (seller.Length > 0) {
                    AppendLineBreak(builder);
                    AppendLabeled(builder, StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"), seller);
                    if (item.HasUnknownTag()) {
                        // A feedback score takes priority; the private marker is written only when
                        // there is no score and the feedback is private.
                        if (item.HasFeedbackScore()) {
                            builder.AppendFormat(StringDecoder.Decode("ᒉᒑᓤᒙᓦᒒ"), (object)item.FeedbackScore());
                        } else if (item.IsFeedbackPrivate()) {
                            builder.Append(StringDecoder.Decode("ᒉᒑᓙᓛᓒᓟᓊᓝᓎᒒ"));
                        }
                        if (item.Location != null && item.Location.Length > 0) {
                            builder.Append(StringDecoder.Decode("ᒕᒉ"));
                            AppendText(builder, item.Location);
                        }
                    }
                }
            }
            if (item.HasUnknownTag()) {
                payment = item.BuildPaymentText();
                // A decoded pattern is removed before the length check, so payment text made up
                // only of that match produces no line.
                payment = System.Text.RegularExpressions.Regex.Replace(payment, StringDecoder.Decode("ᒹᓊᓢᓖᓎᓗᓝᒼᓎᓎᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗᒕᒨᒉᒨ"), StringDecoder.Decode(""));
                if (payment.Length > 0) {
                    AppendLineBreak(builder);
                    AppendLabeled(builder, StringDecoder.Decode("ᒹᓊᓢᓖᓎᓗᓝ"), payment);
                }
            }
            if (item.IsAmazonItem() || item.HasTagOne()) {
                AppendLineBreak(builder);
                // This writer passes true here, while the text writer passes false for the same
                // item kinds.
                extraText = item.GetAmazonOrSpecificText(true);
                builder.Append(extraText);
            }
            builder.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓟᓊᓕᓒᓐᓗᒦᒋᓝᓘᓙᒋᒧ"));
            if (item.HasUnknownTag() || item.IsAmazonItem() || item.HasTagOne()) {
                // Amounts are formatted with true as the third argument here and false in the text
                // writer.
                builder.Append(ZalvoTra.Currency.FormatAmount(item.CurrencyCode(), item.CurrentPriceAmount(), true));
                // For Buy It Now listings, a fixed-price item gets only the icon after its current
                // price. Any other item gets a second line with its effective price and the icon,
                // but only when that price is above zero.
                if (item.HasUnknownTag() && item.BuyItNowAvailable()) {
                    if (item.IsFixedPrice()) {
                        AppendBuyItNowIcon(builder);
                    } else if (item.EffectivePrice() > 0d) {
                        AppendLineBreak(builder);
                        builder.Append(ZalvoTra.Currency.FormatAmount(item.CurrencyCode(), item.EffectivePrice(), true));
                        AppendBuyItNowIcon(builder);
                    }
                }
            }
            if (item.HasUnknownTag()) {
                // Shipping text, with its decoded label, appears only for unknown-tag items and
                // only when the text is non-empty.
                shipping = item.GetShippingText(false);
                if (shipping.Length > 0) {
                    AppendLineBreak(builder);
                    builder.Append(StringDecoder.Decode("ᒼᓑᓒᓙᓙᓒᓗᓐᒣᒉ"));
                    AppendText(builder, shipping);
                }
            }
            builder.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
            builder.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
        }
    }
    /// <summary>
    /// The icon markup is a decoded format that takes SiteContext.ImageBaseUrl() as argument 0.
    /// </summary>
    private static void AppendBuyItNowIcon(System.Text.StringBuilder builder) {
        builder.AppendFormat(StringDecoder.Decode("ᒏᓗᓋᓜᓙᒤᒥᓒᓖᓐᒉᓜᓛᓌᒦᒋᓤᒙᓦᓋᓒᓗᓈᒚᒞᓡᒞᒝᒗᓐᓒᓏᒋᒧ"), (object)SiteContext.ImageBaseUrl());
    }
    /// <summary>
    /// Writes a paragraph break and then a header built from the search name, the item count, and a
    /// suffix. The suffix is one decoded constant when the count is above one and another
    /// otherwise; for example, 3 items take the first and 1 item the second. Each item then takes
    /// one line.
    /// </summary>
    private static void AppendTextGroup(System.Text.StringBuilder builder, string searchName, System.Collections.ArrayList items) {
        AppendParagraphBreak(builder);
        builder.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒕᒉᒑᓤᒚᓦᒉᓒᓝᓎᓖᓤᒛᓦᒒᒣ"), (object)searchName, (object)items.Count, (object)(items.Count > 1 ? StringDecoder.Decode("ᓜ") : StringDecoder.Decode("")));
        AppendLineBreak(builder);
        string price, shipping, seller, payment, extraText;
        foreach (ZalvoTra.eBayItem item in items) {
            // The title is appended as-is; AppendText is not used here.
            builder.Append(item.Title);
            if (item.HasUnknownTag()) {
                builder.AppendFormat(StringDecoder.Decode("ᒉᒑᓤᒙᓦᒒ"), (object)item.ItemID);
            }
            if (item.HasUnknownTag() || item.IsAmazonItem() || item.HasTagOne()) {
                builder.Append(StringDecoder.Decode("ᒕᒉ"));
                price = ZalvoTra.Currency.FormatAmount(item.CurrencyCode(), item.CurrentPriceAmount(), false);
                if (item.HasUnknownTag()) {
                    // The same Buy It Now rules as the HTML writer apply. A fixed-price item shows
                    // only the price inside a decoded phrase. Any other item shows the current
                    // price, followed by the effective price in that phrase when it is above zero.
                    if (item.BuyItNowAvailable()) {
                        if (item.IsFixedPrice()) {
                            builder.AppendFormat(StringDecoder.Decode("ᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᓏᓘᓛᒉᓤᒙᓦ"), (object)price);
                        } else {
                            builder.Append(price);
                            if (item.EffectivePrice() > 0d) {
                                price = ZalvoTra.Currency.FormatAmount(item.CurrencyCode(), item.EffectivePrice(), false);
                                builder.AppendFormat(StringDecoder.Decode("ᒕᒉᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᓏᓘᓛᒉᓤᒙᓦ"), (object)price);
                            }
                        }
                    } else {
                        builder.Append(price);
                    }
                } else {
                    builder.Append(price);
                }
            }
            if (item.HasUnknownTag()) {
                shipping = item.GetShippingText(false);
                if (shipping.Length > 0) {
                    builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓜᓑᓒᓙᓙᓒᓗᓐᒉᓤᒙᓦ"), (object)shipping);
                }
            }
            // Seller selection and the feedback/location rules mirror the HTML writer.
            if (item.HasUnknownTag() || item.HasTagOne()) {
                if (item.HasUnknownTag()) {
                    seller = item.SellerId();
                } else {
                    seller = item.GetSpecific(StringDecoder.Decode("ᓜᓎᓕᓕᓎᓛ"));
                }
                if (seller.Length > 0) {
                    builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓜᓎᓕᓕᓎᓛᒉᓤᒙᓦ"), (object)seller);
                    if (item.HasUnknownTag()) {
                        if (item.HasFeedbackScore()) {
                            builder.AppendFormat(StringDecoder.Decode("ᒉᒑᓤᒙᓦᒒ"), (object)item.FeedbackScore());
                        } else if (item.IsFeedbackPrivate()) {
                            builder.Append(StringDecoder.Decode("ᒉᒑᓙᓛᓒᓟᓊᓝᓎᒒ"));
                        }
                        if (item.Location != null && item.Location.Length > 0) {
                            builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓤᒙᓦ"), (object)item.Location);
                        }
                    }
                }
            }
            if (item.HasUnknownTag()) {
                payment = item.BuildPaymentText();
                payment = System.Text.RegularExpressions.Regex.Replace(payment, StringDecoder.Decode("ᒹᓊᓢᓖᓎᓗᓝᒼᓎᓎᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗᒕᒨᒉᒨ"), StringDecoder.Decode(""));
                if (payment.Length > 0) {
                    builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓙᓊᓢᓖᓎᓗᓝᒉᓤᒙᓦ"), (object)payment);
                }
            }
            if (item.IsAmazonItem() || item.HasTagOne()) {
                extraText = item.GetAmazonOrSpecificText(false);
                builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓤᒙᓦ"), (object)extraText);
            }
            // Every item line ends with its URL from GetItemUrl and a line break.
            builder.AppendFormat(StringDecoder.Decode("ᒕᒉᓤᒙᓦ"), (object)GetItemUrl(item));
            AppendLineBreak(builder);
        }
    }
    /// <summary>
    /// Unknown-tag items on a site listed in the switch get a URL from a decoded template, filled
    /// with a site code and the item id. Unknown-tag items on other sites, and items of any other
    /// kind except tag one, use BuildDescription(). Tag-one items have a decoded prefix removed
    /// from BuildDescription() and the rest inserted into a second template.
    /// </summary>
    private static string GetItemUrl(ZalvoTra.eBayItem item) {
        string url = StringDecoder.Decode("");
        if (item.HasUnknownTag()) {
            string siteCode = StringDecoder.Decode("");
            // Canada and CanadaFrench share one code. Sites not listed leave siteCode unchanged,
            // and the length check below then decides which URL is used.
            switch (item.Site) {
            case eBay.Service.Core.Soap.SiteCodeType.US:
                siteCode = StringDecoder.Decode("ᒾᒼ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Australia:
                siteCode = StringDecoder.Decode("ᒪᒾ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Belgium_Dutch:
                siteCode = StringDecoder.Decode("ᒫᒮᒷᒵ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Belgium_French:
                siteCode = StringDecoder.Decode("ᒫᒮᒯᒻ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Canada:
            case eBay.Service.Core.Soap.SiteCodeType.CanadaFrench:
                siteCode = StringDecoder.Decode("ᒬᒪ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.France:
                siteCode = StringDecoder.Decode("ᒯᒻ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.HongKong:
                siteCode = StringDecoder.Decode("ᒱᒴ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.India:
                siteCode = StringDecoder.Decode("ᒲᒷ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Italy:
                siteCode = StringDecoder.Decode("ᒲᒽ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Netherlands:
                siteCode = StringDecoder.Decode("ᒷᒵ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Singapore:
                siteCode = StringDecoder.Decode("ᒼᒰ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Spain:
                siteCode = StringDecoder.Decode("ᒮᒼ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.UK:
                siteCode = StringDecoder.Decode("ᒾᒴ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Austria:
                siteCode = StringDecoder.Decode("ᒪᒽ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Switzerland:
                siteCode = StringDecoder.Decode("ᒬᒱ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Germany:
                siteCode = StringDecoder.Decode("ᒭᒮ");
                break;
            case eBay.Service.Core.Soap.SiteCodeType.Ireland:
                siteCode = StringDecoder.Decode("ᒲᒮ");
                break;
            }
            if (siteCode.Length > 0) {
                url = string.Format(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓎᓋᓊᓢᒗᓙᓑᓙᒨᓜᓒᓝᓎᒦᓤᒙᓦᒏᓒᓍᒦᓤᒚᓦ"), (object)siteCode, (object)item.ItemID);
            } else {
                url = item.BuildDescription();
            }
        } else if (item.HasTagOne()) {
            string path = item.BuildDescription();
            path = path.Replace(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓛᓘᓍᓞᓌᓝᒗᓑᓊᓕᓏᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘ"), StringDecoder.Decode(""));
            url = string.Format(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓊᓕᓏᒗᓙᓑᓙᒨᓒᓍᒦᓤᒙᓦ"), (object)path);
        } else {
            url = item.BuildDescription();
        }
        return url;
    }
    /// <summary>
    /// The private constructor blocks instantiation; every member is static.
    /// </summary>
    private NewListingNotifier() {
    }
}
