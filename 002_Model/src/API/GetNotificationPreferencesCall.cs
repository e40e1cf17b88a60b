/*
 * Sends a GetNotificationPreferences request and sorts the parsed response by kind. The
 * NotificationRole setter records its name in ModifiedProperties, so the request carries a Role
 * element only once a caller has assigned it. Each Preference node of the response goes through
 * NotificationSetting.ParseXml. Preference entries are gathered into the returned collection,
 * while delivery URL and delivery preference entries are kept in fields. Those fields are read
 * back through read-only properties, so the properties hold data only after a call whose response
 * contained such entries.
 */
using System;
using System.Collections;
using eBay.SDK.Model;
using System.Xml;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetNotificationPreferencesCall.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetNotificationPreferencesCall : APICall, IGetNotificationPreferencesCall
	{
		/// <summary>
		/// Starts as Application but is written to the request only after assignment through the
		/// property.
		/// </summary>
		NotificationRoleEnum		mNotificationRole = NotificationRoleEnum.Application;
		INotificationDeliveryPreference	mNotificationDeliveryPreference = null;
		INotificationDeliveryURL	mNotificationDeliveryURL = null;

		#region constructors
		public GetNotificationPreferencesCall()
		{}

		public GetNotificationPreferencesCall(IApiSession mgr):base(mgr)
		{}
		#endregion

		public IAPICall ApiCall { get { return this; } }

		public INotificationPreferenceCollection GetNotificationPreferences()
		{
			Verb = "GetNotificationPreferences";
			DetailLevel = 0;

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			// Tests whether the property was assigned, not its value, so explicitly assigning
			// Application still sends a Role element.
			if (ModifiedProperties.Contains("NotificationRole"))
				XmlUtil.AddChild(doc, requestNode, "Role", mNotificationRole.ToString());

			XmlDocument responseDoc = Execute(doc);

			INotificationPreferenceCollection preferences = new NotificationPreferenceCollection();

			XmlNodeList preferenceNodes = responseDoc.SelectNodes("/eBay/Preferences/Preference");
			foreach (XmlNode node in preferenceNodes) 
			{
				// A setting matching none of the three types below is dropped. A later node of a
				// delivery type overwrites an earlier one. The fields are not cleared first, so a
				// response without them leaves the previous call's values in place.
				INotificationSetting setting = NotificationSetting.ParseXml(node.CreateNavigator());
				if (setting is NotificationPreference)
				{
					((IList)preferences).Add(setting);
				}
				else if (setting is NotificationDeliveryURL)
				{
					mNotificationDeliveryURL = setting as NotificationDeliveryURL;
				}
				else if (setting is NotificationDeliveryPreference)
				{
					mNotificationDeliveryPreference = setting as NotificationDeliveryPreference;
				}
			}

			return preferences;
		}

		public NotificationRoleEnum NotificationRole
		{
			get{return mNotificationRole;}
			set
			{
				mNotificationRole = value;
				// AddUnique keeps the name once, however often the setter runs.
				ModifiedProperties.AddUnique("NotificationRole");
			}
		}

		public INotificationDeliveryPreference NotificationDeliveryPreference
		{
			get{return mNotificationDeliveryPreference;}
		}

		public INotificationDeliveryURL NotificationDeliveryURL
		{
			get{return mNotificationDeliveryURL;}
		}
	}
}
