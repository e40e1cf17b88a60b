/*
 * Holds process-wide state for the selected marketplace site and derives every site-dependent
 * value from it: the culture used to parse and format numbers, the country, the currency and its
 * labels, and the site's page URLs. Initialize must run first. It stores the settings object and
 * assigns Site, whose setter refreshes the culture and the host fragment that BuildUrl and
 * SiteDomain read, so each URL property follows the latest Site. SyncClockWithServer measures
 * latency and clock offset against a remote page. Latency and Offset share those two values under
 * one mutex and write them back into the settings. FormatSiteMessage and PrefixForSite wrap
 * outgoing links according to the site.
 */
using System;
using System.Text;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO;
using eBay.Service.Core.Soap;
using ZalvoTra;
using Microsoft.Win32;
using System.Globalization;

internal partial class SiteContext
{
	/// <summary>
	/// Backing value for Site. It keeps the enum's default value until Initialize or the Site
	/// setter assigns it.
	/// </summary>
	private static SiteCodeType site;
	/// <summary>
	/// Settings object from Initialize. SyncClockWithServer reads the persisted latency and offset
	/// from it, and the Latency and Offset setters write the new values back into it.
	/// </summary>
	private static ProspectorSettings site_choice;
	/// <summary>
	/// Scheduler handed in by Initialize and kept for the life of the process.
	/// </summary>
	private static RefreshScheduler refresh_scheduler;

	/// <summary>
	/// Must run before SyncClockWithServer or the Latency and Offset setters, because those read
	/// and write site_choice and it stays null until this call. Assigning through the Site property
	/// rather than the field runs the culture and host refresh in the setter.
	/// </summary>
	public static void Initialize(ProspectorSettings settings, RefreshScheduler scheduler)
	{
		site_choice = settings;
		Site = settings.Site;
		refresh_scheduler = scheduler;
	}

	public static SiteCodeType Site
	{
		get
		{
			return site;
		}
		// Each branch sets both the culture identifier and the host fragment, so the two always
		// change together. Several sites share an identifier: Switzerland uses Germany's, India
		// uses the UK's and Singapore uses the US one. The default branch repeats the US pair, so
		// an unlisted site behaves like US for both culture and URLs.
		set
		{
			site = value;
			int num;
			switch (site)
			{
				case SiteCodeType.US:
					num = 1033;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖ");
					break;

				case SiteCodeType.UK:
					num = 2057;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᒗᓞᓔ");
					break;

				case SiteCodeType.Australia:
					num = 3081;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖᒗᓊᓞ");
					break;

				case SiteCodeType.Austria:
					num = 3079;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓊᓝ");
					break;

				case SiteCodeType.Belgium_Dutch:
					num = 2067;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓋᓎᓗᓕᒗᓎᓋᓊᓢᒗᓋᓎ");
					break;

				case SiteCodeType.Belgium_French:
					num = 2060;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓋᓎᓏᓛᒗᓎᓋᓊᓢᒗᓋᓎ");
					break;

				case SiteCodeType.Canada:
					num = 4105;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓊ");
					break;

				case SiteCodeType.France:
					num = 1036;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓏᓛ");
					break;

				case SiteCodeType.Germany:
					num = 1031;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓍᓎ");
					break;

				case SiteCodeType.Italy:
					num = 1040;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓒᓝ");
					break;

				case SiteCodeType.Netherlands:
					num = 1043;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓗᓕ");
					break;

				case SiteCodeType.Spain:
					num = 3082;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓎᓜ");
					break;

				case SiteCodeType.Switzerland:
					num = 1031;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓑ");
					break;

				case SiteCodeType.Taiwan:
					num = 1028;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓝᓠᒗᓎᓋᓊᓢᒗᓌᓘᓖ");
					break;

				case SiteCodeType.China:
					num = 2052;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖᒗᓌᓗ");
					break;

				case SiteCodeType.India:
					num = 2057;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓒᓗ");
					break;

				case SiteCodeType.HongKong:
					num = 3076;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖᒗᓑᓔ");
					break;

				case SiteCodeType.Ireland:
					num = 6153;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓒᓎ");
					break;

				case SiteCodeType.Poland:
					num = 1045;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓙᓕ");
					break;

				case SiteCodeType.Singapore:
					num = 1033;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖᒗᓜᓐ");
					break;

				case SiteCodeType.Malaysia:
					num = 1086;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖᒗᓖᓢ");
					break;

				case SiteCodeType.Philippines:
					num = 13321;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓙᓑ");
					break;

				case SiteCodeType.Sweden:
					num = 1053;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓜᓎ");
					break;

				default:
					num = 1033;
					st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖ");
					break;
			}
			// The culture is rebuilt only after the switch, so Culture, IsValidNumber, ParseNumber
			// and FormatNumber see the new site on their next call. useUserOverride is true, so
			// when this culture matches the user's current culture the user's own regional
			// settings can change its separators.
			culture_info = new CultureInfo(num, true);
		}
	}

	/// <summary>
	/// Returns the culture from the last Site assignment, or the initializer culture if Site has
	/// never been set.
	/// </summary>
	public static IFormatProvider Culture
	{
		get
		{
			return culture_info;
		}
	}

	/// <summary>
	/// Returns the same object as NeutralDateFormat. It was built with useUserOverride false, so
	/// regional overrides on the user's machine do not affect it, whatever the site.
	/// </summary>
	public static IFormatProvider NeutralFormat
	{
		get
		{
			return culture_info_format_nodate;
		}
	}

	/// <summary>
	/// Short code per site, one decoded constant per case. An unlisted site gets the same code as
	/// US.
	/// </summary>
	public static string SiteAbbreviation
	{
		get
		{
			switch (site)
			{
				case SiteCodeType.US:
					return StringDecoder.Decode("ᒾᒼ");

				case SiteCodeType.UK:
					return StringDecoder.Decode("ᒾᒴ");

				case SiteCodeType.Australia:
					return StringDecoder.Decode("ᒪᒾ");

				case SiteCodeType.Austria:
					return StringDecoder.Decode("ᒪᒽ");

				case SiteCodeType.Belgium_Dutch:
					return StringDecoder.Decode("ᒫᓎᒷᓕ");

				case SiteCodeType.Belgium_French:
					return StringDecoder.Decode("ᒫᓎᒯᓛ");

				case SiteCodeType.Canada:
					return StringDecoder.Decode("ᒬᒪ");

				case SiteCodeType.China:
					return StringDecoder.Decode("ᒬᒷ");

				case SiteCodeType.France:
					return StringDecoder.Decode("ᒯᒻ");

				case SiteCodeType.Germany:
					return StringDecoder.Decode("ᒭᒮ");

				case SiteCodeType.HongKong:
					return StringDecoder.Decode("ᒱᒴ");

				case SiteCodeType.India:
					return StringDecoder.Decode("ᒲᒷ");

				case SiteCodeType.Ireland:
					return StringDecoder.Decode("ᒲᒮ");

				case SiteCodeType.Italy:
					return StringDecoder.Decode("ᒲᒽ");

				case SiteCodeType.Malaysia:
					return StringDecoder.Decode("ᒶᓂ");

				case SiteCodeType.Netherlands:
					return StringDecoder.Decode("ᒷᒵ");

				case SiteCodeType.Philippines:
					return StringDecoder.Decode("ᒹᒱ");

				case SiteCodeType.Poland:
					return StringDecoder.Decode("ᒹᒵ");

				case SiteCodeType.Singapore:
					return StringDecoder.Decode("ᒼᒰ");

				case SiteCodeType.Spain:
					return StringDecoder.Decode("ᒮᒼ");

				case SiteCodeType.Sweden:
					return StringDecoder.Decode("ᒼᒮ");

				case SiteCodeType.Switzerland:
					return StringDecoder.Decode("ᒬᒱ");

				case SiteCodeType.Taiwan:
					return StringDecoder.Decode("ᒽᓀ");

				default:
					return StringDecoder.Decode("ᒾᒼ");
			}
		}
	}

