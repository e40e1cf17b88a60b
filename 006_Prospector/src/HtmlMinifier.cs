/*
 * Turns HTML into plain text and pulls tag-delimited fragments out of it, with every regex
 * pattern, replacement and message string produced at run time by StringDecoder.Decode. Minify
 * runs a fixed sequence of rewrites: block removal, line-break conversion, comment removal, entity
 * decoding, then whitespace rewriting. ExtractTagBlocks and ExtractElement both match one tag
 * name's open and close tags, then walk the matches with a running depth counter, the latter
 * through GetNextClosingTag. EscapeCharacters and ReplaceEntities work in opposite directions
 * through the shared static evaluators, which call CleanUpTags, UnicodeHandler and
 * NamedEntityHandler.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;

internal class HtmlMinifier
{
    /// <summary>
    /// Evaluator delegates are created once when the type initializes and reused by every replace
    /// call.
    /// </summary>
    private static MatchEvaluator escapeEvaluator = new MatchEvaluator(CleanUpTags);
    private static MatchEvaluator unicodeEvaluator = new MatchEvaluator(UnicodeHandler);
    private static MatchEvaluator namedEntityEvaluator = new MatchEvaluator(NamedEntityHandler);

    /// <summary>
    /// The class is never instantiated; every member is static.
    /// </summary>
    private HtmlMinifier()
    {
    }

    /// <summary>
    /// Convert html to the raw value
    /// </summary>
    /// <param name="fullHtml"></param>
    /// <returns></returns>
    public static string Minify(string fullHtml)
    {
    	// Any failure in the sequence is rethrown as a plain Exception with a decoded message, and
    	// the original is kept as InnerException.
    	try
		{
			var html = fullHtml;

	        // Each step rewrites the whole string and the next step sees its result. The block
	        // removals run before DecodeEntities, so text that only becomes markup after decoding
	        // is not removed by them.
	        html = RemoveTag(StringDecoder.Decode("ᓜᓌᓛᓒᓙᓝ"), html);
	        html = RemoveTag(StringDecoder.Decode("ᓗᓘᓜᓌᓛᓒᓙᓝ"), html);
	        html = RemoveTag(StringDecoder.Decode("ᓜᓝᓢᓕᓎ"), html);
	        html = Regex.Replace(html, StringDecoder.Decode("ᒑᓅᓛᓥᓅᓗᒒ"), StringDecoder.Decode("ᒉ"), RegexOptions.Singleline);

			// convert line break tags to newline
	        html = Regex.Replace(html, StringDecoder.Decode("ᒑᒥᓙᒧᓥᒥᓙᓅᓜᒗᒓᒨᒧᒒ"), Environment.NewLine, RegexOptions.IgnoreCase | RegexOptions.Singleline);
	        html = Regex.Replace(html, StringDecoder.Decode("ᒥᓋᓛᒧ"), Environment.NewLine, RegexOptions.IgnoreCase | RegexOptions.Singleline);
	        // Comments are stripped before entities are decoded, so decoded text that looks like a
	        // comment stays in the output.
	        html = RemoveComments(html);
	        html = DecodeEntities(html);
	        html = Regex.Replace(html, StringDecoder.Decode("ᒑᒉᓥᓅᓝᓥᓅᓏᓥᓅᓟᓥᓅᓛᓥᓅᓗᒒᒔ"), StringDecoder.Decode("ᒉ"), RegexOptions.Multiline);
	        html = Regex.Replace(html, StringDecoder.Decode("ᓇᒉᒓᒑᒗᒓᒨᒒᒉᒓᒍ"), StringDecoder.Decode("ᒍᒚ"), RegexOptions.Multiline);
	        // Both format strings take Environment.NewLine as their argument, so the pattern and
	        // its replacement follow the platform line ending: CRLF on Windows, LF elsewhere.
	        html = Regex.Replace(html, String.Format(StringDecoder.Decode("ᓤᒙᓦᒑᓤᒙᓦᒒᒔ"), Environment.NewLine), String.Format(StringDecoder.Decode("ᓤᒙᓦᓤᒙᓦ"), Environment.NewLine), RegexOptions.Singleline);
        	html = html.Trim();
	        return html;
        }
		catch(Exception e)
		{
			throw new Exception(StringDecoder.Decode("ᒼᓝᓛᓒᓙᒱᓝᓖᓕᒉᓎᓛᓛᓘᓛ"), e);
		}
    }

   	/// <summary>
   	/// Only the first match counts, and its group 1 is entity-decoded. The result is empty both
   	/// when nothing matches and when the capture is empty.
   	/// </summary>
   	public static string ExtractBodyContent(string html)
   	{
   		Match match;
        match = Regex.Match(html, StringDecoder.Decode("ᒥᓊᓅᓜᒔᓄᓇᒧᓆᒓᒨᓑᓛᓎᓏᓅᓜᒓᒦᓅᓜᒓᒋᒨᒑᒗᒓᒨᒒᒑᒋᓥᓅᓜᓥᒧᒒ"), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!match.Success)
        	return String.Empty;
        return DecodeEntities(match.Groups[1].Value);
	}

    public static string RemoveComments(string html)
    {
        // The Regex is built on every call. Singleline lets '.' in the pattern match newlines, so
        // a match may span lines.
        Regex comments = new Regex(StringDecoder.Decode("ᒥᒗᒓᒨᒧ"), RegexOptions.Singleline);
        return comments.Replace(html, string.Empty);
    }

    /// <summary>
    /// Removes every block of the given tag from the html
    /// </summary>
    /// <param name="tag">The tag name</param>
    /// <param name="html">Any HTML with tags</param>
    /// <returns></returns>
    public static string RemoveTag(string tag, string html)
    {
        // tag is spliced into the pattern by String.Format without Regex.Escape, so it must be a
        // plain name; regex metacharacters in it become pattern syntax.
        return Regex.Replace(html, String.Format(StringDecoder.Decode("ᒥᓤᒙᓦᒗᒓᒨᒧᒗᒓᒨᒥᒘᓤᒙᓦᒧ"), tag), string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    public static string EncodeText(string html)
    {
        return EscapeCharacters(html);
    }

    public static string DecodeEntities(string html)
    {
        return ReplaceEntities(html);
    }

    /// <summary>
    /// The input is escaped first. The two-part sequences on the first two lines join the single
    /// sequences replaced below, so they must go first: each pair then becomes one replacement
    /// instead of two.
    /// </summary>
    public static string NormalizeMarkers(string html)
    {
        string text = EscapeCharacters(html);
        text = text.Replace(StringDecoder.Decode("ᒏᒌᒚᒜᒤᒏᒌᒚᒙᒤ"), StringDecoder.Decode("ᒥᓋᓛᒧ"));
        text = text.Replace(StringDecoder.Decode("ᒏᒌᒚᒙᒤᒏᒌᒚᒜᒤ"), StringDecoder.Decode("ᒥᓋᓛᒧ"));
        text = text.Replace(StringDecoder.Decode("ᒏᒌᒚᒙᒤ"), StringDecoder.Decode("ᒥᓋᓛᒧ"));
        text = text.Replace(StringDecoder.Decode("ᒏᒌᒚᒜᒤ"), StringDecoder.Decode("ᒥᓋᓛᒧ"));
        return text;
    }

    public static string CleanText(string html)
    {
        return DecodeEntities(RemoveComments(html)).Trim();
    }

    /// <summary>
    /// gets all text between tag sets
    /// </summary>
    /// <param name="html">The html</param>
    /// <param name="tag"></param>
    /// <param name="inside"></param>
    /// <returns></returns>
    public static StringCollection ExtractTagBlocks(string html, string tag, bool inside)
    {
        // Group 1 of each match is read as a tag whose second character is '/' when it closes the
        // element.
        StringBuilder regExp = new StringBuilder();
        regExp.Append(StringDecoder.Decode("ᒑᒥᒘᒨᒑᒨᓒᒣ"));
        regExp.Append(tag);
        regExp.Append(StringDecoder.Decode("ᒒᒒ"));

        Regex myRule = new Regex(regExp.ToString(), RegexOptions.Singleline);

        MatchCollection matched = myRule.Matches(html);
        StringCollection between = new StringCollection();

        int i = 0;
        while (i < matched.Count)
        {
            string groupMatch = matched[i].Groups[1].Value;

            // skip closing elements
            if (groupMatch[1] == '/')
            {
                i++;
                continue;
            }
            int start = i;
            int end = -1;
            // The depth starts at 1 for the opening match. Later opening tags add one and closing
            // tags subtract one, so for open, open, close, close the depth reaches 0 at the fourth
            // match.
            int count = 1;

            i++;

            for (; i < matched.Count; i++)
            {
                groupMatch = matched[i].Groups[1].Value;
                if (groupMatch[1] == '/')
                    count--;
                else
                    count++;

                if (count == 0)
                {
                    end = i;
                    int posStart;
                    int posEnd;
                    // When inside is true, the span runs from just after the first decoded
                    // delimiter following the opening match to the character before the closing
                    // match. Otherwise it runs from the opening match to the delimiter after the
                    // closing match.
                    if (inside)
                    {
                        posStart = html.IndexOf(StringDecoder.Decode("ᒧ"), matched[start].Index) + 1;
                        if (posStart == -1)
                            throw new Exception(StringDecoder.Decode("ᒰᓎᓝᒮᓕᓎᓖᓎᓗᓝᓜᒣᒉᒫᓊᓍᒉᒱᒽᒶᒵᒉᒚ"));

                        posEnd = matched[end].Index - 1;
                        if (posEnd == -1)
                            throw new Exception(StringDecoder.Decode("ᒰᓎᓝᒮᓕᓎᓖᓎᓗᓝᓜᒣᒉᒫᓊᓍᒉᒱᒽᒶᒵᒉᒛ"));
                    }
                    else
                    {
                        posStart = matched[start].Index;
                        posEnd = html.IndexOf(StringDecoder.Decode("ᒧ"), matched[end].Index);
                        if (posEnd == -1)
                            throw new Exception(StringDecoder.Decode("ᒰᓎᓝᒮᓕᓎᓖᓎᓗᓝᓜᒣᒉᒫᓊᓍᒉᒱᒽᒶᒵᒉᒜ"));
                    }

                    // posEnd is inclusive, hence the +1 in the length.
                    groupMatch = html.Substring(posStart, posEnd - posStart + 1);
                    between.Add(groupMatch);

                    // Scanning resumes after the closing match, so only outermost blocks are
                    // returned and nested ones stay inside them. An opening tag that never reaches
                    // depth 0 ends both loops and adds nothing.
                    i = end + 1;
                    break;

                }
            }
        }

        return between;
    }

    /// <summary>
    /// Get the tag range matched in the document from the given position.
    /// </summary>
    /// <param name="text">The full HTML document</param>
    /// <param name="index">The index position to search on</param>
    /// <param name="tag">The Tag name without brackets (&lt;&gt;). ie td or div</param>
    /// <returns></returns>
    public static string ExtractElement(string text, int index, string tag)
    {
        if (text.Length == 0)
            return string.Empty;

        // find all tags
        StringBuilder regExp = new StringBuilder();
        regExp.Append(StringDecoder.Decode("ᒑᒥᒘᒨᒑᒨᓒᒣ"));
        regExp.Append(tag);
        regExp.Append(StringDecoder.Decode("ᒒᒗᒓᒨᒧᒒ"));

        Regex myRule = new Regex(regExp.ToString(), RegexOptions.Singleline);

        MatchCollection matched = myRule.Matches(text);
        int start = -1;
        bool open = false;
        int j = 0;
        Match m;
        for (;j < matched.Count; j++)
        {
            m = matched[j];
            // Finds the first tag match at or after index. open is true when that match is a
            // closing tag.
            if (m.Index >= index)
            {
                start = j;
                open = m.Groups[1].Value[1] == '/';
                break;
            }
        }

        // if the index was beyond all tags, then there is no tag found, return original string
        if (j == matched.Count)
            return text;

        // Walks backward to find the start. From a closing tag, the walk begins at 0 and stops at
        // its matching opener. From an opening tag it begins at -2 and stops at the enclosing
        // parent. With matches div, td, /td, /div and start=1: -2→-1 at td, then 0 at div. When
        // nothing is found, the span starts at 0.
        int trimStart = GetNextClosingTag(matched,start, open ? 0 : -2, -1);
        int trimBegin = trimStart != -1 ? matched[trimStart].Index : 0;
        int trimEnd;

        if (open)
        {
            Match m1 = matched[start];
            // A closing tag ends the span at its own last character.
            trimEnd = m1.Index + m1.Length - 1;
        }
        else
        {
            // get the next closing tag
            int trimFinish = GetNextClosingTag(matched,start, 1, 1);
            // The forward walk starts at 1. In the same example: 2 at td, 1 at /td, 0 at /div, so
            // the whole parent element is returned. When nothing is found, the span ends at the
            // end of the text.
            trimEnd = trimFinish != -1 ? matched[trimFinish].Index + matched[trimFinish].Length - 1 : text.Length - 1;
        }

        return text.Substring(trimBegin, trimEnd - trimBegin + 1);
    }

    private static int GetNextClosingTag(MatchCollection matched,int start, int count, int inc)
    {
        // The sign of inc picks the direction and the matching bound. Opening tags add one to
        // count and closing tags subtract one; the first index where count hits 0 is returned.
        for (int i = start; (inc > 0) ? (i < matched.Count) : (i >= 0); i += inc)
        {
            Match m = matched[i];
            string groupMatch = m.Groups[1].Value;
            if (groupMatch[1] != '/')
                count++;
            else
                count--;

            if (count == 0)
                return i;
        }

        return -1;
    }

    /// <summary>
    /// text goes between fixed decoded leading and trailing fragments exactly as given, so any
    /// escaping it needs must come from the caller, for example through EncodeText.
    /// </summary>
    public static void AppendBlockWrapper(StringBuilder sb,string text)
    {
    	sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒧᒥᓝᓛᒧᒥᓝᓍᒧ"));
    	sb.Append(StringDecoder.Decode("ᒥᓏᓘᓗᓝᒉᓏᓊᓌᓎᒦᒐᒿᓎᓛᓍᓊᓗᓊᒐᒉᓜᓒᓣᓎᒦᒐᒛᒐᒧ"));
    	sb.Append(text);
    	sb.Append(StringDecoder.Decode("ᒥᒘᓏᓘᓗᓝᒧᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧᒥᒘᓝᓊᓋᓕᓎᒧᑳ"));
    }

    /// <summary>
    /// Clean up text, Allowing a subset of the orignal input through.
    /// </summary>
    /// <param name="html"></param>
    /// <returns></returns>
    private static string EscapeCharacters(string html)
    {
        // Each match is rewritten by CleanUpTags using the first character of its group 1.
        return Regex.Replace(html, StringDecoder.Decode("ᒑᓅᓀᒒ"), escapeEvaluator);
    }

    private static string CleanUpTags(Match match)
    {
    	string m = match.Groups[1].Value;
    	Char c = m[0];
		int ic = c;
		bool clean = false;

		// Control codes up to 31 and codes from 127 upward always take the numeric form.
		if (	ic <= 31
				|| ic >= 127 )
		{
			clean = true;
		}
    	else
    	{
			// Codes above 62 and codes 48–58 (the digits and ':') pass unchanged. '>' is 62, so it
			// reaches the check below.
			if (ic > 62 || (ic > 47 && ic < 59))
			{
				clean = false;
				return m;
			}
			if (c == '&')
				return StringDecoder.Decode("ᒏᓊᓖᓙᒤ");

			// Of the remaining characters, only these five are escaped; space, '!', '=' and the
			// like pass unchanged.
			clean = 	c == '/'
						|| c == '"'
						|| c == '\''
						|| c == '<'
						|| c == '>';
    	}

    	if (!clean)
    		return m;
    	else
     		return StringDecoder.Decode("ᒏᒌ") + ic.ToString() + StringDecoder.Decode("ᒤ");
    }

    private static string ReplaceEntities(string html)
    {
        // The numeric pass runs first, then the named pass runs on its output.
        string text = Regex.Replace(html, StringDecoder.Decode("ᓅᒏᒌᒑᓅᓍᒔᒒᒤ"), unicodeEvaluator);
        return Regex.Replace(text, StringDecoder.Decode("ᓅᒏᒑᓅᒼᒔᒨᒒᒤ"), namedEntityEvaluator);
    }

    /// <summary>
    /// Convert Unicode to Char
    /// </summary>
    /// <param name="match"></param>
    /// <returns></returns>
    private static string UnicodeHandler(Match match)
    {
    	string m = match.Groups[1].Value;
        // Group 1 is parsed as a decimal number, and the cast produces a single UTF-16 char: "65"
        // gives the char with code 65.
        int unicode = Convert.ToInt32(m);
        char c = (char)unicode;
        return c.ToString();
    }

    /// <summary>
    /// Convert named entities to Char
    /// </summary>
    /// <param name="match"></param>
    /// <returns></returns>
    private static string NamedEntityHandler(Match match)
    {
        string m = match.Groups[1].Value;

        // Eight decoded names each map to one fixed decoded string.
        if (m == StringDecoder.Decode("ᓗᓋᓜᓙ"))
            return StringDecoder.Decode("ᒉ");
        if (m == StringDecoder.Decode("ᓕᓝ"))
            return StringDecoder.Decode("ᒥ");
        if (m == StringDecoder.Decode("ᓐᓝ"))
            return StringDecoder.Decode("ᒧ");
        if (m == StringDecoder.Decode("ᓊᓖᓙ"))
            return StringDecoder.Decode("ᒏ");
        if (m == StringDecoder.Decode("ᓚᓞᓘᓝ"))
            return StringDecoder.Decode("ᒋ");
        if (m == StringDecoder.Decode("ᓙᓘᓞᓗᓍ"))
            return StringDecoder.Decode("ᔌ");
        if (m == StringDecoder.Decode("ᓌᓘᓙᓢ"))
            return StringDecoder.Decode("ᔒ");
        if (m == StringDecoder.Decode("ᓛᓎᓐ"))
            return StringDecoder.Decode("ᔗ");

        // An unknown name is rebuilt as the decoded prefix, the name and the decoded suffix.
        return string.Concat(StringDecoder.Decode("ᒏ"), m, StringDecoder.Decode("ᒤ"));
    }
}
