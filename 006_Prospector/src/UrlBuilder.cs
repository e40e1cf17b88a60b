/*
 * Builds a search address by putting the encoded value between a fixed prefix and suffix.
 */
using System.Text;

class UrlBuilder
{
    public static string BuildUrl(string value)
    {
        StringBuilder sb = new StringBuilder(256);
        sb.Append(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓌᓗᓎᓝᒗᓜᓎᓊᓛᓌᓑᒗᓌᓘᓖᒘᓜᓎᓊᓛᓌᓑᒨᓌᓑᓔᓙᓝᒦᓊᓜᓝᓐᒗᓌᓗᓎᓝᒗᓏᓍᒗᓜᓎᓊᓛᓌᓑᒗᓌᓗᓎᓝᒏᓚᒦ"));
        // The value is passed through XmlHelper.Encode before it is inserted.
        sb.Append(XmlHelper.Encode(value));
        sb.Append(StringDecoder.Decode("ᒏᓝᓊᓐᒦᓜᓛᓌᓑ"));
        return sb.ToString();
    }
}
