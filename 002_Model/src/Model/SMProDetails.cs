using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Specialized;
using eBay.SDK;
using eBay.SDK.Call;
using eBay.SDK.Model;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Holds SM Pro listing details.  
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class SMProDetails : ISMProDetails
	{
		public SMProDetails()
		{
		}
		private IStringCollection mModifiedProperties = new StringCollection();
		/// <summary>
		/// ModifiedProperties this is a collection of strings with the names of the properties that have
		/// been set using the public properties.
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}

		/// <summary>
		/// Null means the value was never set or was not present in the parsed XML.
		/// </summary>
		private string mSMPartNumber = null;
		/// <summary>
		/// Unique ID number of a product in SM Pro.
		/// </summary>
		public string SMPartNumber
		{
			get
			{
				return mSMPartNumber;
			}
			set
			{
				mSMPartNumber = value;
				// AddUnique keeps each name once, however often the property is set.
				mModifiedProperties.AddUnique("SMPartNumber");
			}
		}

		private string mSMProductName = null;
		/// <summary>
		/// Proudct name.
		/// </summary>
		public string SMProductName
		{
			get
			{
				return mSMProductName;
			}
			set
			{
				mSMProductName = value;
				mModifiedProperties.AddUnique("SMProductName");
			}
		}

		private string mSMSalesRecordNumber = null;
		/// <summary>
		/// Product number within an item listing.
		/// </summary>
		public string SMSalesRecordNumber
		{
			get
			{
				return mSMSalesRecordNumber;
			}
			set
			{
				mSMSalesRecordNumber = value;
				mModifiedProperties.AddUnique("SMSalesRecordNumber");
			}
		}

		/// <summary>
		/// Parses XmlNode to produce SMproDetails object.
		/// </summary>
		/// <param name="nav"></param>
		/// <returns></returns>
		public static ISMProDetails ParseXml(XPathNavigator nav)
		{
			// Setters run only for nodes that exist, so ModifiedProperties lists exactly the
			// fields found in the XML. Absent fields stay null.
			ISMProDetails sm = new SMProDetails();

			// Part number and product name sit under SMProductDetails. The sales record number is
			// read directly under the navigator's node.
			if (XmlUtil.NodeExists(nav,"SMProductDetails/SMPartNumber"))
			{
				sm.SMPartNumber = XmlUtil.GetStringTrim(nav, "SMProductDetails/SMPartNumber");
			}
			if (XmlUtil.NodeExists(nav,"SMProductDetails/SMProductName"))
			{
				sm.SMProductName = XmlUtil.GetStringTrim(nav, "SMProductDetails/SMProductName");
			}
			if (XmlUtil.NodeExists(nav,"SMSalesRecordNumber"))
			{
				sm.SMSalesRecordNumber = XmlUtil.GetStringTrim(nav, "SMSalesRecordNumber");
			}

			return sm;
		}
	}
}
