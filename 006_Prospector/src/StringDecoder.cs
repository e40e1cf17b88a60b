/// <summary>
/// Shifts every character down by a fixed offset and returns the interned string.
/// </summary>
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
