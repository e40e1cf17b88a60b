using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

// Signed request URLs of Amazon's product API: the parameters, the access key and a timestamp, sorted, signed with
// HMAC-SHA256 over "GET\nhost\n/onca/xml\nquery" (Amazon's published request signing).
internal class UrlBuilder2
{
    private readonly string accessKeyId;
    private readonly byte[] secret;
    private readonly string host;

    internal UrlBuilder2(string accessKeyId, string secretKey, string host)
    {
        this.accessKeyId = accessKeyId;
        this.secret = Encoding.UTF8.GetBytes(secretKey);
        this.host = host;
    }

    static string Escape(string s) { return Uri.EscapeDataString(s).Replace("%7E", "~"); }

    internal string Sign(IDictionary<string, string> parameters)
    {
        SortedDictionary<string, string> sorted = new SortedDictionary<string, string>(StringComparer.Ordinal);
        foreach (KeyValuePair<string, string> p in parameters) sorted[p.Key] = p.Value;
        sorted["AWSAccessKeyId"] = accessKeyId;
        sorted["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        StringBuilder query = new StringBuilder();
        foreach (KeyValuePair<string, string> p in sorted)
        {
            if (query.Length > 0) query.Append('&');
            query.Append(Escape(p.Key)).Append('=').Append(Escape(p.Value));
        }
        string toSign = "GET\n" + host + "\n/onca/xml\n" + query;
        using (HMACSHA256 hmac = new HMACSHA256(secret))
        {
            string signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign)));
            return "http://" + host + "/onca/xml?" + query + "&Signature=" + Escape(signature);
        }
    }
}
