/*
 * Represents one named notification setting as a Name, a Value string and a Role. Three subclasses
 * read the Value string as a delivery URL, an on/off delivery switch or an on/off preference.
 * ParseXml picks the subclass from the Name element and fills all three fields. ToXml writes them
 * back as a Preference element with Name, Value and Role children, so a setting round-trips
 * through the same three strings.
 */
namespace eBay.SDK.Model
{
	#region Using Directives
	using System;
	using System.Runtime.InteropServices;
	using System.Xml;
	using System.Xml.XPath;

	#endregion

	/// <summary>
	/// Summary description for NotificationSetting.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	public class NotificationSetting : INotificationSetting
	{
		#region Constructors and Members

		private string mName = string.Empty;
		private string mValue = string.Empty;
		private NotificationRoleEnum mRole = NotificationRoleEnum.User;

		/// <summary>
		/// Protected, so instances come only from the subclasses or from ParseXml.
		/// </summary>
		protected NotificationSetting() {}

		protected string Name
		{
			get {return mName;}
			set {mName = value;}
		}

		protected string Value
		{
			get {return mValue;}
			set {mValue = value;}
		}

		public NotificationRoleEnum Role
		{
			get {return mRole;}
			set {mRole = value;}
		}

		#endregion Constructors and Members

		#region Serializer

		/// <summary>
		/// Name DeliveryURL yields a NotificationDeliveryURL and Name NotificationSetting yields a
		/// NotificationDeliveryPreference. Any other name, including null, yields a
		/// NotificationPreference. The Name and Role set by each constructor are then overwritten
		/// with the values from the XML.
		/// </summary>
		internal static INotificationSetting ParseXml(XPathNavigator nav)
		{
			NotificationSetting preferece = null;
			string name = XmlUtil.GetString(nav, "Name");
			switch (name)
			{
				case "DeliveryURL":
					preferece = new NotificationDeliveryURL();
					break;
				case "NotificationSetting":
					preferece = new NotificationDeliveryPreference();
					break;
				default:
					preferece = new NotificationPreference();
					break;
			}
			preferece.Name = name;
			preferece.Value = XmlUtil.GetString(nav, "Value");
			// Enum.Parse throws ArgumentException when the Role text does not name a
			// NotificationRoleEnum member.
			preferece.Role = (NotificationRoleEnum)System.Enum.Parse(typeof(NotificationRoleEnum), XmlUtil.GetString(nav, "Role"));
			return preferece;
		}

		internal static XmlNode ToXml(XmlDocument doc, XmlNode parentNode, INotificationSetting notificationSetting)
		{
			XmlNode preferenceNode = null;
			// Only objects deriving from NotificationSetting are written; any other
			// INotificationSetting implementation adds nothing and returns null.
			NotificationSetting preference = notificationSetting as NotificationSetting;
			if (preference != null)
			{
				preferenceNode = doc.CreateElement("Preference");
				parentNode.AppendChild(preferenceNode);

				XmlUtil.AddChild(doc, preferenceNode, "Name", preference.Name);
				XmlUtil.AddChild(doc, preferenceNode, "Value", preference.Value);
				// Role is written as its enum name, which is the form ParseXml reads back with
				// Enum.Parse.
				XmlUtil.AddChild(doc, preferenceNode, "Role", preference.Role.ToString());
			}
			return preferenceNode;
		}

		#endregion Serializer
	}

	public class NotificationDeliveryURL : NotificationSetting, INotificationDeliveryURL
	{
		public NotificationDeliveryURL () : base()
		{
			Name = "DeliveryURL";
			Role = NotificationRoleEnum.Application;
		}

		public string DeliveryURL
		{
			get {return Value;}
			set {Value = value;}
		}
	}

	public class NotificationDeliveryPreference : NotificationSetting, INotificationDeliveryPreference
	{
		public NotificationDeliveryPreference() : base()
		{
			Name = "NotificationSetting";
			Role = NotificationRoleEnum.Application;
		}

		public NotificationDeliveryEnum NotificationDelivery
		{
			get
			{
				NotificationDeliveryEnum result = NotificationDeliveryEnum.Disable;
				// Only the string "1" means Enable; "0", empty, null and any other text give
				// Disable.
				switch (Value)
				{
					case "0":
					case "":
					case null:
						break;
					case "1":
						result = NotificationDeliveryEnum.Enable;
						break;
				}
				return result;
			}
			set
			{
				// Any enum value other than Enable or Disable leaves Value unchanged.
				switch (value)
				{
					case NotificationDeliveryEnum.Enable:
						Value = "1";
						break;
					case NotificationDeliveryEnum.Disable:
						Value = "0";
						break;
				}
			}
		}
	}

	public class NotificationPreference : NotificationSetting, INotificationPreference
	{
		public NotificationPreference() : base()
		{
			Role = NotificationRoleEnum.User;
		}

		public NotificationPreferenceTypeEnum NotificationPreferenceType
		{
			get
			{
				NotificationPreferenceTypeEnum pType = NotificationPreferenceTypeEnum.NONE;
				try
				{
					// Name must spell a NotificationPreferenceTypeEnum member; any parse failure
					// is swallowed and NONE is returned.
					pType = (NotificationPreferenceTypeEnum)System.Enum.Parse(typeof(NotificationPreferenceTypeEnum), Name);
				}
				catch (System.Exception) {}
				return pType;
			}
			set
			{
				Name = value.ToString();
			}
		}

		public bool Enabled
		{
			get
			{
				bool enabled = false;
				switch (Value)
				{
					case "1":
						enabled = true;
						break;
					case "0":
					case "":
					case null:
						break;
				}
				return enabled;
			}
			set
			{
				// Writes "1" or "0", the forms the getter reads; the getter treats only "1" as
				// true.
				Value = value ? "1" : "0";
			}
		}
	}
}
