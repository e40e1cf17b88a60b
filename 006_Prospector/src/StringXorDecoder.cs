// The second string decoder of the tree (StringXorDecoder.Decode): each char XOR 0x5A.
internal static class StringXorDecoder
{
    internal static string Decode(string text)
    {
        char[] chars = text.ToCharArray();
        for (int i = 0; i < chars.Length; i++) chars[i] = (char)(chars[i] ^ 0x5A);
        return string.Intern(new string(chars));
    }
}
