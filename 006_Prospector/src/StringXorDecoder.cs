// The second string decoder of the tree (ᒒ.ᐁ): each char XOR 0x5A.
internal static class ᒒ
{
    internal static string ᐁ(string text)
    {
        char[] chars = text.ToCharArray();
        for (int i = 0; i < chars.Length; i++) chars[i] = (char)(chars[i] ^ 0x5A);
        return string.Intern(new string(chars));
    }
}
