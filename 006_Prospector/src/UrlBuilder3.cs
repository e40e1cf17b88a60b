/*
 * Builds a search URL from a decoded base and query prefix, then appends the query encoded by
 * XmlHelper.
 */
using System.Text;

class UrlBuilder3
{
  public static string BuildUrl(string query)
  {
      StringBuilder sb = new StringBuilder();
      sb.Append(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓐᓘᓘᓐᓕᓎᒗᓌᓘᓖᒘᓜᓎᓊᓛᓌᓑ"));
      sb.Append(StringDecoder.Decode("ᒨᓚᒦ"));
      sb.Append(XmlHelper.Encode(query));
      return sb.ToString();
  }

  public UrlBuilder3()
  {
  }
}
