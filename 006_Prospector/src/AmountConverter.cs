using System;
using System.Configuration;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using ZalvoTra;

// The eBay API session: the call context (server URL from the exe's config "ApiServerUrl", the user's token),
// the checks and logging of call results, and amount conversion.
internal class AmountConverter
{
    static AmountConverter instance = new AmountConverter();
    static ProspectorSettings settings;
    static bool getItemErrorReported;

    internal string Version = "1.0";
    internal static AmountConverter GetInstance() { return instance; }

    internal static void Initialize(ProspectorSettings prefs) { settings = prefs; }
    internal static void Initialize() { if (settings == null) settings = ProspectorSettings.GetInstance(); }
    internal static void EnsureInitialized() { Initialize(); }
    internal static void EnsureLoaded() { Initialize(); }
    internal static void Refresh() { Initialize(); getItemErrorReported = false; }
    internal static void ResetGetItemErrorReported() { getItemErrorReported = false; }

    internal static ApiContext GetApiContext() { return ApiContext(eBayUser.GetToken()); }
    internal static ApiContext ApiContext() { return GetApiContext(); }
    internal static ApiContext ApiContext(string token)
    {
        ApiContext context = new ApiContext();
        context.SoapApiServerUrl = ConfigurationManager.AppSettings["ApiServerUrl"] ?? SiteContext.ApiUrl;
        context.ApiCredential.eBayToken = token;
        return context;
    }

    // true when the call's answer is not a failure; the answer's errors and warnings go to the log
    internal static bool CheckResult(string name, ApiCall call)
    {
        AbstractResponseType r = call.ApiResponse;
        if (r == null) { Logger.LogError(name + ": no answer"); return false; }
        if (r.Errors != null)
            foreach (ErrorType e in r.Errors) Logger.LogWarning(name + ": " + e.ShortMessage);
        return r.Ack != AckCodeType.Failure;
    }
    internal static bool CallSuccess(string name, ApiCall call) { return CheckResult(name, call); }
    internal static bool IsSuccess(string name, ApiCall call) { return CheckResult(name, call); }

    internal static void LogEntry() { Initialize(); }
    internal static void LogError(string name, Exception e) { Logger.LogError(name + ": " + e.Message); }
    internal static void LogException(string name, Exception e) { LogError(name, e); }
    internal static void ReportException(string name, Exception e) { LogError(name, e); }
    internal static void CallErrorHandler(string name, Exception e)
    {
        if (name.StartsWith("GetItem") && getItemErrorReported) return;
        if (name.StartsWith("GetItem")) getItemErrorReported = true;
        LogError(name, e);
    }

    internal static double ToDouble(AmountType amount) { return amount == null ? 0 : amount.Value; }
}
