/*
 * Builds a link string from the current site's web host, the URL-encoded keywords and the site's
 * associate tag, each placed between fixed decoded fragments.
 */
using System.Text;

internal class AlertMessageBuilder
{
    public static string BuildMessage(string keywords)
    {
        string webHost;
        string serviceHost;
        string associateTag;
        AmazonSiteHelper.GetSiteSettings(out webHost, out serviceHost, out associateTag);
        StringBuilder builder = new StringBuilder();
        builder.AppendFormat(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓤᒙᓦᒘᓎᓡᓎᓌᒘᓘᓋᓒᓍᓘᓜᒘᓎᓡᓝᓎᓛᓗᓊᓕᒖᓜᓎᓊᓛᓌᓑ"), webHost);
        builder.Append(StringDecoder.Decode("ᒨᓔᓎᓢᓠᓘᓛᓍᒦ"));
        // The keywords are URL-encoded so that spaces or reserved characters cannot break the
        // query part of the link.
        builder.Append(XmlHelper.UrlEncode(keywords));
        builder.Append(StringDecoder.Decode("ᒏᓖᓘᓍᓎᒦᓋᓕᓎᓗᓍᓎᓍ"));
        builder.AppendFormat(StringDecoder.Decode("ᒏᓝᓊᓐᒦᓤᒙᓦ"), associateTag);
        return builder.ToString();
    }
}
