/*
 * Sends encrypted requests to a fixed server and acts on the replies. SubmitBidRequest,
 * SubmitUpdateRequest and SubmitSessionRequest each encrypt the request, post it, parse the reply
 * into a ResponseRec and pass it to HandleResponse, which carries out any server-requested
 * actions. On a send failure, an empty reply or an unreadable reply, each method shows an error
 * dialog, logs the failure and returns false. SetLicenseManager must be called before any session
 * request or reply that reads or clears the license.
 */
using RequestMethod = HttpCookieHelper.WebSession;
using System;
using System.Windows.Forms;
using ZalvoTra;

internal class ResponseHandler
{
    /// <summary>
    /// Shared by SubmitSessionRequest, which fills a missing LID from it, and HandleResponse, which
    /// clears the license through it.
    /// </summary>
    private static LicenseManager _licenseManager;

    /// <summary>
    /// Matches the ShowInfo/ShowError signature so either one can re-invoke itself on the parent
    /// form's UI thread.
    /// </summary>
    private delegate void UiMessageDelegate(Form parent, string msg);

    private ResponseHandler()
    {
    }

    internal static void SetLicenseManager(LicenseManager licenseManager)
    {
        _licenseManager = licenseManager;
    }

    /// <summary>Sends a bid request to the server and handles its response</summary>
    internal static bool SubmitBidRequest(Form parent, BidRequest request, out ResponseRec response)
    {
        // Set first so the out value is defined on every early return; after a failed send or
        // parse, callers get null.
        response = null;
        string body = "";
        // Bid requests use their own fixed key and salt pair; update requests use a different
        // pair.
        SerializationHelper.EncryptObject(request, typeof(BidRequest), EncryptionKind.Strong, ref body, StringDecoder.Decode("ᓚᓊᓣᓜᓎᓍᓌᓏ"), StringDecoder.Decode("ᓠᓜᓡᓍᓛᓏᓟᓐ"));

        string reply;
        Uri responseUri;
        bool ok = HttpCookieHelper.TryExecute(RequestMethod.Post, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓊᓜᒚᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒣᒡᒙᒘᓊᓛ"), body, "", out reply, out responseUri);
        // A failed transport and an empty reply are handled the same way.
        if (!ok || reply.Length == 0)
        {
            ShowError(parent, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓠᓊᓜᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓜᓎᓗᓍᒉᓊᒉᓛᓎᓚᓞᓎᓜᓝᒉᓝᓘᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒉᑳᑳᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓌᓘᓗᓝᓊᓌᓝᒉᓜᓞᓙᓙᓘᓛᓝᒩᓋᓊᓢᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓌᓘᓖ"));
            Logger.LogError(StringDecoder.Decode("ᒼᒹᒗᒶᓊᓔᓎᒻᓎᓐᒻᓎᓚᓞᓎᓜᓝᒣᒉᓗᓘᒉᓛᓎᓜᓙᒉᓏᓛᓘᓖᒉᒘᓊᓛ"));
            return false;
        }

        object extra;
        ok = ResponseRec.Deserialize(reply, "", "", out response, out extra);
        if (!ok)
        {
            ShowError(parent, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓎᓗᓌᓘᓞᓗᓝᓎᓛᓎᓍᒉᓊᓗᒉᓎᓛᓛᓘᓛᒉᓌᓘᓖᓖᓞᓗᓒᓌᓊᓝᓒᓗᓐᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒉᑳᑳᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓌᓘᓗᓝᓊᓌᓝᒉᓜᓞᓙᓙᓘᓛᓝᒩᓋᓊᓢᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓌᓘᓖ"));
            Logger.LogError(StringDecoder.Decode("ᒼᒹᒗᒶᓊᓔᓎᒻᓎᓐᒻᓎᓚᓞᓎᓜᓝᒣᒉᓋᓊᓍᒉᓛᓎᓜᓙᒉᓏᓛᓘᓖᒉᒘᓊᓛ"));
            return false;
        }
        // A reply that parses can still yield false when HandleResponse sees a show-error or
        // shutdown action.
        return HandleResponse(parent, response);
    }

    /// <summary>Sends an update request to the server and handles its response</summary>
    internal static bool SubmitUpdateRequest(Form parent, UpdateRequest request, out ResponseRec response)
    {
        response = null;
        string body = "";
        SerializationHelper.EncryptObject(request, typeof(UpdateRequest), EncryptionKind.Strong, ref body, StringDecoder.Decode("ᓣᓜᓎᓍᓌᓏᓝᓐ"), StringDecoder.Decode("ᓡᓍᓛᓏᓟᓐᓢᓑ"));

        string reply;
        Uri responseUri;
        bool ok = HttpCookieHelper.TryExecute(RequestMethod.Post, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓊᓜᒚᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒣᒡᒙᒘᓊᓌᓞ"), body, "", out reply, out responseUri);
        if (!ok || reply.Length == 0)
        {
            ShowError(parent, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓠᓊᓜᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓜᓎᓗᓍᒉᓊᒉᓛᓎᓚᓞᓎᓜᓝᒉᓝᓘᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒉᑳᑳᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓌᓘᓗᓝᓊᓌᓝᒉᓜᓞᓙᓙᓘᓛᓝᒩᓋᓊᓢᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓌᓘᓖ"));
            Logger.LogError(StringDecoder.Decode("ᒼᒹᒗᒶᓊᓔᓎᒬᓑᓊᓗᓐᓎᒾᓜᓎᓛᒲᓗᓏᓘᒻᓎᓚᓞᓎᓜᓝᒣᒉᓗᓘᒉᓛᓎᓜᓙᒉᓏᓛᓘᓖᒉᒘᓊᓌᓞ"));
            return false;
        }

        object extra;
        ok = ResponseRec.Deserialize(reply, "", "", out response, out extra);
        if (!ok)
        {
            ShowError(parent, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓎᓗᓌᓘᓞᓗᓝᓎᓛᓎᓍᒉᓊᓗᒉᓎᓛᓛᓘᓛᒉᓌᓘᓖᓖᓞᓗᓒᓌᓊᓝᓒᓗᓐᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒉᑳᑳᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓌᓘᓗᓝᓊᓌᓝᒉᓜᓞᓙᓙᓘᓛᓝᒩᓋᓊᓢᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓌᓘᓖ"));
            Logger.LogError(StringDecoder.Decode("ᒼᒹᒗᒶᓊᓔᓎᒬᓑᓊᓗᓐᓎᒾᓜᓎᓛᒲᓗᓏᓘᒻᓎᓚᓞᓎᓜᓝᒣᒉᓋᓊᓍᒉᓛᓎᓜᓙᒉᓏᓛᓘᓖᒉᒘᓊᓌᓞ"));
            return false;
        }
        return HandleResponse(parent, response);
    }

    /// <summary>Fills in session data, sends the request to the given server page and handles the response</summary>
    internal static bool SubmitSessionRequest(Form parent, ItemKeySet request, string page, string key, string salt)
    {
        // Only unset fields are filled, so values the caller already set are kept; e.g. a request
        // with LID set and NID null keeps its LID and gets a new NID.
        if (request.BPID == 0)
        {
            request.BPID = 10;
        }
        if (request.LID == null)
        {
            // Relies on SetLicenseManager having been called.
            request.LID = _licenseManager.GetLicenseIdRaw();
        }
        if (request.NID == null)
        {
            request.NID = IdGenerator.NewId();
        }
        if (request.EID == null)
        {
            request.EID = eBayUser.GetUserId();
        }
        if (request.EPW == null)
        {
            request.EPW = eBayUser.GetPasswd();
        }

        string body = "";
        // The key and salt come from the caller here, unlike the two fixed-pair methods above.
        SerializationHelper.EncryptObject(request, request.GetType(), EncryptionKind.Strong, ref body, key, salt);

        string reply;
        Uri responseUri;
        // The caller's page is appended to a fixed server base address.
        bool ok = HttpCookieHelper.TryExecute(RequestMethod.Post, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓊᓜᒚᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒣᒡᒙ") + page, body, "", out reply, out responseUri);
        if (!ok || reply.Length == 0)
        {
            ShowError(parent, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓠᓊᓜᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓜᓎᓗᓍᒉᓊᒉᓛᓎᓚᓞᓎᓜᓝᒉᓝᓘᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒉᑳᑳᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓌᓘᓗᓝᓊᓌᓝᒉᓜᓞᓙᓙᓘᓛᓝᒩᓋᓊᓢᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓌᓘᓖ"));
            Logger.LogError(StringDecoder.Decode("ᒼᒹᒗᒶᓊᓔᓎᒼᓟᓌᒻᓎᓚᓞᓎᓜᓝᒣᒉᓗᓘᒉᓛᓎᓜᓙᒉᓏᓛᓘᓖᒉ") + page);
            return false;
        }

        // Kept local, so callers of this method only see the boolean result.
        ResponseRec response;
        object extra;
        ok = ResponseRec.Deserialize(reply, "", "", out response, out extra);
        if (!ok)
        {
            ShowError(parent, StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓎᓗᓌᓘᓞᓗᓝᓎᓛᓎᓍᒉᓊᓗᒉᓎᓛᓛᓘᓛᒉᓌᓘᓖᓖᓞᓗᓒᓌᓊᓝᓒᓗᓐᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒉᑳᑳᒹᓕᓎᓊᓜᓎᒉᓝᓛᓢᒉᓊᓐᓊᓒᓗᒉᓘᓛᒉᓌᓘᓗᓝᓊᓌᓝᒉᓜᓞᓙᓙᓘᓛᓝᒩᓋᓊᓢᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓌᓘᓖ"));
            Logger.LogError(StringDecoder.Decode("ᒼᒹᒗᒶᓊᓔᓎᒼᓟᓌᒻᓎᓚᓞᓎᓜᓝᒣᒉᓋᓊᓍᒉᓛᓎᓜᓙᒉᓏᓛᓘᓖᒉ") + page);
            return false;
        }
        return HandleResponse(parent, response);
    }

    /// <summary>Carries out the client actions requested by the server</summary>
    private static bool HandleResponse(Form parent, ResponseRec response)
    {
        // Each action flag is checked on its own, so one reply can trigger several; a reply with
        // both message and error flags shows two dialogs and returns false.
        bool result = true;
        if (response.ActionClientShowMessage)
        {
            // A server message is suppressed only when the BidNoSvrConf setting is on and the
            // message contains the marker text; otherwise it is shown.
            if (!ProspectorSettings.GetInstance().BidNoSvrConf || response.ClientMsg.IndexOf(StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓛᓟᓎᓛᒉᓑᓊᓜ")) == -1)
            {
                ShowInfo(parent, response.ClientMsg);
            }
        }
        if (response.ActionClientShowError)
        {
            ShowError(parent, response.ClientMsg);
            result = false;
        }
        if (response.ActionClientClearLicense)
        {
            // Clearing the license does not change the result.
            _licenseManager.SetLicenseIdRaw("");
        }
        if (response.ActionClientShutdown)
        {
            // Result is set to false in case ExitProcess returns.
            Prospector.ExitProcess();
            result = false;
        }
        return result;
    }

    private static void ShowInfo(Form parent, string msg)
    {
        // From a worker thread, the call is re-sent synchronously to the form's thread and then
        // returns, so the dialog is always shown on the UI thread and owned by parent.
        if (parent.InvokeRequired)
        {
            parent.Invoke(new UiMessageDelegate(ShowInfo), new object[] { parent, msg });
            return;
        }
        MessageBox.Show(parent, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private static void ShowError(Form parent, string msg)
    {
        // Same marshaling as ShowInfo, but with the error icon.
        if (parent.InvokeRequired)
        {
            parent.Invoke(new UiMessageDelegate(ShowError), new object[] { parent, msg });
            return;
        }
        MessageBox.Show(parent, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
}
