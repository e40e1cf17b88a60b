using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

// Fills in and posts a form of a fetched page (eBay's sign-in form, the adult consent form): the form is found by its
// name (or a pattern), its inputs keep their values except the user id and password fields, and the answer page
// replaces html and uri.
internal static class FormSubmitter
{
	internal static bool GetPostDataForImmediateCallback(ref string html, ref Uri uri, string formName, CookieContainer cookies,
		string userId, string unused, string password, int a, int b, StringBuilder postData)
	{
		return Post(ref html, ref uri, FormPattern(formName), cookies, userId, password, postData);
	}

	internal static bool Submit(ref string html, ref Uri uri, string formName, CookieContainer cookies,
		string userId, string unused, string password, decimal a, int b, StringBuilder log)
	{
		return Post(ref html, ref uri, FormPattern(formName), cookies, userId, password, log);
	}

	internal static bool Submit(ref string html, ref Uri uri, string formName, string formPattern, CookieContainer cookies,
		string userId, string unused, string password, decimal a, int b, StringBuilder log)
	{
		return Post(ref html, ref uri, formPattern, cookies, userId, password, log);
	}

	static string FormPattern(string formName)
	{
		return "<form[^>]*?" + Regex.Escape(formName) + ".*?</form>";
	}

	static string Attr(string tag, string name)
	{
		Match m = Regex.Match(tag, name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);
		return !m.Success ? null : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
	}

	static bool Post(ref string html, ref Uri uri, string formPattern, CookieContainer cookies, string userId, string password, StringBuilder data)
	{
		Match form = Regex.Match(html, formPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
		if (!form.Success)
			return false;
		string head = Regex.Match(form.Value, "<form[^>]*>", RegexOptions.IgnoreCase).Value;
		StringBuilder post = new StringBuilder();
		foreach (Match input in Regex.Matches(form.Value, "<input[^>]*>", RegexOptions.IgnoreCase))
		{
			string name = Attr(input.Value, "name");
			if (name == null)
				continue;
			string value = Attr(input.Value, "value") ?? "";
			string lower = name.ToLowerInvariant();
			if (lower.Contains("userid") || lower == "user") value = userId;
			else if (lower.Contains("pass")) value = password;
			if (post.Length > 0) post.Append('&');
			post.Append(XmlHelper.UrlEncode(name)).Append('=').Append(XmlHelper.UrlEncode(value));
		}
		if (data != null)
			data.Append(post.ToString());
		Uri action = new Uri(uri, Attr(head, "action") ?? uri.ToString());
		return HttpCookieHelper.ExecuteRequest(HttpCookieHelper.WebSession.Post, action.ToString(), post.ToString(), cookies, out html, out uri);
	}
}
