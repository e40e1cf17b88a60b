using System;

// Ids sent to the maker's servers: this machine's client id and a new id per request.
internal static class IdGenerator
{
    static bool enabled;
    internal static void SetEnabled(bool on) { enabled = on; }
    internal static string GetClientId() { return Environment.MachineName + "-" + Environment.UserName; }
    internal static string GetId() { return enabled ? GetClientId() : ""; }
    internal static string NewId() { return Guid.NewGuid().ToString("N"); }
}
