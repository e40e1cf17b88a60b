using eBay.SDK.Model;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the eBay SetNotificationPreferences API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SetNotificationPreferencesCall : APICall, ISetNotificationPreferencesCall
    {
        /// <summary>
        /// Initializes an instance of the SetNotificationPreferencesCall class
        /// </summary>
        public SetNotificationPreferencesCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetNotificationPreferencesCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public SetNotificationPreferencesCall(IApiSession mgr)
            : base(mgr)
        {
        }

        /// <summary>
        /// Gets the IAPICall interface for this implementing class
        /// </summary>
        public IAPICall ApiCall
        {
            get
            {
                return this;
            }
        }


        #region Private Declarations...

        private INotificationPreferenceCollection mPreferences = null;
        private NotificationDeliveryEnum mNotificationDelivery;
        private string mDeliveryURL = string.Empty;

        #endregion

        #region Public Properties...

        /// <summary>
        /// Notification Preferences; pass in an array of 
        /// NonNotificationPreference objects to set which notifications the
        /// user would like to receive. 
        /// 
        /// See eBay.SDK.Model.NotificationPreference and
        /// eBay.SDK.Model.Notifications.
        /// </summary>
        public INotificationPreferenceCollection Preferences
        {
            get { return mPreferences; }
            set 
            { 
                mPreferences = value;
                this.ModifiedProperties.AddUnique("Preferences");
            }
        }

        /// <summary>
        /// Notification Format; pass in an enum NotificationDelivery to 
        /// select the notification format the user would like to receive:
        /// Email and/or Alerts.
        /// 
        /// See eBay.SDK.Model.eBay.Notification.NotificationDelivery. 
        /// </summary>
        public NotificationDeliveryEnum NotificationDelivery
        {
            get { return mNotificationDelivery; }
            set 
            { 
                mNotificationDelivery = value;
                this.ModifiedProperties.AddUnique("NotificationDelivery");
            }
        }

        /// <summary>
        /// User entered URL for posting notifications. Optional if this 
        /// setting is already in the user's account.
        /// </summary>
        public string DeliveryURL
        {
            get { return mDeliveryURL; }
            set 
            { 
                mDeliveryURL = value;
                this.ModifiedProperties.AddUnique("DeliveryURL");
            }
        }

        #endregion

        /// <summary>
        /// Returns true only when the response status equals SUCCESS; every other outcome returns
        /// false.
        /// </summary>
        public bool SetNotificationPreferences()
        {
            this.Verb = "SetNotificationPreferences";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            // The Preferences container is always added, and stays empty when no property was
            // assigned.
            XmlNode nodePreferences = XmlUtil.AddChild(doc, nodeRequest, "Preferences");

            // Children are written in a fixed order: the delivery URL, then the delivery format,
            // then each preference.
            if (this.ModifiedProperties.Contains("DeliveryURL"))
            {
                NotificationDeliveryURL prefDeliveryURL = new NotificationDeliveryURL();
                prefDeliveryURL.DeliveryURL = DeliveryURL;

                NotificationSetting.ToXml(doc, nodePreferences, prefDeliveryURL);
            }
            
            if (this.ModifiedProperties.Contains("NotificationDelivery"))
            {
                NotificationDeliveryPreference pref = new NotificationDeliveryPreference();
                pref.NotificationDelivery = this.NotificationDelivery;
                NotificationSetting.ToXml(doc, nodePreferences, pref);
            }
          
            if (this.ModifiedProperties.Contains("Preferences"))
            {
                // Each element is cast to NotificationPreference, so any other type in the
                // collection throws InvalidCastException. An assigned null collection throws
                // NullReferenceException here.
                foreach (NotificationPreference setting in mPreferences)
                {
                    NotificationSetting.ToXml(doc, nodePreferences, setting);
                }
            }
            
            XmlDocument responseDoc = Execute(doc);
            XPathNavigator nav = responseDoc.CreateNavigator();
            string strAnswer = XmlUtil.GetString(nav, "/eBay/Status");
            // A missing or unrecognised status returns false, the same as FAILURE.
            switch (strAnswer)
            {
                case SUCCESS:
                    return true;
                case FAILURE:
                    return false;
                default:
                    return false;
            }
 
        }
    }
}
