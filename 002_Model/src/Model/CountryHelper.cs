/*
 * Keeps one static table that pairs CountryEnum values with lowercase two-letter abbreviations,
 * and looks it up in both directions. The static constructor fills the table once, before either
 * public method first runs, and nothing here changes it afterwards. GetAbbreviation goes from a
 * country to its abbreviation. GetCountryCode goes the other way, and because several countries
 * share an abbreviation it settles ties by taking the lowest enum value. Both methods walk the
 * table's keys one by one instead of hashing a key, so a call may visit up to all 225 entries.
 */
using System.Collections;

namespace eBay.SDK.Model
{
	/// <summary>
	/// This class helps resolving various issues related to country types.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class CountryHelper
	{
		/// <summary>
		/// Keys are boxed CountryEnum values and values are abbreviation strings, so each read
		/// needs a cast back to string, as both methods do. Keys are unique but several keys share
		/// one value, so the reverse mapping is not one-to-one.
		/// </summary>
		static private Hashtable mCodeAbbr;

		/// <summary>
		/// Runs once, before the first access to any static member, so the table is complete
		/// whenever either method reads it. Hashtable.Add throws ArgumentException on a repeated
		/// key, so listing a country twice would make this constructor fail and every later use of
		/// the type throw TypeInitializationException. Repeated abbreviations are accepted.
		/// </summary>
		static CountryHelper()
		{
	    	mCodeAbbr = new Hashtable ();
			mCodeAbbr.Add (CountryEnum.Afghanistan, "af");
			mCodeAbbr.Add (CountryEnum.Albania, "al");
			mCodeAbbr.Add (CountryEnum.Algeria, "dz");
			mCodeAbbr.Add (CountryEnum.American_Samoa, "as");
			mCodeAbbr.Add (CountryEnum.Andorra, "ad");
			mCodeAbbr.Add (CountryEnum.Anguilla, "ai");
			mCodeAbbr.Add (CountryEnum.Antigua_and_Barbuda, "ag");
			mCodeAbbr.Add (CountryEnum.Argentina, "ar");
			mCodeAbbr.Add (CountryEnum.Armenia, "am");
			mCodeAbbr.Add (CountryEnum.Aruba, "aw");
			mCodeAbbr.Add (CountryEnum.Australia, "au");
			mCodeAbbr.Add (CountryEnum.Austria, "at");
			mCodeAbbr.Add (CountryEnum.Azerbaijan_Republic, "az");
			mCodeAbbr.Add (CountryEnum.Bahamas, "bs");
			mCodeAbbr.Add (CountryEnum.Bahrain, "bh");
			mCodeAbbr.Add (CountryEnum.Bangladesh, "bd");
			mCodeAbbr.Add (CountryEnum.Barbados, "bb");
			mCodeAbbr.Add (CountryEnum.Belarus, "by");
			mCodeAbbr.Add (CountryEnum.Belgium, "be");
			mCodeAbbr.Add (CountryEnum.Belize, "bz");
			mCodeAbbr.Add (CountryEnum.Benin, "bj");
			mCodeAbbr.Add (CountryEnum.Bermuda, "bm");
			mCodeAbbr.Add (CountryEnum.Bhutan, "bt");
			mCodeAbbr.Add (CountryEnum.Bolivia, "bo");
			mCodeAbbr.Add (CountryEnum.Bosnia_and_Herzegovina, "ba");
			mCodeAbbr.Add (CountryEnum.Botswana, "bw");
			mCodeAbbr.Add (CountryEnum.Brazil, "br");
			mCodeAbbr.Add (CountryEnum.British_Virgin_Islands, "vg");
			mCodeAbbr.Add (CountryEnum.Brunei_Darussalam, "bn");
			mCodeAbbr.Add (CountryEnum.Bulgaria, "bg");
			mCodeAbbr.Add (CountryEnum.Burkina_Faso, "bf");
			mCodeAbbr.Add (CountryEnum.Burma, "mm");
			mCodeAbbr.Add (CountryEnum.Burundi, "bi");
			mCodeAbbr.Add (CountryEnum.Cambodia, "kh");
			mCodeAbbr.Add (CountryEnum.Cameroon, "cm");
			mCodeAbbr.Add (CountryEnum.Canada, "ca");
			mCodeAbbr.Add (CountryEnum.Cape_Verde_Islands, "cv");
			mCodeAbbr.Add (CountryEnum.Cayman_Islands, "ky");
			mCodeAbbr.Add (CountryEnum.Central_African_Republic, "cf");
			mCodeAbbr.Add (CountryEnum.Chad, "td");
			mCodeAbbr.Add (CountryEnum.Chile, "cl");
			mCodeAbbr.Add (CountryEnum.China, "cn");
			mCodeAbbr.Add (CountryEnum.Colombia, "co");
			mCodeAbbr.Add (CountryEnum.Comoros, "km");
			mCodeAbbr.Add (CountryEnum.Congo_Democratic_Republic_of_the, "zr");
			mCodeAbbr.Add (CountryEnum.Congo_Republic_of_the, "cg");
			mCodeAbbr.Add (CountryEnum.Cook_Islands, "ck");
			mCodeAbbr.Add (CountryEnum.Costa_Rica, "cr");
			mCodeAbbr.Add (CountryEnum.Cote_d_Ivoire, "ci");
			mCodeAbbr.Add (CountryEnum.Croatia_Republic_of_the, "hr");
			mCodeAbbr.Add (CountryEnum.Cuba, "cu");
			mCodeAbbr.Add (CountryEnum.Cyprus, "cy");
			mCodeAbbr.Add (CountryEnum.Czech_Republic, "cz");
			mCodeAbbr.Add (CountryEnum.Denmark, "dk");
			mCodeAbbr.Add (CountryEnum.Djibouti, "dj");
			mCodeAbbr.Add (CountryEnum.Dominica, "dm");
			mCodeAbbr.Add (CountryEnum.Dominican_Republic, "do");
			mCodeAbbr.Add (CountryEnum.Ecuador, "ec");
			mCodeAbbr.Add (CountryEnum.Egypt, "eg");
			mCodeAbbr.Add (CountryEnum.El_Salvador, "sv");
			mCodeAbbr.Add (CountryEnum.Equatorial_Guinea, "gq");
			mCodeAbbr.Add (CountryEnum.Eritrea, "er");
			mCodeAbbr.Add (CountryEnum.Estonia, "ee");
			mCodeAbbr.Add (CountryEnum.Ethiopia, "et");
			mCodeAbbr.Add (CountryEnum.Falkland_Islands, "fk");
			mCodeAbbr.Add (CountryEnum.Fiji, "fj");
			mCodeAbbr.Add (CountryEnum.Finland, "fi");
			mCodeAbbr.Add (CountryEnum.France, "fr");
			mCodeAbbr.Add (CountryEnum.French_Guiana, "gf");
			mCodeAbbr.Add (CountryEnum.French_Polynesia, "pf");
			mCodeAbbr.Add (CountryEnum.Gabon_Republic, "ga");
			mCodeAbbr.Add (CountryEnum.Gambia, "gm");
			mCodeAbbr.Add (CountryEnum.Georgia, "ge");
			mCodeAbbr.Add (CountryEnum.Germany, "de");
			mCodeAbbr.Add (CountryEnum.Ghana, "gh");
			mCodeAbbr.Add (CountryEnum.Gibraltar, "gi");
			mCodeAbbr.Add (CountryEnum.Greece, "gr");
			mCodeAbbr.Add (CountryEnum.Greenland, "gl");
			mCodeAbbr.Add (CountryEnum.Grenada, "gd");
			mCodeAbbr.Add (CountryEnum.Guadeloupe, "gp");
			mCodeAbbr.Add (CountryEnum.Guam, "gu");
			mCodeAbbr.Add (CountryEnum.Guatemala, "gt");
			// 'qq' is also given to Moldova and Saint_Kitts_Nevis, so GetCountryCode("qq") returns
			// whichever of these three has the lowest enum value, and never the other two.
			mCodeAbbr.Add (CountryEnum.Guernsey, "qq");
			mCodeAbbr.Add (CountryEnum.Guinea, "gn");
			mCodeAbbr.Add (CountryEnum.Guinea_Bissau, "gw");
			mCodeAbbr.Add (CountryEnum.Guyana, "gy");
			mCodeAbbr.Add (CountryEnum.Haiti, "ht");
			mCodeAbbr.Add (CountryEnum.Honduras, "hn");
			mCodeAbbr.Add (CountryEnum.Hong_Kong, "hk");
			mCodeAbbr.Add (CountryEnum.Hungary, "hu");
			mCodeAbbr.Add (CountryEnum.Iceland, "is");
			mCodeAbbr.Add (CountryEnum.India, "in");
			mCodeAbbr.Add (CountryEnum.Indonesia, "id");
			mCodeAbbr.Add (CountryEnum.Iran, "ir");
			mCodeAbbr.Add (CountryEnum.Iraq, "iq");
			mCodeAbbr.Add (CountryEnum.Ireland, "ie");
			mCodeAbbr.Add (CountryEnum.Israel, "il");
			mCodeAbbr.Add (CountryEnum.Italy, "it");
			mCodeAbbr.Add (CountryEnum.Jamaica, "jm");
			// 'sj' is shared with Svalbard, so a reverse lookup of 'sj' returns only the one of
			// this pair with the lower enum value.
			mCodeAbbr.Add (CountryEnum.Jan_Mayen, "sj");
			// Shares 'uk' with United_Kingdom: GetAbbreviation(Jersey) still returns 'uk', but
			// GetCountryCode("uk") yields only one of the two.
			mCodeAbbr.Add (CountryEnum.Jersey, "uk");
			mCodeAbbr.Add (CountryEnum.Jordan, "jo");
			mCodeAbbr.Add (CountryEnum.Kazakhstan, "kz");
			mCodeAbbr.Add (CountryEnum.Kenya_Coast_Republic, "ke");
			mCodeAbbr.Add (CountryEnum.Kiribati, "ki");
			mCodeAbbr.Add (CountryEnum.Korea_North, "kp");
			mCodeAbbr.Add (CountryEnum.Korea_South, "kr");
			mCodeAbbr.Add (CountryEnum.Kuwait, "kw");
			mCodeAbbr.Add (CountryEnum.Kyrgyzstan, "kg");
			mCodeAbbr.Add (CountryEnum.Laos, "la");
			mCodeAbbr.Add (CountryEnum.Latvia, "lv");
			mCodeAbbr.Add (CountryEnum.Lebanon_South, "lb");
			mCodeAbbr.Add (CountryEnum.Lesotho, "ls");
			mCodeAbbr.Add (CountryEnum.Liberia, "lr");
			mCodeAbbr.Add (CountryEnum.Libya, "ly");
			mCodeAbbr.Add (CountryEnum.Liechtenstein, "li");
			mCodeAbbr.Add (CountryEnum.Lithuania, "lt");
			mCodeAbbr.Add (CountryEnum.Luxembourg, "lu");
			mCodeAbbr.Add (CountryEnum.Macau, "mo");
			mCodeAbbr.Add (CountryEnum.Macedonia, "mk");
			mCodeAbbr.Add (CountryEnum.Madagascar, "mg");
			mCodeAbbr.Add (CountryEnum.Malawi, "mw");
			mCodeAbbr.Add (CountryEnum.Malaysia, "my");
			mCodeAbbr.Add (CountryEnum.Maldives, "mv");
			mCodeAbbr.Add (CountryEnum.Mali, "ml");
			mCodeAbbr.Add (CountryEnum.Malta, "mt");
			mCodeAbbr.Add (CountryEnum.Marshall_Islands, "mh");
			mCodeAbbr.Add (CountryEnum.Martinique, "mq");
			mCodeAbbr.Add (CountryEnum.Mauritania, "mr");
			mCodeAbbr.Add (CountryEnum.Mauritius, "mu");
			mCodeAbbr.Add (CountryEnum.Mayotte, "yt");
			mCodeAbbr.Add (CountryEnum.Mexico, "mx");
			// Second of the three entries using 'qq', alongside Guernsey and Saint_Kitts_Nevis.
			mCodeAbbr.Add (CountryEnum.Moldova, "qq");
			mCodeAbbr.Add (CountryEnum.Monaco, "mc");
			mCodeAbbr.Add (CountryEnum.Mongolia, "mn");
			mCodeAbbr.Add (CountryEnum.Montserrat, "ms");
			mCodeAbbr.Add (CountryEnum.Morocco, "ma");
			mCodeAbbr.Add (CountryEnum.Mozambique, "mz");
			mCodeAbbr.Add (CountryEnum.Namibia, "na");
			mCodeAbbr.Add (CountryEnum.Nauru, "nr");
			mCodeAbbr.Add (CountryEnum.Nepal, "np");
			mCodeAbbr.Add (CountryEnum.Netherlands, "nl");
			mCodeAbbr.Add (CountryEnum.Netherlands_Antilles, "an");
			mCodeAbbr.Add (CountryEnum.New_Caledonia, "nc");
			mCodeAbbr.Add (CountryEnum.New_Zealand, "nz");
			mCodeAbbr.Add (CountryEnum.Nicaragua, "ni");
			mCodeAbbr.Add (CountryEnum.Niger, "ne");
			mCodeAbbr.Add (CountryEnum.Nigeria, "ng");
			mCodeAbbr.Add (CountryEnum.Niue, "nu");
			mCodeAbbr.Add (CountryEnum.Norway, "no");
			mCodeAbbr.Add (CountryEnum.Oman, "om");
			mCodeAbbr.Add (CountryEnum.Pakistan, "pk");
			mCodeAbbr.Add (CountryEnum.Palau, "pw");
			mCodeAbbr.Add (CountryEnum.Panama, "pa");
			mCodeAbbr.Add (CountryEnum.Papua_New_Guinea, "pg");
			mCodeAbbr.Add (CountryEnum.Paraguay, "py");
			mCodeAbbr.Add (CountryEnum.Peru, "pe");
			mCodeAbbr.Add (CountryEnum.Philippines, "ph");
			mCodeAbbr.Add (CountryEnum.Poland, "pl");
			mCodeAbbr.Add (CountryEnum.Portugal, "pt");
			mCodeAbbr.Add (CountryEnum.Puerto_Rico, "pr");
			mCodeAbbr.Add (CountryEnum.Qatar, "qa");
			mCodeAbbr.Add (CountryEnum.Romania, "ro");
			mCodeAbbr.Add (CountryEnum.Russian_Federation, "ru");
			mCodeAbbr.Add (CountryEnum.Rwanda, "rw");
			mCodeAbbr.Add (CountryEnum.Saint_Helena, "sh");
			// Third 'qq' entry; see Guernsey.
			mCodeAbbr.Add (CountryEnum.Saint_Kitts_Nevis, "qq");
			mCodeAbbr.Add (CountryEnum.Saint_Lucia, "lc");
			mCodeAbbr.Add (CountryEnum.Saint_Pierre_and_Miquelon, "pm");
			mCodeAbbr.Add (CountryEnum.Saint_Vincent_and_the_Grenadines, "vc");
			mCodeAbbr.Add (CountryEnum.San_Marino, "sm");
			mCodeAbbr.Add (CountryEnum.Saudi_Arabia, "sa");
			mCodeAbbr.Add (CountryEnum.Senegal, "sn");
			mCodeAbbr.Add (CountryEnum.Seychelles, "sc");
			mCodeAbbr.Add (CountryEnum.Sierra_Leone, "sl");
			mCodeAbbr.Add (CountryEnum.Singapore, "sg");
			mCodeAbbr.Add (CountryEnum.Slovakia, "sk");
			mCodeAbbr.Add (CountryEnum.Slovenia, "si");
			mCodeAbbr.Add (CountryEnum.Solomon_Islands, "sb");
			mCodeAbbr.Add (CountryEnum.Somalia, "so");
			mCodeAbbr.Add (CountryEnum.South_Africa, "za");
			mCodeAbbr.Add (CountryEnum.Spain, "es");
			mCodeAbbr.Add (CountryEnum.Sri_Lanka, "lk");
			mCodeAbbr.Add (CountryEnum.Sudan, "sd");
			mCodeAbbr.Add (CountryEnum.Suriname, "sr");
			mCodeAbbr.Add (CountryEnum.Svalbard, "sj");
			mCodeAbbr.Add (CountryEnum.Swaziland, "sz");
			mCodeAbbr.Add (CountryEnum.Sweden, "se");
			mCodeAbbr.Add (CountryEnum.Switzerland, "ch");
			mCodeAbbr.Add (CountryEnum.Syria, "sy");
			mCodeAbbr.Add (CountryEnum.Taiwan, "tw");
			mCodeAbbr.Add (CountryEnum.Tajikistan, "tj");
			mCodeAbbr.Add (CountryEnum.Tanzania, "tz");
			mCodeAbbr.Add (CountryEnum.Thailand, "th");
			mCodeAbbr.Add (CountryEnum.Togo, "tg");
			mCodeAbbr.Add (CountryEnum.Tonga, "to");
			mCodeAbbr.Add (CountryEnum.Trinidad_and_Tobago, "tt");
			mCodeAbbr.Add (CountryEnum.Tunisia, "tn");
			mCodeAbbr.Add (CountryEnum.Turkey, "tr");
			mCodeAbbr.Add (CountryEnum.Turkmenistan, "tm");
			mCodeAbbr.Add (CountryEnum.Turks_and_Caicos_Islands, "tc");
			mCodeAbbr.Add (CountryEnum.Tuvalu, "tv");
			mCodeAbbr.Add (CountryEnum.Uganda, "ug");
			mCodeAbbr.Add (CountryEnum.Ukraine, "ua");
			mCodeAbbr.Add (CountryEnum.United_Arab_Emirates, "ae");
			mCodeAbbr.Add (CountryEnum.United_Kingdom, "uk");
			mCodeAbbr.Add (CountryEnum.United_States, "us");
			mCodeAbbr.Add (CountryEnum.Uruguay, "uy");
			mCodeAbbr.Add (CountryEnum.Uzbekistan, "uz");
			mCodeAbbr.Add (CountryEnum.Vanuatu, "vu");
			mCodeAbbr.Add (CountryEnum.Vatican_City_State, "va");
			mCodeAbbr.Add (CountryEnum.Venezuela, "ve");
			mCodeAbbr.Add (CountryEnum.Vietnam, "vn");
			mCodeAbbr.Add (CountryEnum.Virgin_Islands_US, "vi");
			mCodeAbbr.Add (CountryEnum.Wallis_and_Futuna, "wf");
			mCodeAbbr.Add (CountryEnum.Western_Sahara, "eh");
			mCodeAbbr.Add (CountryEnum.Yemen, "ye");
			mCodeAbbr.Add (CountryEnum.Yugoslavia, "yu");
			mCodeAbbr.Add (CountryEnum.Zambia, "zm");
			mCodeAbbr.Add (CountryEnum.Zimbabwe, "zw");
			// From here on the entries are appended out of alphabetical order. Position in this
			// list has no effect on lookups, because tie-breaking depends only on enum values.
			mCodeAbbr.Add (CountryEnum.Angola, "ao");
			// Shares 'us' with United_States, so GetCountryCode("us") returns whichever of the two
			// has the lower enum value, while GetAbbreviation(APO_FPO) still returns 'us'.
			mCodeAbbr.Add (CountryEnum.APO_FPO, "us");
			mCodeAbbr.Add (CountryEnum.Japan, "jp");
			mCodeAbbr.Add (CountryEnum.Reunion, "re");
			mCodeAbbr.Add (CountryEnum.Micronesia, "mi");		
		}

		/// <summary>
		/// Get the country code.
		/// </summary>
		/// <param name="abbr">The country abbreviation.</param>
		/// <returns>The <see cref="CountryEnum"/></returns>
		static public CountryEnum GetCountryCode (string abbr)
		{	
			// Unknown means nothing found yet, and it is the result when abbr is null or matches
			// no entry. Unknown is never added as a key, so it can never be a match itself.
			CountryEnum country = CountryEnum.Unknown;

			// Hashtable key order is unspecified, so the loop visits every key and keeps the
			// smallest matching enum value instead of stopping at the first match. This makes the
			// answer independent of enumeration order. The string comparison is ordinal and
			// case-sensitive, so 'us' matches but 'US' returns Unknown.
			foreach (CountryEnum c in mCodeAbbr.Keys)
			{
				// an abbreviation shared by several countries is the one of the lowest code (UK before Jersey)
				if ((string)mCodeAbbr[c] == abbr && (country == CountryEnum.Unknown || c < country))
				{
					// The country == Unknown test lets the first match be taken even if Unknown's
					// underlying value is lower than every real country. Later matches replace it
					// only when c < country. Example: for 'sj', Jan_Mayen and Svalbard may be met
					// in either order, and country still ends as the smaller of the two.
					country = c;
				}
			}

			return country;
		}

		/// <summary>
		/// Gets the abbreviation of a country.
		/// </summary>
		/// <param name="countryCode">The country code.</param>
		/// <returns>The abbreviation, or null if none is known.</returns>
		static public string GetAbbreviation (CountryEnum countryCode)
		{
			// Stays null when countryCode is not a key, for example Unknown or any enum value
			// absent from the table, so callers must handle a null result.
			string abbrivation = null;

			// Keys are unique, so at most one can equal countryCode, and the loop stops at that
			// hit. The result is the same as indexing mCodeAbbr directly, which also gives null
			// for a missing key.
			foreach (CountryEnum c in mCodeAbbr.Keys)
			{
				if (c == countryCode)
				{
					abbrivation = (string)mCodeAbbr[c];
					break;
				}
			}
			
			return abbrivation;
		}
	}
}
