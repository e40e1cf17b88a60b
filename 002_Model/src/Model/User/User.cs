/*
 * Models a user record read from XML, together with its scheduling limits and a typed list of
 * users. User.ParseXml reads child elements relative to an XPathNavigator. It hands the
 * SchedulingInformation child to SchedulingLimit.ParseXml and the address children to
 * Address.ParseXml, and leaves those parts null when the nodes are absent. Every User setter
 * except RestToken's adds its property name to ModifiedProperties. UserCollection stores IUser
 * references in CollectionBase's inner list and exposes typed add, lookup and remove operations.
 */
using System;
using System.Collections.Specialized;
using System.Xml.XPath;

namespace eBay.SDK.Model.User
{
	/// <summary>
	/// Holds three integer scheduling limits as plain values with no change tracking; they are
	/// filled by ParseXml or set by callers.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SchedulingLimit : ISchedulingLimit
	{
		private int mMaxScheduleTime, mMinScheduleTime, mMaxScheduledItems;

		#region Properties
		public int MaxScheduleTime
		{
			get { return mMaxScheduleTime; }
			set { mMaxScheduleTime = value; }
		}
		public int MinScheduleTime
		{
			get { return mMinScheduleTime; }
			set { mMinScheduleTime = value; }
		}
		public int MaxScheduledItems
		{	
			get { return mMaxScheduledItems; }
			set { mMaxScheduledItems = value; }
		}
		#endregion

		/// <summary>
		/// Reads the MaxScheduledTime, MinScheduledTime and MaxScheduledItems children of nav. The
		/// first two element names differ from their property names, so renaming either side must
		/// keep this mapping.
		/// </summary>
		internal static ISchedulingLimit ParseXml(XPathNavigator nav)
		{
			ISchedulingLimit s = new SchedulingLimit();

			s.MaxScheduleTime = XmlUtil.GetInteger(nav, "MaxScheduledTime");
			s.MinScheduleTime = XmlUtil.GetInteger(nav, "MinScheduledTime");
			s.MaxScheduledItems = XmlUtil.GetInteger(nav, "MaxScheduledItems");

			return s;
		}
	}

	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class User : IUser
	{
		private bool aboutMe;
		private bool allowPaymentEdit;
		private bool checkoutEnabled;
		private bool feedbackPrivate;
		private int feedbackScore;
		private bool idVerified;
		private string email = "";
		private DateTime regDate;
		private int sellerLevel;
		private SiteIdEnum siteId;
		private UserStarEnum star;
		private UserStatusEnum status;
		private bool storeOwner;
		private string userId = "";
		private DateTime userIdLastChanged;
		private bool mIsLAAuthorized;
		private bool mCIPBankAccountStored;
		private string mEIAS = string.Empty;
		/// <summary>
		/// Stays null unless ParseXml finds a SchedulingInformation node or a caller assigns one;
		/// the two address fields below follow the same rule.
		/// </summary>
		private ISchedulingLimit mSchedulingLimit = null;
		private SellerGuaranteeLevelEnum mSellerGuaranteeLevel = SellerGuaranteeLevelEnum.NotEligible;
		private IAddress mPaymentAddress = null;
		private IAddress mRegistrationAddress = null;
		private object mAppData;
		private VATStatusEnum mVATStatus;
		private bool mIsNewUser;
		private bool mUserIdChanged;
		/// <summary>
		/// Lists properties assigned through setters; fields written directly, as ParseXml does for
		/// most values, do not appear here.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();
		private string mStoreLocation = "";
		private bool mVATBusinessAvailable;
		private MerchandisingPrefEnum mMerchandisingPref;
		private bool mEBayGoodStanding;
		private string mRestToken;

		public User()
		{}

		#region ICloneable

		/// <summary>
		/// MemberwiseClone makes a shallow copy: the clone shares ModifiedProperties,
		/// SchedulingLimit, both addresses and AppData with the original, so a setter called on the
		/// clone also adds names to the original's list.
		/// </summary>
		public IUser Clone()
		{
			return (IUser)base.MemberwiseClone();
		}
		#endregion

		#region Properties
		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}
		public object AppData
		{
			get { return mAppData; }
			set{ mAppData = value; mModifiedProperties.AddUnique("AppData"); }
		}
		public bool AboutMe
		{
			get { return aboutMe; }
			set { aboutMe = value; mModifiedProperties.AddUnique("AboutMe"); }
		}
		public bool AllowPaymentEdit
		{
			get { return allowPaymentEdit; }
			set { allowPaymentEdit = value; mModifiedProperties.AddUnique("AllowPaymentEdit"); }
		}
		public bool CheckoutEnabled
		{
			get { return checkoutEnabled; }
			set { checkoutEnabled = value; mModifiedProperties.AddUnique("CheckoutEnabled"); }
		}
		public bool CIPBankAccountStored
		{
			get { return mCIPBankAccountStored; }
			set { mCIPBankAccountStored = value; mModifiedProperties.AddUnique("CIPBankAccountStored"); }
		}
		public string EIAS
		{
			get { return mEIAS; }
			set{ mEIAS = value; mModifiedProperties.AddUnique("EIAS"); }
		}
		public string Email
		{
			get { return email; }
			set { email = value; mModifiedProperties.AddUnique("Email"); }
		}
		public bool FeedbackPrivate
		{
			get { return feedbackPrivate; }
			set { feedbackPrivate = value; mModifiedProperties.AddUnique("FeedbackPrivate"); }
		}
		public int FeedbackScore
		{
			get { return feedbackScore; }
			set { feedbackScore = value; mModifiedProperties.AddUnique("FeedbackScore");}
		}
		public bool IdVerified
		{
			get { return idVerified; }
			set { idVerified = value; mModifiedProperties.AddUnique("IdVerified"); }
		}
		public bool IsLAAuthorized
		{
			get { return mIsLAAuthorized; }
			set { mIsLAAuthorized = value; mModifiedProperties.AddUnique("IsLAAuthorized"); }
		}
		public DateTime RegDate
		{
			get { return regDate; }
			set { regDate = value; mModifiedProperties.AddUnique("RegDate"); }
		}
		public ISchedulingLimit SchedulingLimit
		{
			get { return mSchedulingLimit; }
			set { mSchedulingLimit = value; mModifiedProperties.AddUnique("SchedulingLimit");}
		}
		public SellerGuaranteeLevelEnum SellerGuaranteeLevel
		{
			get { return mSellerGuaranteeLevel; }
			set { mSellerGuaranteeLevel = value; mModifiedProperties.AddUnique("SellerGuaranteeLevel"); }
		}
		public int SellerLevel
		{
			get { return sellerLevel; }
			set { sellerLevel = value; mModifiedProperties.AddUnique("SellerLevel");}
		}
		public SiteIdEnum SiteId
		{
			get { return siteId; }
			set { siteId = value; mModifiedProperties.AddUnique("SiteId"); }
		}
		public UserStarEnum Star
		{
			get { return star; }
			set { star = value; mModifiedProperties.AddUnique("Star"); }
		}
		public UserStatusEnum Status
		{
			get { return status; }
			set { status = value; mModifiedProperties.AddUnique("Status"); }
		}
		public bool StoreOwner
		{
			get { return storeOwner; }
			// Records the name "storeOwner" with a lowercase first letter, unlike the other
			// setters, so code that looks up this entry must use that spelling.
			set { storeOwner = value; mModifiedProperties.AddUnique("storeOwner");}
		}
		public string UserId
		{
			get { return userId; }
			set { userId = value; mModifiedProperties.AddUnique("UserId"); }
		}
		public DateTime UserIdLastChanged
		{
			get { return userIdLastChanged; }
			set { userIdLastChanged = value; mModifiedProperties.AddUnique("UserIdLastChanged"); }
		}
		/// <summary>
		/// Returns the SellerPaymentAddress node from the XML.
		/// This is what is used as the sellers payment address.
		/// </summary>
		public IAddress PaymentAddress
		{
			get { return mPaymentAddress; }
			set { mPaymentAddress = value; mModifiedProperties.AddUnique("PaymentAddress"); }
		}
		/// <summary>
		/// Returns the RegistrationAddress node from the XML.
		/// This is the address the user entered when registering.
		/// </summary>
		public IAddress RegistrationAddress
		{
			get { return mRegistrationAddress; }
			set { mRegistrationAddress = value; mModifiedProperties.AddUnique("RegistrationAddress"); }
		}
		public VATStatusEnum VATStatus
		{
			get { return mVATStatus; }
			set { mVATStatus = value; mModifiedProperties.AddUnique("VATStatus"); }
		}
		public bool IsNewUser
		{
			get { return mIsNewUser; }
			set { mIsNewUser = value; mModifiedProperties.AddUnique("IsNewUser"); }
		}
		public bool UserIdChanged
		{
			get { return mUserIdChanged; }
			set { mUserIdChanged = value; mModifiedProperties.AddUnique("UserIdChanged"); }
		}
		public string StoreLocation
		{
			get { return mStoreLocation; }
			set { mStoreLocation = value; mModifiedProperties.AddUnique("StoreLocation"); }
		}
		public bool VATBusinessAvailable
		{
			get { return mVATBusinessAvailable; }
			set { mVATBusinessAvailable = value; mModifiedProperties.AddUnique("VATBusinessAvailable"); }
		}
		public MerchandisingPrefEnum MerchandisingPref
		{
			get { return mMerchandisingPref; }
			set { mMerchandisingPref = value; mModifiedProperties.AddUnique("MerchandisingPref"); }
		}
		public bool eBayGoodStanding
		{
			get { return mEBayGoodStanding; }
			set { mEBayGoodStanding = value; mModifiedProperties.AddUnique("eBayGoodStanding"); }
		}
		public string RestToken
		{
			get { return mRestToken; }
			// Unlike every other setter in User, this one adds nothing to ModifiedProperties.
			set { mRestToken = value; }
		}
		#endregion

