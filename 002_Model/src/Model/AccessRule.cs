/*
 * Holds one access rule: its call name, URL settings, timestamps, statuses, hourly and daily
 * limits and usage, and count mode. It also records which values a caller has assigned. Every
 * public setter stores its value and then records the matching element-name constant in the props
 * table, which IsSet queries. ParseXml fills a new instance from an XML navigator by writing the
 * fields directly, not through the setters, so a parsed rule reports IsSet false for every name
 * until a setter runs. Clone copies the object memberwise.
 */
using System;
using System.Xml.XPath;
using System.Collections;
using System.Runtime.InteropServices;
using eBay.SDK.Configuration;


namespace eBay.SDK.Model {
	[Serializable()]
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	public class AccessRule: IAccessRule {
		#region AccessRule Elements
		/// <summary>
		/// The element-name constants serve two roles. ParseXml passes them to XmlUtil as the child
		/// names to read, and the setters use them as keys in props. Renaming one therefore changes
		/// both the element that is parsed and the name that IsSet expects.
		/// </summary>
		public const string CALL_NAME = "CallName";
		public const string COUNT_MODE = "CountMode";
		public const string DAILY_HARD_LIMIT = "DailyHardLimit";
		public const string DAILY_SOFT_LIMIT = "DailySoftLimit";
		public const string DAILY_USAGE = "DailyUsage";
		public const string ENFORCE_URL = "EnforceURL";
		public const string HOURLY_HARD_LIMIT = "HourlyHardLimit";
		public const string HOURLY_SOFT_LIMIT = "HourlySoftLimit";
		public const string HOURLY_USAGE = "HourlyUsage";
		public const string MOD_TIME = "ModTime";
		public const string RULE_CURRENT_STATUS = "RuleCurrentStatus";
		public const string RULE_STATUS = "RuleStatus";
		public const string URL = "URL";
		public const string URL_MOD_TIME = "URLModTime";
		#endregion

		/// <summary>
		/// Keys are the element-name constants and every value written is true; IsSet looks only at
		/// whether a key is present.
		/// </summary>
		private Hashtable props = new Hashtable();

        private string callName = "";
        private int enforceUrl;
        private string url = "";
        private DateTime urlModTime;
        private DateTime modTime;
        private AppAccessRuleStatusEnum currentStatus;
        private AccessRuleStatusEnum ruleStatus;
        private double hourlySoftLimit;
        private double hourlyHardLimit;
        private double dailySoftLimit;
        private double dailyHardLimit;
        private double hourlyUsage;
        private double dailyUsage;
        private bool countMode;

        public AccessRule() {
        }

		/// <summary>
		/// Makes a shallow copy of itself.
		/// </summary>
		/// <returns></returns>
		public IAccessRule Clone() {
			// MemberwiseClone copies field references, so the clone and the original share the
			// same props Hashtable. A setter called later on either object marks that name as set
			// for both.
			return (IAccessRule) this.MemberwiseClone();
		}

		public string CallName {
			get { return callName; }
			// props[CALL_NAME] = true adds or overwrites the key, so setting the same property
			// twice still leaves a single entry.
			set { callName = value; props[CALL_NAME] = true; }
		}

		public string Url {
			get { return url; }
			set { url = value; props[URL] = true; }
		}

		public int EnforceUrl {
			get { return enforceUrl; }
			set { enforceUrl = value; props[ENFORCE_URL] = true; }
		}

		public DateTime UrlModTime {
			get { return urlModTime; }
			set { urlModTime = value; props[URL_MOD_TIME] = true; }
		}

		public DateTime ModTime {
			get { return modTime; }
			set { modTime = value; props[MOD_TIME] = true; }
		}

		public AppAccessRuleStatusEnum RuleCurrentStatus {
			get { return currentStatus; }
			set { currentStatus = value; props[RULE_CURRENT_STATUS] = true; }
		}

		public AccessRuleStatusEnum RuleStatus {
			get { return ruleStatus; }
			set { ruleStatus = value; props[RULE_STATUS] = true; }
		}

		public double HourlySoftLimit {
			get { return hourlySoftLimit; }
			set { hourlySoftLimit = value; props[HOURLY_SOFT_LIMIT] = true; }
		}

		public double HourlyHardLimit {
			get { return hourlyHardLimit; }
			set { hourlyHardLimit = value; props[HOURLY_HARD_LIMIT] = true; }
		}
		 
		public double DailySoftLimit {
			get { return dailySoftLimit; }
			set { dailySoftLimit = value; props[DAILY_SOFT_LIMIT] = true; }
		}

		public double DailyHardLimit {
			get { return dailyHardLimit; }
			set { dailyHardLimit = value; props[DAILY_HARD_LIMIT] = true; }
		}

		public double HourlyUsage {
			get { return hourlyUsage; }
			set { hourlyUsage = value; props[HOURLY_USAGE] = true; }
		}

		public double DailyUsage {
			get { return dailyUsage; }
			set { dailyUsage = value; props[DAILY_USAGE] = true; }
		}

		public bool CountMode {
			get { return countMode; }
			set { countMode = value; props[COUNT_MODE] = true; }
		}

		/// <summary>
		/// Build AccessRule using the root AccessRule node
		/// </summary>
		/// <param name="nav"></param>
		/// <returns></returns>
		internal static AccessRule ParseXml(XPathNavigator nav) {
			AccessRule rule = new AccessRule();

			rule.callName = XmlUtil.GetString(nav, CALL_NAME);
			rule.url = XmlUtil.GetString(nav, URL);
			rule.enforceUrl = XmlUtil.GetInteger(nav, ENFORCE_URL);
			rule.urlModTime = XmlUtil.GetDateTime(nav, URL_MOD_TIME);
			rule.modTime = XmlUtil.GetDateTime(nav, MOD_TIME);

			// The status elements are read as integers and cast straight to the enums. A C# enum
			// cast accepts any int, so a number with no matching member is kept as that number
			// rather than rejected.
			rule.currentStatus = (AppAccessRuleStatusEnum) XmlUtil.GetInteger(nav, RULE_CURRENT_STATUS);
			rule.ruleStatus = (AccessRuleStatusEnum) XmlUtil.GetInteger(nav, RULE_STATUS);

			rule.hourlyHardLimit = XmlUtil.GetDouble(nav, HOURLY_HARD_LIMIT);
			rule.hourlySoftLimit = XmlUtil.GetDouble(nav, HOURLY_SOFT_LIMIT);
			rule.dailyHardLimit = XmlUtil.GetDouble(nav, DAILY_HARD_LIMIT);
			rule.dailySoftLimit = XmlUtil.GetDouble(nav, DAILY_SOFT_LIMIT);
			rule.hourlyUsage = XmlUtil.GetDouble(nav, HOURLY_USAGE);
			rule.dailyUsage = XmlUtil.GetDouble(nav, DAILY_USAGE);
			rule.countMode = XmlUtil.GetBoolean(nav, COUNT_MODE);
		
			return rule;
		}

		/// <summary>
		/// The name must match a constant exactly. IsSet("CallName") is true after CallName is
		/// assigned, but Hashtable compares string keys case-sensitively by default, so
		/// IsSet("callname") stays false.
		/// </summary>
		public bool IsSet(string name) {
			return props.ContainsKey(name);
		}

	}
}