	/// <summary>
	/// styleKey starts at one decoded value, and only JPY and TWD replace it with a second value.
	/// For most currencies, symbolic picks between two decoded variants of the label. Any currency
	/// not listed falls to the default branch and gets its single short text.
	/// </summary>
	public static void GetCurrencyLabels(CurrencyCodeType currency, bool symbolic, out string text, out string styleKey)
	{
		styleKey = StringDecoder.Decode("ᓤᒙᒣᒷᒛᓦ");
		switch (currency)
		{
			case CurrencyCodeType.INR:
				text = (symbolic ? StringDecoder.Decode("ᒻᓜᒗᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒻᓜᒗᒉ"));
				return;

			case CurrencyCodeType.CAD:
				text = (symbolic ? StringDecoder.Decode("ᒬᒏᓗᓋᓜᓙᒤᒍ") : StringDecoder.Decode("ᒬᒉᒍ"));
				return;

			case CurrencyCodeType.CNY:
				text = (symbolic ? StringDecoder.Decode("ᒏᓗᓋᓜᓙᒤ斬") : StringDecoder.Decode("ᒉ斬"));
				return;

			case CurrencyCodeType.HKD:
				text = (symbolic ? StringDecoder.Decode("ᒱᒴᒍᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒱᒴᒍᒉ"));
				return;

			case CurrencyCodeType.JPY:
				text = (symbolic ? StringDecoder.Decode("ᒏᒌᒚᒟᒞᒤᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᔎᒉ"));
				styleKey = StringDecoder.Decode("ᓤᒙᒣᒷᒙᓦ");
				return;

			case CurrencyCodeType.AUD:
				text = (symbolic ? StringDecoder.Decode("ᒪᒾᒏᓗᓋᓜᓙᒤᒍ") : StringDecoder.Decode("ᒪᒾᒉᒍ"));
				return;

			case CurrencyCodeType.CHF:
				text = (symbolic ? StringDecoder.Decode("ᒬᒱᒯᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒬᒱᒯᒉ"));
				return;

			case CurrencyCodeType.MYR:
				text = (symbolic ? StringDecoder.Decode("ᒶᓂᒻᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒶᓂᒻᒉ"));
				return;

			case CurrencyCodeType.EUR:
				text = (symbolic ? StringDecoder.Decode("ᒮᒾᒻᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒮᒾᒻᒉ"));
				return;

			case CurrencyCodeType.PHP:
				text = (symbolic ? StringDecoder.Decode("ᒹᒱᒹᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒹᒱᒹᒉ"));
				return;

			case CurrencyCodeType.PLN:
				text = (symbolic ? StringDecoder.Decode("ᓣᖫᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᓣᖫᒉ"));
				return;

			case CurrencyCodeType.USD:
				// On the US site, USD ignores symbolic and returns the same short text as the
				// default branch. On every other site it gets the usual pair.
				if (site == SiteCodeType.US)
				{
					text = StringDecoder.Decode("ᒍ");
					return;
				}
				text = (symbolic ? StringDecoder.Decode("ᒾᒼᒏᓗᓋᓜᓙᒤᒍ") : StringDecoder.Decode("ᒾᒼᒉᒍ"));
				return;

			case CurrencyCodeType.SGD:
				text = (symbolic ? StringDecoder.Decode("ᒼᒍᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒼᒍᒉ"));
				return;

			case CurrencyCodeType.TWD:
				text = (symbolic ? StringDecoder.Decode("ᒷᒽᒍᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒷᒽᒍᒉ"));
				styleKey = StringDecoder.Decode("ᓤᒙᒣᒷᒙᓦ");
				return;

			// The GBP label depends on the site, not just the currency. Three sites get one pair,
			// twenty listed sites get another, and any other site gets an empty string.
			case CurrencyCodeType.GBP:
				switch (site)
				{
					case SiteCodeType.US:
					case SiteCodeType.Canada:
					case SiteCodeType.Australia:
						text = (symbolic ? StringDecoder.Decode("ᒰᒫᒹᒏᓗᓋᓜᓙᒤ") : StringDecoder.Decode("ᒰᒫᒹᒉ"));
						return;

					case SiteCodeType.UK:
					case SiteCodeType.Austria:
					case SiteCodeType.Belgium_French:
					case SiteCodeType.France:
					case SiteCodeType.Germany:
					case SiteCodeType.Italy:
					case SiteCodeType.Belgium_Dutch:
					case SiteCodeType.Netherlands:
					case SiteCodeType.Spain:
					case SiteCodeType.Switzerland:
					case SiteCodeType.Taiwan:
					case SiteCodeType.HongKong:
					case SiteCodeType.Singapore:
					case SiteCodeType.India:
					case SiteCodeType.China:
					case SiteCodeType.Ireland:
					case SiteCodeType.Malaysia:
					case SiteCodeType.Philippines:
					case SiteCodeType.Poland:
					case SiteCodeType.Sweden:
						text = (symbolic ? StringDecoder.Decode("ᒏᒌᒚᒟᒜᒤ") : StringDecoder.Decode("ᔌ"));
						return;

					default:
						text = "";
						return;
				}

			case CurrencyCodeType.SEK:
				text = (symbolic ? StringDecoder.Decode("ᒏᓗᓋᓜᓙᒤᓔᓛ") : StringDecoder.Decode("ᒉᓔᓛ"));
				return;

			default:
				text = StringDecoder.Decode("ᒍ");
				return;
		}
	}

