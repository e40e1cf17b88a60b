// The Update Assistant's string decoder (the same scheme as 006's StringDecoder): each char minus 5225.
internal static class StringDecoder
{
  internal static string Decode(string text)
  {
    char[] chars = text.ToCharArray();
    for (int i = chars.Length - 1; i >= 0; i--)
    {
      chars[i] = (char)(chars[i] - 5225);
    }
    return string.Intern(new string(chars));
  }
}