		/// <summary>
		/// Builds a new User from child elements of nav. Most values are written to backing fields,
		/// bypassing the setters, so they are not recorded in ModifiedProperties.
		/// </summary>
		internal static User ParseXml(XPathNavigator nav)
		{
			User u = new User();

			u.aboutMe = XmlUtil.GetBoolean(nav, "AboutMe");
			u.allowPaymentEdit = XmlUtil.GetBoolean(nav, "AllowPaymentEdit");
			u.checkoutEnabled = XmlUtil.GetBoolean(nav, "CheckoutEnabled");
			u.mCIPBankAccountStored = XmlUtil.GetBoolean(nav, "CIPBankAccountStored");
			u.mEIAS = XmlUtil.GetString(nav, "EIAS");
			u.email = XmlUtil.GetString(nav, "Email");
			u.idVerified = XmlUtil.GetBoolean(nav, "IDVerified");
			u.mIsLAAuthorized = XmlUtil.GetBoolean(nav, "IsLAAuthorized");
			u.feedbackScore = XmlUtil.GetInteger(nav, "Feedback/Score");
			// Tells a missing score apart from a reported one: if GetInteger yields -1 and no
			// Feedback/Score node exists, the score becomes int.MinValue, while a present node
			// holding -1 keeps -1.
			if (u.feedbackScore == -1 && !XmlUtil.NodeExists(nav, "Feedback/Score"))
				u.feedbackScore = int.MinValue;
			// Private is read as a direct child of nav, not from under Feedback like the score.
			u.feedbackPrivate = XmlUtil.GetBoolean(nav, "Private");
			u.sellerLevel = XmlUtil.GetInteger(nav, "SellerLevel");
			u.regDate = XmlUtil.GetDateTime(nav, "RegDate");

			// Scheduling information
			u.mSchedulingLimit = null;
			// Only the first SchedulingInformation match is parsed; with no match, the limit stays
			// null.
			XPathNodeIterator it = nav.Select("SchedulingInformation");
			if(it.MoveNext())
			{
				u.mSchedulingLimit = eBay.SDK.Model.User.SchedulingLimit.ParseXml(it.Current);
			}

			// Each integer is cast to its enum without a range check, so a number with no named
			// member is stored as that raw value.
			u.mSellerGuaranteeLevel = (SellerGuaranteeLevelEnum)XmlUtil.GetInteger(nav, "SellerGuaranteeLevel");

			u.siteId = (SiteIdEnum)XmlUtil.GetInteger(nav, "SiteId");

			u.star = (UserStarEnum)XmlUtil.GetInteger(nav, "Star");

			u.status = (UserStatusEnum)XmlUtil.GetInteger(nav, "Status");

			u.storeOwner = XmlUtil.GetBoolean(nav, "StoreOwner");

			u.userId = XmlUtil.GetString(nav, "UserId");

			u.userIdLastChanged = XmlUtil.GetDateTime(nav, "UserIdLastChanged");

			// These assignments go through the public setters, so after parsing ModifiedProperties
			// holds IsNewUser, UserIdChanged, StoreLocation, VATBusinessAvailable,
			// MerchandisingPref and eBayGoodStanding; RestToken's setter adds nothing.
			u.IsNewUser = XmlUtil.GetBoolean(nav, "NewUser");
			u.UserIdChanged = XmlUtil.GetBoolean(nav, "UserIdChanged");
			u.StoreLocation = XmlUtil.GetString(nav, "StoreLocation");
			u.VATBusinessAvailable = XmlUtil.GetBoolean(nav, "VATBusinessAvailable");
			u.MerchandisingPref = (MerchandisingPrefEnum)XmlUtil.GetInteger(nav, "MerchandisingPref");
			u.eBayGoodStanding = XmlUtil.GetBoolean(nav, "eBayGoodStanding");
			u.RestToken = XmlUtil.GetString(nav, "RestToken");

			// VATStatus is read only when its node is present; otherwise the field keeps the
			// enum's zero default and is not recorded.
			if(XmlUtil.NodeExists(nav, "VATStatus"))
			{
				u.mVATStatus = (VATStatusEnum)XmlUtil.GetInteger(nav, "VATStatus");
			}
			// Each address found goes through its setter, so it is also recorded in
			// ModifiedProperties; only the first match of each node name is parsed.
			it = nav.Select("SellerPaymentAddress");
			if(it.MoveNext())
			{
				u.PaymentAddress = Address.ParseXml(it.Current);
			}
			it = nav.Select("RegistrationAddress");
			if(it.MoveNext())
			{
				u.RegistrationAddress = Address.ParseXml(it.Current);
			}

			return u;
		}
	}

	/// <summary>
	/// Typed list of IUser built on CollectionBase; every member works on InnerList directly.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class UserCollection : System.Collections.CollectionBase, IUserCollection
	{
		public UserCollection()
		{}
		/// <summary>
		/// Both copying constructors go through AddRange, so a null argument throws, as
		/// ArrayList.AddRange does.
		/// </summary>
		public UserCollection(IUser[] value)
		{
			this.AddRange(value);
		}
		public UserCollection(IUserCollection value)
		{
			this.AddRange(value);
		}

		#region IUserCollection Members
		public IUser this[int index]
		{
			get { return (IUser) InnerList[index]; }
			set { InnerList[index] = value; }
		}

		/// <summary>
		/// Returns the index at which value was appended; duplicates and null are accepted.
		/// </summary>
		public int Add(IUser value)
		{
			return(InnerList.Add(value));
		}

		public void AddRange(IUser[] items)
		{
			InnerList.AddRange(items);
		}

		public void AddRange(IUserCollection items)
		{
			// The argument must also implement ICollection, as any UserCollection does through
			// CollectionBase, or the cast throws InvalidCastException.
			InnerList.AddRange((System.Collections.ICollection)items);
		}

		/// <summary>
		/// Contains, IndexOf and Remove compare with Equals, which is reference equality unless the
		/// stored type overrides it; Remove does nothing when value is absent.
		/// </summary>
		public bool Contains(IUser value)
		{
			return InnerList.Contains (value);
		}

		public void CopyTo(IUser[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(IUser value)
		{
			return(InnerList.IndexOf(value));
		}

		public void Insert(int index, IUser value)
		{
			InnerList.Insert(index, value);
		}

		/// <summary>
		/// Returns the same count as CollectionBase.Count, but as a method that belongs to the
		/// collection interface.
		/// </summary>
		public int ItemCount()
		{
			return InnerList.Count;
		}

		public IUser ItemAt(int index)
		{
			return (IUser) InnerList[index];
		}

		public void Remove(IUser value)
		{
			InnerList.Remove (value);
		}
		#endregion
	}
}