	/// <summary>
	/// Accepts whatever double.Parse accepts with NumberStyles.Any under the current site culture,
	/// so thousands and decimal separators follow the site, and then rejects negative results. Zero
	/// is valid. Any exception thrown by the parse, including the one for null input, makes the
	/// result false rather than propagating.
	/// </summary>
	public static bool IsValidNumber(string text)
	{
		try
		{
			double value = double.Parse(text, NumberStyles.Any, culture_info);
			if (value < 0.0)
			{
				return false;
			}
			return true;
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// Uses the same parse as IsValidNumber, but null, empty and unparsable text all give 0.0, so a
	/// caller cannot tell "0" from bad input. Negatives pass through here: "-3" returns -3.0, while
	/// IsValidNumber("-3") returns false.
	/// </summary>
	public static double ParseNumber(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return 0.0;
		}
		try
		{
			return double.Parse(text, NumberStyles.Any, culture_info);
		}
		catch
		{
		}
		return 0.0;
	}

	/// <summary>
	/// Formats with the site culture, so the separators written here are the ones ParseNumber reads
	/// back.
	/// </summary>
	public static string FormatNumber(double value)
	{
		return value.ToString(StringDecoder.Decode("ᒷ"), culture_info);
	}

	public static bool IsUsSite
	{
		get
		{
			SiteCodeType siteCodeType = site;
			return siteCodeType == SiteCodeType.US;
		}
	}

	/// <summary>
	/// Both Belgium variants map to the same country. Any unlisted site falls back to US.
	/// </summary>
	public static CountryCodeType Country
	{
		get
		{
			switch (site)
			{
				case SiteCodeType.US:
					return CountryCodeType.US;

				case SiteCodeType.UK:
					return CountryCodeType.GB;

				case SiteCodeType.Australia:
					return CountryCodeType.AU;

				case SiteCodeType.Canada:
					return CountryCodeType.CA;

				case SiteCodeType.Austria:
					return CountryCodeType.AT;

				case SiteCodeType.Belgium_French:
				case SiteCodeType.Belgium_Dutch:
					return CountryCodeType.BE;

				case SiteCodeType.China:
					return CountryCodeType.CN;

				case SiteCodeType.France:
					return CountryCodeType.FR;

				case SiteCodeType.Germany:
					return CountryCodeType.DE;

				case SiteCodeType.India:
					return CountryCodeType.IN;

				case SiteCodeType.Italy:
					return CountryCodeType.IT;

				case SiteCodeType.Netherlands:
					return CountryCodeType.NL;

				case SiteCodeType.Spain:
					return CountryCodeType.ES;

				case SiteCodeType.Switzerland:
					return CountryCodeType.CH;

				case SiteCodeType.Taiwan:
					return CountryCodeType.TW;

				case SiteCodeType.HongKong:
					return CountryCodeType.HK;

				case SiteCodeType.Ireland:
					return CountryCodeType.IE;

				case SiteCodeType.Malaysia:
					return CountryCodeType.MY;

				case SiteCodeType.Philippines:
					return CountryCodeType.PH;

				case SiteCodeType.Poland:
					return CountryCodeType.PL;

				case SiteCodeType.Singapore:
					return CountryCodeType.SG;

				case SiteCodeType.Sweden:
					return CountryCodeType.SE;

				default:
					return CountryCodeType.US;
			}
		}
	}

	/// <summary>
	/// Nine sites share EUR. Any unlisted site falls back to USD, matching the fallbacks in Country
	/// and SiteAbbreviation.
	/// </summary>
	public static CurrencyCodeType Currency
	{
		get
		{
			switch (site)
			{
				case SiteCodeType.US:
					return CurrencyCodeType.USD;

				case SiteCodeType.UK:
					return CurrencyCodeType.GBP;

				case SiteCodeType.Australia:
					return CurrencyCodeType.AUD;

				case SiteCodeType.Canada:
					return CurrencyCodeType.CAD;

				case SiteCodeType.Austria:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Germany:
				case SiteCodeType.Italy:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Ireland:
					return CurrencyCodeType.EUR;

				case SiteCodeType.China:
					return CurrencyCodeType.CNY;

				case SiteCodeType.India:
					return CurrencyCodeType.INR;

				case SiteCodeType.Switzerland:
					return CurrencyCodeType.CHF;

				case SiteCodeType.Taiwan:
					return CurrencyCodeType.TWD;

				case SiteCodeType.HongKong:
					return CurrencyCodeType.HKD;

				case SiteCodeType.Malaysia:
					return CurrencyCodeType.MYR;

				case SiteCodeType.Philippines:
					return CurrencyCodeType.PHP;

				case SiteCodeType.Poland:
					return CurrencyCodeType.PLN;

				case SiteCodeType.Singapore:
					return CurrencyCodeType.SGD;

				case SiteCodeType.Sweden:
					return CurrencyCodeType.SEK;

				default:
					return CurrencyCodeType.USD;
			}
		}
	}

	/// <summary>
	/// On every false return value is "", and on true it holds a non-empty capture, so callers can
	/// rely on the flag alone. The method runs three steps: reject URLs containing a decoded
	/// marker, require the raw URL to match one of two gating patterns, then extract group 1 from
	/// the URL-decoded text with two patterns in turn.
	/// </summary>
	public static bool TryExtractValue(string url, out string value)
	{
		value = "";
		try
		{
			if (url.IndexOf(StringDecoder.Decode("ᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖ")) != -1)
			{
				return false;
			}
			// The gating patterns are tested on the raw URL before decoding. The second pattern is
			// tried only when the first fails.
			Match match = Regex.Match(url, StringDecoder.Decode("ᓌᓐᓒᓅᒗᒗᒓᓎᓋᓊᓢᓅᒗᒗᒓᒿᓒᓎᓠᒲᓝᓎᓖ"));
			if (!match.Success)
			{
				match = Regex.Match(url, StringDecoder.Decode("ᓌᓖᓅᒗᒗᒓᓎᓋᓊᓢᓅᒗᒗᒓᒲᓝᓎᓖ"));
			}
			if (!match.Success)
			{
				return false;
			}
			// Extraction runs on the decoded text, so percent-encoded characters in the capture
			// are matched in their plain form.
			string input_url = XmlHelper.UrlDecode(url);
			match = Regex.Match(input_url, StringDecoder.Decode("ᓒᓝᓎᓖᓄᒦᓃᓆᒑᓅᓍᒔᒒ"), RegexOptions.IgnoreCase);
			if (match.Success)
			{
				value = match.Groups[1].Value;
				// An empty capture still counts as failure, so a match with nothing in group 1
				// returns false with value "".
				return value.Length > 0;
			}
			// Tried only when the case-insensitive pattern above finds nothing. This second
			// pattern is case-sensitive.
			match = Regex.Match(input_url, StringDecoder.Decode("ᒘᒑᓅᓍᓤᒡᒕᓦᒒᓅᒨ"));
			if (match.Success)
			{
				value = match.Groups[1].Value;
				return value.Length > 0;
			}
			return false;
		}
		catch
		{
			// A null url throws at IndexOf and ends here, as does any regex or decoding failure.
			value = "";
		}
		return false;
	}

	/// <summary>
	/// A narrower form of TryExtractValue: one gating pattern instead of two, and only the first
	/// extraction pattern, which is the same decoded pattern with the same IgnoreCase option. The
	/// same rule holds: value is non-empty exactly when the result is true.
	/// </summary>
	public static bool TryExtractFirstMatch(string url, out string value)
	{
		value = "";
		try
		{
			if (url.IndexOf(StringDecoder.Decode("ᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖ")) != -1)
			{
				return false;
			}
			Match match = Regex.Match(url, StringDecoder.Decode("ᓙᓛᓘᓍᓞᓌᓝᓅᒗᓑᓊᓕᓏᓅᒗᓎᓋᓊᓢᓅᒗᒗᒓᓒᓝᓎᓖ"));
			if (!match.Success)
			{
				return false;
			}
			match = Regex.Match(XmlHelper.UrlDecode(url), StringDecoder.Decode("ᓒᓝᓎᓖᓄᒦᓃᓆᒑᓅᓍᒔᒒ"), RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return false;
			}
			value = match.Groups[1].Value;
			return value.Length > 0;
		}
		catch
		{
			value = "";
		}
		return false;
	}

	/// <summary>
	/// All four outputs are zeroed first, so they have defined values even if
	/// CategoryCatalog.Reload throws. In that case they keep zero or whatever Reload wrote before
	/// throwing, and the exception is logged, not rethrown.
	/// </summary>
	public static void ComputeTimeFields(bool first, bool second, out int c, out int e, out int f, out int g)
	{
		c = (e = (f = (g = 0)));
		try
		{
			// On any site other than US, the second option is forced off before it reaches Reload,
			// whatever the caller passed.
			if (!IsUsSite)
			{
				second = false;
			}
			CategoryCatalog.Reload(first, second, out c, out e, out f, out g);
		}
		catch (Exception ex)
		{
			Logger.LogError(StringDecoder.Decode("ᒼᓒᓝᓎᒶᓐᓛᒗᒰᓎᓝᒬᓊᓝᓎᓐᓘᓛᓒᓎᓜᒣᒉ") + ex.Message);
		}
	}

	/// <summary>
	/// Steps in order: load the persisted latency and offset into memory, time one download of the
	/// time page, set Latency to half the round trip, then parse the server time and set Offset.
	/// Every failure is logged and swallowed, so the method never throws to its caller.
	/// </summary>
	public static void SyncClockWithServer()
	{
		try
		{
			// The persisted values are loaded first. If the download fails, the in-memory latency
			// and offset then match the settings instead of the previous run's values.
			site_time_mutex.WaitOne();
			ebay_latency = site_choice.EbayLatency;
			ebay_offset = site_choice.EbayOffset;
		}
		finally
		{
			site_time_mutex.ReleaseMutex();
		}
		string input;
		// Taken before the request starts, so the measured round trip includes connection setup as
		// well as transfer.
		DateTime now = DateTime.Now;
		try
		{
			WebClient webClient = new WebClient();
			byte[] array = webClient.DownloadData(TimeServiceUrl);
			// A null or empty download leaves both values as loaded from settings, without logging
			// anything.
			if (array != null && array.Length != 0)
			{
				input = Encoding.ASCII.GetString(array);
				if (input.Length > 0)
				{
					DateTime now2 = DateTime.Now;
					TimeSpan timeSpan = now2 - now;
					// One-way latency is estimated as half the round trip. Example: start
					// 12:00:00.000 and end 12:00:00.400 give 400 ms round trip and 200 ms latency.
					TimeSpan a = TimeSpan.FromMilliseconds(timeSpan.TotalMilliseconds / 2.0);
					Latency = a;
					// Group 1 captures the server's time text. Singleline lets the pattern span
					// line breaks in the page. If there is no match, an exception is thrown and
					// logged, and Offset keeps its loaded value while Latency has already been
					// updated.
					Match match = Regex.Match(input, StringDecoder.Decode("ᒽᓑᓎᓅᓜᒔᓘᓏᓏᓒᓌᓒᓊᓕᓅᓜᒔᓎᒫᓊᓢᓅᓜᒔᒽᓒᓖᓎᓅᓜᒔᓒᓜᓅᓜᒔᓗᓘᓠᒣᒗᒓᒨᒥᒑᒨᓒᒣᓋᒒᒧᒑᒗᒓᒨᒒᓅᓜᒔᒹᓄᒼᒭᓆᒽ"), RegexOptions.IgnoreCase | RegexOptions.Singleline);
					if (!match.Success)
					{
						throw new Exception(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓙᓊᓛᓜᓎᒉᓎᒫᓊᓢᒉᓝᓒᓖᓎ"));
					}
					string s = match.Groups[1].Value;
					// Parsed with its own culture instance, so the site culture chosen in the Site
					// setter never changes how the server time is read.
					DateTime dateTime = DateTime.Parse(s, culture_info_time_diff);
					// The offset is the server time minus the local moment the response is
					// estimated to have been produced. Example: start 12:00:00.000, latency 200 ms
					// and server time 12:00:05.200 give 5 s. A positive offset means the server
					// clock is ahead.
					Offset = dateTime - (now + a);
				}
				else
				{
					throw new Exception(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓛᓎᓝᓛᓒᓎᓟᓎᒉᓑᓝᓖᓕ"));
				}
			}
		}
		catch (Exception ex)
		{
			Logger.LogError(StringDecoder.Decode("ᒰᓎᓝᒮᓋᓊᓢᒽᓒᓖᓎᒣᒉ") + ex.Message);
		}
	}

	/// <summary>
	/// Reads and writes hold site_time_mutex, so the field and the settings copy are updated as one
	/// step. The finally blocks release the mutex even if the settings assignment throws. The debug
	/// log runs after release, so logging never holds the lock.
	/// </summary>
	internal static TimeSpan Latency
	{
		get
		{
			try
			{
				site_time_mutex.WaitOne();
				return ebay_latency;
			}
			finally
			{
				site_time_mutex.ReleaseMutex();
			}
		}
		set
		{
			try
			{
				site_time_mutex.WaitOne();
				site_choice.EbayLatency = (ebay_latency = value);
			}
			finally
			{
				site_time_mutex.ReleaseMutex();
			}
			Logger.LogDebug(StringDecoder.Decode("ᒮᓋᓊᓢᒉᓕᓊᓝᓎᓗᓌᓢᒉᓖᓜᓎᓌᓜᒉᒦᒉ") + value.TotalMilliseconds);
		}
	}

	/// <summary>
	/// Uses the same locking and write-through as Latency. TimeZoneCorrection derives its result
	/// from the value stored here.
	/// </summary>
	internal static TimeSpan Offset
	{
		get
		{
			try
			{
				site_time_mutex.WaitOne();
				return ebay_offset;
			}
			finally
			{
				site_time_mutex.ReleaseMutex();
			}
		}
		set
		{
			try
			{
				site_time_mutex.WaitOne();
				site_choice.EbayOffset = (ebay_offset = value);
			}
			finally
			{
				site_time_mutex.ReleaseMutex();
			}
			Logger.LogDebug(StringDecoder.Decode("ᒮᓋᓊᓢᒉᓘᓏᓏᓜᓎᓝᒉᓖᓜᓎᓌᓜᒉᒦᒉ") + value.TotalMilliseconds);
		}
	}

	/// <summary>
	/// Gives the correction that snaps the offset to the nearest multiple of 30 minutes, with a
	/// magnitude of at most 900 s. The int cast drops fractional seconds. C# % keeps the dividend's
	/// sign, which is why negative remainders take their own branches. Examples: 3605 s leaves 5,
	/// giving -5. 1790 s gives 1800-1790 = 10. 3500 s gives 100. -1790 s gives -1800+1790 = -10.
	/// -3500 s gives -100.
	/// </summary>
	internal static TimeSpan TimeZoneCorrection
	{
		get
		{
			int num = (int)ebay_offset.TotalSeconds % 3600;
			int seconds;
			if (num >= 0)
			{
				if (num < 900)
				{
					seconds = -num;
				}
				else if (num < 2700)
				{
					seconds = 1800 - num;
				}
				else
				{
					seconds = 3600 - num;
				}
			}
			else if (num > -900)
			{
				seconds = -num;
			}
			else if (num > -2700)
			{
				seconds = -1800 - num;
			}
			else
			{
				seconds = -3600 - num;
			}
			return TimeSpan.FromSeconds((double)seconds);
		}
	}

	/// <summary>
	/// True for fourteen sites. Their countries are exactly the thirteen accepted by
	/// IsUserInSupportedCountry, since both Belgium sites share one country.
	/// </summary>
	public static bool IsMajorSite
	{
		get
		{
			switch (site)
			{
				case SiteCodeType.US:
				case SiteCodeType.Canada:
				case SiteCodeType.UK:
				case SiteCodeType.Australia:
				case SiteCodeType.Austria:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Germany:
				case SiteCodeType.Italy:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Switzerland:
				case SiteCodeType.Ireland:
					return true;

				default:
					return false;
			}
		}
	}

	/// <summary>
	/// The sites that take PurchaseHistory are those of IsMajorSite minus US and UK. US, UK and
	/// every non-major site take WebPage.
	/// </summary>
	public static SiteTier Tier
	{
		get
		{
			switch (site)
			{
				case SiteCodeType.US:
				case SiteCodeType.UK:
					return SiteTier.WebPage;

				case SiteCodeType.Canada:
				case SiteCodeType.Australia:
				case SiteCodeType.Austria:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Germany:
				case SiteCodeType.Italy:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Switzerland:
				case SiteCodeType.Ireland:
					return SiteTier.PurchaseHistory;
			}
			return SiteTier.WebPage;
		}
	}

	/// <summary>
	/// Checks the signed-in user's own country from eBayUser, not the selected site, so a user can
	/// be supported while browsing another site.
	/// </summary>
	public static bool IsUserInSupportedCountry
	{
		get
		{
			CountryCodeType country_id = eBayUser.Country;
			switch (country_id)
			{
				case CountryCodeType.AU:
				case CountryCodeType.AT:
				case CountryCodeType.BE:
				case CountryCodeType.CA:
				case CountryCodeType.FR:
				case CountryCodeType.DE:
				case CountryCodeType.IE:
				case CountryCodeType.IT:
				case CountryCodeType.NL:
				case CountryCodeType.ES:
				case CountryCodeType.CH:
				case CountryCodeType.GB:
				case CountryCodeType.US:
					return true;

				default:
					return false;
			}
		}
	}

	/// <summary>
	/// A fixed decoded address that does not depend on the selected site.
	/// </summary>
	public static string ApiUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᓜᒣᒘᒘᓊᓙᓒᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓠᓜᒘᓊᓙᓒᒗᓍᓕᓕ");
		}
	}

	/// <summary>
	/// Shares its path with StoreSearchUrl and differs only in host. Both go through BuildUrl, so
	/// they follow the current site.
	/// </summary>
	public static string CompletedSearchUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒖᓌᓘᓖᓙᓕᓎᓝᓎᓍ"), StringDecoder.Decode("ᒘᓜᓎᓊᓛᓌᓑᒘᓜᓎᓊᓛᓌᓑᒗᓍᓕᓕ"));
		}
	}

	public static string StoreSearchUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒗᓜᓝᓘᓛᓎᓜ"), StringDecoder.Decode("ᒘᓜᓎᓊᓛᓌᓑᒘᓜᓎᓊᓛᓌᓑᒗᓍᓕᓕ"));
		}
	}

	/// <summary>
	/// US gets the base address alone, each other listed site gets a per-site suffix, and an
	/// unlisted site gets an empty string rather than the US address.
	/// </summary>
	public static string PicturesBaseUrl
	{
		get
		{
			string text = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓒᓌᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓊᓠᒘᓙᓒᓌᓜᒘ");

			switch (site)
			{
				case SiteCodeType.US:
					return text;

				case SiteCodeType.UK:
					return text + StringDecoder.Decode("ᓞᓔᒘ");

				case SiteCodeType.Australia:
					return text + StringDecoder.Decode("ᓊᓞᒘ");

				case SiteCodeType.Austria:
					return text + StringDecoder.Decode("ᓊᓝᒘ");

				case SiteCodeType.Belgium_Dutch:
					return text + StringDecoder.Decode("ᓋᓎᓗᓕᒘ");

				case SiteCodeType.Belgium_French:
					return text + StringDecoder.Decode("ᓋᓎᓏᓛᒘ");

				case SiteCodeType.Canada:
					return text + StringDecoder.Decode("ᓌᓊᒘ");

				case SiteCodeType.China:
					return text + StringDecoder.Decode("ᓌᓗᒘ");

				case SiteCodeType.France:
					return text + StringDecoder.Decode("ᓏᓛᒘ");

				case SiteCodeType.Germany:
					return text + StringDecoder.Decode("ᓍᓎᒘ");

				case SiteCodeType.India:
					return text + StringDecoder.Decode("ᓒᓗᒘ");

				case SiteCodeType.Italy:
					return text + StringDecoder.Decode("ᓒᓝᒘ");

				case SiteCodeType.Netherlands:
					return text + StringDecoder.Decode("ᓗᓕᒘ");

				case SiteCodeType.Spain:
					return text + StringDecoder.Decode("ᓎᓜᒘ");

				case SiteCodeType.Switzerland:
					return text + StringDecoder.Decode("ᓌᓑᒘ");

				case SiteCodeType.Taiwan:
					return text + StringDecoder.Decode("ᓝᓠᒘ");

				case SiteCodeType.HongKong:
					return text + StringDecoder.Decode("ᓑᓔᒘ");

				case SiteCodeType.Ireland:
					return text + StringDecoder.Decode("ᓒᓎᒘ");

				case SiteCodeType.Malaysia:
					return text + StringDecoder.Decode("ᓖᓢᒘ");

				case SiteCodeType.Philippines:
					return text + StringDecoder.Decode("ᓙᓑᒘ");

				case SiteCodeType.Poland:
					return text + StringDecoder.Decode("ᓙᓕᒘ");

				case SiteCodeType.Singapore:
					return text + StringDecoder.Decode("ᓜᓐᒘ");

				case SiteCodeType.Sweden:
					return text + StringDecoder.Decode("ᓜᓎᒘ");

				default:
					return "";
			}
		}
	}

	/// <summary>
	/// Passes an empty path, so the result is just the scheme, host and site fragment.
	/// </summary>
	public static string HomeUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓠᓠᓠ"), "");
		}
	}

	/// <summary>
	/// US and unlisted sites get the URL back unchanged. Every other site passes its own decoded
	/// domain to ReplaceDomain.
	/// </summary>
	internal static string ApplySiteSuffix(string url)
	{
		switch (site)
		{
			case SiteCodeType.US:
				return url;

			case SiteCodeType.UK:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᒗᓞᓔ"));

			case SiteCodeType.Australia:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᓖᒗᓊᓞ"));

			case SiteCodeType.Austria:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓊᓝ"));

			case SiteCodeType.Belgium_Dutch:
				return ReplaceDomain(url, StringDecoder.Decode("ᓋᓎᓗᓕᒗᓎᓋᓊᓢᒗᓋᓎ"));

			case SiteCodeType.Belgium_French:
				return ReplaceDomain(url, StringDecoder.Decode("ᓋᓎᓏᓛᒗᓎᓋᓊᓢᒗᓋᓎ"));

			case SiteCodeType.Canada:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓊ"));

			case SiteCodeType.China:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᓖᒗᓌᓗ"));

			case SiteCodeType.France:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓏᓛ"));

			case SiteCodeType.Germany:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓍᓎ"));

			case SiteCodeType.India:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓒᓗ"));

			case SiteCodeType.Italy:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓒᓝ"));

			case SiteCodeType.Netherlands:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓗᓕ"));

			case SiteCodeType.Spain:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓎᓜ"));

			case SiteCodeType.Switzerland:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓑ"));

			case SiteCodeType.Taiwan:
				return ReplaceDomain(url, StringDecoder.Decode("ᓝᓠᒗᓎᓋᓊᓢᒗᓌᓘᓖ"));

			case SiteCodeType.HongKong:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᓖᒗᓑᓔ"));

			case SiteCodeType.Ireland:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓒᓎ"));

			case SiteCodeType.Malaysia:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᓖᒗᓖᓢ"));

			case SiteCodeType.Philippines:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓙᓑ"));

			case SiteCodeType.Poland:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓙᓕ"));

			case SiteCodeType.Singapore:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᓖᒗᓜᓐ"));

			case SiteCodeType.Sweden:
				return ReplaceDomain(url, StringDecoder.Decode("ᓎᓋᓊᓢᒗᓜᓎ"));

			default:
				return url;
		}
	}

	/// <summary>
	/// string.Replace is case-sensitive and replaces every occurrence of the fixed fragment with
	/// the domain plus a separator. A URL without that fragment comes back unchanged.
	/// </summary>
	private static string ReplaceDomain(string url, string domain)
	{
		return url.Replace(StringDecoder.Decode("ᓎᓋᓊᓢᒗᓌᓘᓖᒘ"), domain + StringDecoder.Decode("ᒘ"));
	}

	public static string MyEbayUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓖᓢ"), StringDecoder.Decode("ᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒶᓢᓎᒫᓊᓢ"));
		}
	}

	public static string BuyHubUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓑᓞᓋ"), StringDecoder.Decode("ᒘᓋᓞᓢ"));
		}
	}

	/// <summary>
	/// Only China adds an extra path to the built address. Listed sites get the base, and an
	/// unlisted site gets an empty string.
	/// </summary>
	public static string CommunityUrl
	{
		get
		{
			string text = BuildUrl(StringDecoder.Decode("ᓑᓞᓋ"), StringDecoder.Decode("ᒘᓌᓘᓖᓖᓞᓗᓒᓝᓢ"));
			switch (site)
			{
				case SiteCodeType.US:
				case SiteCodeType.Canada:
				case SiteCodeType.UK:
				case SiteCodeType.Australia:
				case SiteCodeType.Austria:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Germany:
				case SiteCodeType.Italy:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Switzerland:
				case SiteCodeType.Taiwan:
				case SiteCodeType.HongKong:
				case SiteCodeType.Singapore:
				case SiteCodeType.India:
				case SiteCodeType.Ireland:
				case SiteCodeType.Malaysia:
				case SiteCodeType.Philippines:
				case SiteCodeType.Poland:
				case SiteCodeType.Sweden:
					return text;

				case SiteCodeType.China:
					return text + StringDecoder.Decode("ᒘᓒᓗᓍᓎᓡᒗᓑᓝᓖᓕ");

				default:
					return "";
			}
		}
	}

	/// <summary>
	/// US has its own query suffix, and Austria and Germany share another. The remaining listed
	/// sites get the bare built address, and unlisted sites get an empty string.
	/// </summary>
	public static string HelpUrl
	{
		get
		{
			string text = BuildUrl(StringDecoder.Decode("ᓙᓊᓐᓎᓜ"), StringDecoder.Decode("ᒘᓑᓎᓕᓙᒘᓒᓗᓍᓎᓡᒗᓑᓝᓖᓕ"));
			switch (site)
			{
				case SiteCodeType.US:
					return text + StringDecoder.Decode("ᒨᓜᓜᒹᓊᓐᓎᒷᓊᓖᓎᒦᓑᒣᓑᒣᓑᓎᓕᓙᒣᒾᒼ");

				case SiteCodeType.Austria:
				case SiteCodeType.Germany:
					return text + StringDecoder.Decode("ᒨᓜᓜᒹᓊᓐᓎᒷᓊᓖᓎᒦᓑᒣᓑᒣᓑᓎᓕᓙᒣᒭᒮ");

				case SiteCodeType.Canada:
				case SiteCodeType.UK:
				case SiteCodeType.Australia:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Italy:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Switzerland:
				case SiteCodeType.Taiwan:
				case SiteCodeType.HongKong:
				case SiteCodeType.Singapore:
				case SiteCodeType.India:
				case SiteCodeType.China:
				case SiteCodeType.Ireland:
				case SiteCodeType.Malaysia:
				case SiteCodeType.Philippines:
				case SiteCodeType.Poland:
				case SiteCodeType.Sweden:
					return text;

				default:
					return "";
			}
		}
	}

	public static string MarketingUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓊᓠᒘᓖᓊᓛᓔᓎᓝᓒᓗᓐᒗᓜᓑᓝᓖᓕ");
		}
	}

	public static string AnnouncementsUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓊᓠᒘᓊᓗᓗᓘᓞᓗᓌᓎᒗᓜᓑᓝᓖᓕ");
		}
	}

	public static string ChatterUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓎᓋᓊᓢᓌᓑᓊᓝᓝᓎᓛᒗᓌᓘᓖᒘ");
		}
	}

	public static string AdvancedSearchUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑ"), StringDecoder.Decode("ᒘᓠᓜᒘᓜᓎᓊᓛᓌᓑᒘᒪᓍᓟᒼᓎᓊᓛᓌᓑᒨᓜᓘᓏᓒᓗᓍᓝᓢᓙᓎᒦᒚᒜ"));
		}
	}

	/// <summary>
	/// Switzerland is grouped here with Austria and Germany, unlike in HelpUrl, and Italy has its
	/// own suffix. Unlisted sites get an empty string.
	/// </summary>
	public static string SiteMapUrl
	{
		get
		{
			string text = BuildUrl(StringDecoder.Decode("ᓙᓊᓐᓎᓜ"), StringDecoder.Decode("ᒘᓜᓒᓝᓎᓖᓊᓙᒗᓑᓝᓖᓕ"));
			switch (site)
			{
				case SiteCodeType.US:
					return text + StringDecoder.Decode("ᒨᓜᓜᒹᓊᓐᓎᒷᓊᓖᓎᒦᓑᒣᓑᒣᓜᓖᓊᓙᒣᒾᒼ");

				case SiteCodeType.Austria:
				case SiteCodeType.Germany:
				case SiteCodeType.Switzerland:
					return text + StringDecoder.Decode("ᒨᓜᓜᒹᓊᓐᓎᒷᓊᓖᓎᒦᓑᒣᓑᒣᓜᓖᓊᓙᒣᒭᒮ");

				case SiteCodeType.Italy:
					return text + StringDecoder.Decode("ᒨᓜᓜᒹᓊᓐᓎᒷᓊᓖᓎᒦᓑᒣᓑᒣᓜᓖᓊᓙᒣᒲᒽ");

				case SiteCodeType.Canada:
				case SiteCodeType.UK:
				case SiteCodeType.Australia:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Taiwan:
				case SiteCodeType.HongKong:
				case SiteCodeType.Singapore:
				case SiteCodeType.India:
				case SiteCodeType.China:
				case SiteCodeType.Ireland:
				case SiteCodeType.Malaysia:
				case SiteCodeType.Philippines:
				case SiteCodeType.Poland:
				case SiteCodeType.Sweden:
					return text;

				default:
					return "";
			}
		}
	}

	public static string ThumbnailBaseUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓝᓑᓞᓖᓋᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓙᓒᓌᓝᒘ");
		}
	}

	/// <summary>
	/// Read by SyncClockWithServer. The address is fixed and does not follow the selected site.
	/// </summary>
	private static string TimeServiceUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓟᓒᓟᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒮᓋᓊᓢᒽᓒᓖᓎ");
		}
	}

	public static string UpdateInfoUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓍᓘᓠᓗᓕᓘᓊᓍᒘᓋᓒᓗᒘᓞᓙᓍᓊᓝᓎᒭᓎᓜᓌᒛᒗᓡᓖᓕ");
		}
	}

	public static string ViewItemUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓌᓐᓒ"), StringDecoder.Decode("ᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒿᓒᓎᓠᒲᓝᓎᓖᒏᓒᓝᓎᓖᒦ"));
		}
	}

	public static string CgiUrl
	{
		get
		{
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓌᓐᓒᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕ");
		}
	}

	public static string FeedbackUrl
	{
		get
		{
			// A further decoded suffix is appended after the value returned by BuildUrl, so it is
			// not part of the path argument.
			return BuildUrl(StringDecoder.Decode("ᓏᓎᓎᓍᓋᓊᓌᓔ"), StringDecoder.Decode("ᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒿᓒᓎᓠᒯᓎᓎᓍᓋᓊᓌᓔᒛᒏᓞᓜᓎᓛᓒᓍᒦ")) + StringDecoder.Decode("ᓤᒙᓦᒏᓏᓝᓊᓋᒦᒯᓎᓎᓍᓋᓊᓌᓔᒪᓜᒼᓎᓕᓕᓎᓛ");
		}
	}

	public static string Cgi6Ws1Url
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓌᓐᓒᒟ"), StringDecoder.Decode("ᒘᓠᓜᒚᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕ"));
		}
	}

	public static string Cgi6Url
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓌᓐᓒᒟ"), StringDecoder.Decode("ᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕ"));
		}
	}

	public static string OfferUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓘᓏᓏᓎᓛ"), StringDecoder.Decode("ᒘᓠᓜᒜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕ"));
		}
	}

	/// <summary>
	/// Returns the same host fragment that BuildUrl inserts, set by the Site setter or by the field
	/// initializer before any assignment.
	/// </summary>
	public static string SiteDomain
	{
		get
		{
			return st_culture_cur_lang;
		}
	}

	public static string ListingsUrl
	{
		get
		{
			return BuildUrl(StringDecoder.Decode("ᓕᓒᓜᓝᓒᓗᓐᓜ"), StringDecoder.Decode("ᒘᓈᓀᒙᒺᒺᓏᓌᓕᓃᒜᒺᒺᓏᓌᓘᓃᒚᒺᒺᓕᓘᓌᓝᓃᒼᓑᓘᓠᒬᓊᓝᒲᓍᓜᒺᒺᓜᓊᓕᓘᓌᓊᓝᓒᓘᓗᓃᓊᓟᓊᓒᓕᓊᓋᓕᓎᓝᓘᓜᓒᓝᓎᒺᒺᓜᓘᓌᓖᓍᓃᒵᓒᓜᓝᓒᓗᓐᒬᓊᓝᓎᓐᓘᓛᓢᒵᓒᓜᓝ"));
		}
	}

	/// <summary>
	/// Appends three decoded fragments in a fixed order to whatever the builder already holds. It
	/// does not clear or reorder the builder, so callers must call it at the point where this text
	/// belongs.
	/// </summary>
	public static void AppendHeaders(StringBuilder builder)
	{
		builder.Append(StringDecoder.Decode("ᒥᒶᒮᒽᒪᒉᓑᓝᓝᓙᒖᓎᓚᓞᓒᓟᒦᒋᒬᓘᓗᓝᓎᓗᓝᒖᒽᓢᓙᓎᒋᒉ"));
		builder.Append(StringDecoder.Decode("ᓌᓘᓗᓝᓎᓗᓝᒦᒋᓝᓎᓡᓝᒘᓑᓝᓖᓕᒤᒉᓌᓑᓊᓛᓜᓎᓝᒦ"));
		builder.Append(StringDecoder.Decode("ᒾᒽᒯᒖᒡᒋᒧ"));
	}

	public static Encoding GetTextEncoding()
	{
		return uni_Encoding;
	}

	/// <summary>
	/// Uses the single-string Headers.Add overload, which expects the header name and value
	/// together in one string.
	/// </summary>
	public static void AddRequestHeader(WebRequest request)
	{
		request.Headers.Add(StringDecoder.Decode("ᒪᓌᓌᓎᓙᓝᒖᒵᓊᓗᓐᓞᓊᓐᓎᒣᒉᒾᒽᒯᒖᒡ"));
	}

	/// <summary>
	/// Always decodes the stream with the same encoding that GetTextEncoding returns, UTF-8,
	/// whatever charset the response declares.
	/// </summary>
	public static StreamReader CreateReader(string url, Stream stream)
	{
		return new StreamReader(stream, uni_Encoding);
	}

	public static IFormatProvider NeutralDateFormat
	{
		get
		{
			return culture_info_format_nodate;
		}
	}

	/// <summary>
	/// Formats three arguments into one decoded template: the host, the current site fragment and
	/// the path. Because the fragment changes with Site, every property built here follows the
	/// latest Site assignment.
	/// </summary>
	public static string BuildUrl(string host, string path)
	{
		return string.Format(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓤᒙᓦᓤᒚᓦᓤᒛᓦ"), host, st_culture_cur_lang, path);
	}

	/// <summary>
	/// Leaves the URL unchanged when Prospector's secondary flag is off. Otherwise it wraps the
	/// URL-encoded link behind a prefix: a fixed prefix if TryExtractFirstMatch succeeds, or else a
	/// prefix chosen by the item's own site.
	/// </summary>
	public static string FormatSiteMessage(string itemKey, string url)
	{
		if (!Prospector.GetSecondaryFlag())
		{
			return url;
		}
		string text;
		// Only the success flag is used here. The extracted text is not placed in the result, and
		// the whole original URL is encoded after the fixed prefix.
		if (TryExtractFirstMatch(url, out text))
		{
			return string.Format(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒡᒢᒠᒚᒖᒞᒟᒙᒚᒠᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒡᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ"), XmlHelper.UrlEncode(url));
		}
		// A null key skips the cache lookup. A key not found in ItemCache also leaves item null,
		// and both cases fall back to the currently selected site.
		ZalvoTra.eBayItem item = null;
		if (itemKey != null)
		{
			item = ItemCache.Find(itemKey, 0);
		}
		SiteCodeType siteCodeType = ((item != null) ? item.Site : site);
		string text2 = "";
		switch (siteCodeType)
		{
			case SiteCodeType.US:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒚᒚᒖᒞᒜᒛᒙᒙᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Austria:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒞᒛᒛᒚᒖᒞᒜᒝᒟᒢᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Australia:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒙᒞᒖᒞᒜᒝᒠᒙᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			// Both Belgium variants share one prefix, as they share one country in Country.
			case SiteCodeType.Belgium_French:
			case SiteCodeType.Belgium_Dutch:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒚᒞᒞᒜᒖᒞᒜᒝᒠᒚᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Canada:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒙᒟᒖᒞᒜᒝᒠᒜᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.France:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒙᒢᒖᒞᒜᒝᒠᒟᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Germany:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒙᒠᒖᒞᒜᒝᒠᒠᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.HongKong:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒜᒝᒛᒛᒖᒞᒜᒝᒠᒞᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.India:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒝᒟᒡᒟᒖᒞᒜᒝᒠᒛᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Ireland:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒞᒛᒡᒛᒖᒞᒜᒝᒟᒡᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Italy:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒛᒝᒖᒞᒜᒝᒠᒡᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Netherlands:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒚᒜᒝᒟᒖᒞᒜᒝᒡᒛᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Singapore:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒜᒝᒛᒜᒖᒞᒜᒝᒠᒝᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Spain:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒚᒚᒡᒞᒖᒞᒜᒝᒠᒢᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.Switzerland:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒞᒛᒛᒛᒖᒞᒜᒝᒡᒙᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;

			case SiteCodeType.UK:
				text2 = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒚᒙᒖᒞᒜᒝᒡᒚᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒝᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦᒏᓖᓙᓛᓎᒦ");
				break;
		}
		// Sites without a case here, such as China or Sweden, leave text2 empty and get the URL
		// back unwrapped.
		if (text2.Length > 0)
		{
			return string.Format(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), text2, XmlHelper.UrlEncode(url));
		}
		return url;
	}

	/// <summary>
	/// True for seventeen sites: the fourteen major sites plus Hong Kong, Singapore and India.
	/// </summary>
	public static bool SupportsRedirect
	{
		get
		{
			switch (site)
			{
				case SiteCodeType.US:
				case SiteCodeType.Canada:
				case SiteCodeType.UK:
				case SiteCodeType.Australia:
				case SiteCodeType.Austria:
				case SiteCodeType.Belgium_French:
				case SiteCodeType.France:
				case SiteCodeType.Germany:
				case SiteCodeType.Italy:
				case SiteCodeType.Belgium_Dutch:
				case SiteCodeType.Netherlands:
				case SiteCodeType.Spain:
				case SiteCodeType.Switzerland:
				case SiteCodeType.HongKong:
				case SiteCodeType.Singapore:
				case SiteCodeType.India:
				case SiteCodeType.Ireland:
					return true;

				default:
					return false;
			}
		}
	}

	/// <summary>
	/// On supported sites, puts the URL-encoded link after the base returned by
	/// AppInfo.GetRedirectBase. Other sites get the URL back unchanged.
	/// </summary>
	public static string PrefixForSite(string url)
	{
		if (SupportsRedirect)
		{
			return string.Format(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), AppInfo.GetRedirectBase(), XmlHelper.UrlEncode(url));
		}
		return url;
	}

	/// <summary>
	/// A private constructor, so the class cannot be instantiated and all of its state lives in the
	/// static members.
	/// </summary>
	private SiteContext()
	{
	}

	/// <summary>
	/// Starts with the same decoded value that the US and default branches of the Site setter
	/// assign, so BuildUrl gives a usable host before Initialize runs.
	/// </summary>
	private static string st_culture_cur_lang = StringDecoder.Decode("ᒗᓎᓋᓊᓢᒗᓌᓘᓖ");
	/// <summary>
	/// The culture used before the first Site assignment. The Site setter replaces it on every
	/// assignment.
	/// </summary>
	private static CultureInfo culture_info = new CultureInfo(StringDecoder.Decode("ᓎᓗᒖᒾᒼ"), true);
	/// <summary>
	/// Guards ebay_latency and ebay_offset, and the settings writes in the Latency and Offset
	/// setters.
	/// </summary>
	private static Mutex site_time_mutex = new Mutex();
	/// <summary>
	/// A separate instance used only for parsing server time, so it is never replaced when Site
	/// changes.
	/// </summary>
	private static CultureInfo culture_info_time_diff = new CultureInfo(StringDecoder.Decode("ᓎᓗᒖᒾᒼ"), true);
	private static TimeSpan ebay_latency = TimeSpan.Zero;
	private static TimeSpan ebay_offset = TimeSpan.Zero;
	/// <summary>
	/// Built with useUserOverride false, so the user's regional overrides never alter it.
	/// NeutralFormat and NeutralDateFormat both return it.
	/// </summary>
	private static CultureInfo culture_info_format_nodate = new CultureInfo(StringDecoder.Decode("ᓎᓗᒖᒾᒼ"), false);
	/// <summary>
	/// Shared by GetTextEncoding and CreateReader, so text is read with the same encoding it is
	/// reported in.
	/// </summary>
	private static Encoding uni_Encoding = Encoding.UTF8;
}
