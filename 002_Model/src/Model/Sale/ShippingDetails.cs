/*
 * Holds the shipping settings of a sale (service, package type, irregular flag, origin postal
 * code, handling cost, weight and package size) and converts them to and from XML. Each setter
 * records its property name in ModifiedProperties, which ToAddItemXml consults when asked to write
 * only changed values. ToXml wraps the ToAddItemXml output in a Serialization/Object envelope, and
 * FromXml unwraps it and hands the Object node to ParseXml. Weight is kept as a unit and a
 * fractional quantity but travels in XML as whole major and minor parts, converted by the two
 * static helpers.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// Represents shipping details.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ShippingDetails : IShippingDetails
	{
		public ShippingDetails()
		{
		}
		
		#region IShippingDetails Members
		/// <summary>
		/// Copies value fields shallowly, then gives the copy its own modified list and fresh
		/// Weight and Dimension objects, so edits to the copy's weight or size do not reach this
		/// instance. Only sub-values marked as modified in the source are copied, and setting them
		/// marks them in the new object, so the copy's sub-object tracking matches the source;
		/// unmarked ones keep the new object's defaults.
		/// </summary>
		public IShippingDetails Clone()
		{
			ShippingDetails sd = (ShippingDetails) this.MemberwiseClone();
			sd.mModifiedProperties = new StringCollection(mModifiedProperties);
			if (mWeight != null)
			{
				Weight w = new Weight();
				if (mWeight.ModifiedProperties.Contains("Unit"))
					w.Unit = mWeight.Unit;
				if (mWeight.ModifiedProperties.Contains("Quantity"))
					w.Quantity = mWeight.Quantity;
				sd.mWeight = w;
			}
			if (mPackageSize != null)
			{
				Dimension d = new Dimension();
				if (mPackageSize.ModifiedProperties.Contains("Depth"))
					d.Depth = mPackageSize.Depth;
				if (mPackageSize.ModifiedProperties.Contains("Length"))
					d.Length = mPackageSize.Length;
				if (mPackageSize.ModifiedProperties.Contains("Width"))
					d.Width = mPackageSize.Width;
				sd.mPackageSize = d;
			}
			return sd;
		}

		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}
		/// <summary>
		/// Setting any property here adds its name once to ModifiedProperties; ToAddItemXml uses
		/// that list to decide what to emit in modified-only mode.
		/// </summary>
		public ShippingServices ShippingService
		{
			get { return mShippingService; }
			set 
			{ 
				mShippingService = value;
				mModifiedProperties.AddUnique("ShippingService");
			}
		}
        public bool ShippingIrregular
        {
            get { return mShippingIrregular; }
            set 
            { 
                mShippingIrregular = value;
                mModifiedProperties.AddUnique("ShippingIrregular");
            }
        }
        public ShippingPackages ShippingPackage
        {
            get { return mShippingPackage; }
            set 
            { 
                mShippingPackage = value;
                mModifiedProperties.AddUnique("ShippingPackage");
            }
        }
		public string ShipFromZipCode
		{
			get { return mShipFromZipCode; }
			set 
			{ 
				mShipFromZipCode = value;
				mModifiedProperties.AddUnique("ShipFromZipCode");
			}
		}
		public decimal PackagingHandlingCosts
		{
			get { return mPackagingHandlingCosts; }
			set 
			{ 
				mPackagingHandlingCosts = value;
				mModifiedProperties.AddUnique("PackagingHandlingCosts");
			}
		}
        public eBay.SDK.Model.Sale.IWeight Weight
        {
            get { return mWeight; }
            set
            {
                mWeight = value;
                mModifiedProperties.AddUnique("Weight");
            }
        }
        public eBay.SDK.Model.IDimension PackageSize
        {
            get { return mPackageSize; }
            set
            {
                mPackageSize = value;
                mModifiedProperties.AddUnique("PackageSize");
            }
        }
		/// <summary>
		/// Combines whole and fractional parts: for pounds the minor part is divided by 16, so 2
		/// and 8 give 2.5; for kilograms it is divided by 1000, so 1 and 250 give 1.25. Any other
		/// unit throws SdkException.
		/// </summary>
		public static double MajorMinorToQuantity(WeightUnits unit, int weightMajor, int weightMinor)
		{
			double qty;

			double major = (double) weightMajor;
			double minor = (double) weightMinor;

			if (unit == WeightUnits.Pounds)
			{
				qty = major + (minor / 16.0);
			}
			else if (unit == WeightUnits.Kilograms)
			{
				qty = major + (minor / 1000.0);
			}
			else
			{
				throw new SdkException("MajorMinorToQuantity: Unsupported weight unit.");
			}

			return qty;
		}

        /// <summary>
        /// Inverse of MajorMinorToQuantity, but the int casts truncate toward zero: 2.5 pounds
        /// gives 2 and 8, and 2.53 pounds also gives 2 and 8 because 0.53 × 16 = 8.48 loses its
        /// fraction. Unsupported units throw.
        /// </summary>
        public static void QuantityToMajorMinor(WeightUnits unit, double quantity, out int weightMajor, out int weightMinor)
		{
			weightMajor = 0;
			weightMinor = 0;
			if (unit == WeightUnits.Pounds)
			{
				weightMajor = (int) quantity;
				weightMinor = (int) ((quantity - weightMajor) * 16);
			}
			else if (unit == WeightUnits.Kilograms)
			{
				weightMajor = (int) quantity;
				weightMinor = (int) ((quantity - weightMajor) * 1000);
			}
			else
			{
				throw new SdkException("QuantityToMajorMinor: Unsupported weight unit.");
			}
		}
		#endregion

		/// <summary>
		/// Builds a new instance from the child nodes of nav. Because values go through the
		/// setters, every field read here is marked modified, except ShippingService, which is
		/// assigned only when its node exists and otherwise keeps its default unmarked.
		/// </summary>
		internal static ShippingDetails ParseXml(XPathNavigator nav)
		{
			ShippingDetails sd = new ShippingDetails();

			sd.PackagingHandlingCosts = XmlUtil.GetDecimal(nav, "PackagingHandlingCosts");

			sd.ShipFromZipCode = XmlUtil.GetString(nav, "ShipFromZipCode");

            sd.ShippingIrregular = XmlUtil.GetBoolean(nav, "ShippingIrregular");
            sd.ShippingPackage = (ShippingPackages)XmlUtil.GetInteger(nav, "ShippingPackage");

			//Default ShippingService is UPS Ground
			if (XmlUtil.NodeExists(nav, "ShippingService"))
			{
				sd.ShippingService = (ShippingServices) XmlUtil.GetInteger(nav, "ShippingService");            
			}

            // A fresh Weight is always attached; its unit and quantity are filled only when
            // WeightUnit is positive, with the major and minor nodes combined by
            // MajorMinorToQuantity.
            IWeight weight = new Weight();
            sd.Weight = weight;
			int weightUnit = XmlUtil.GetInteger(nav, "WeightUnit");
			if (weightUnit > 0)
			{
				int weightMajor = XmlUtil.GetInteger(nav, "WeightMajor");
				int weightMinor = XmlUtil.GetInteger(nav, "WeightMinor");
                weight.Unit = (WeightUnits)weightUnit;
                weight.Quantity = ShippingDetails.MajorMinorToQuantity(weight.Unit, weightMajor, weightMinor);
			}
			
			// PackageSize stays null unless at least one of the three package dimension nodes is
			// present, replacing the non-null default a new instance starts with.
			sd.PackageSize = null;
			if (XmlUtil.NodeExists(nav, "PackageDepth") || XmlUtil.NodeExists(nav, "PackageLength") || XmlUtil.NodeExists(nav, "PackageWidth"))
			{
				Dimension d = new Dimension();
				d.Depth = XmlUtil.GetDouble(nav, "PackageDepth");
				d.Length = XmlUtil.GetDouble(nav, "PackageLength");
				d.Width = XmlUtil.GetDouble(nav, "PackageWidth");
				sd.PackageSize = d;
			}

			return sd;
		}

		/// <summary>
		/// Writes the fields as children of node; when bModifiedOnly is true each helper gets the
		/// relevant modified list, otherwise null. Compatibility levels below 353 emit
		/// ShippingService and omit package dimensions, while 353 and above do the reverse.
		/// </summary>
		internal static void ToAddItemXml(XmlDocument xml, XmlNode node, IShippingDetails sd, bool bModifiedOnly, int compatibilityLevel)
		{

            AddChildHelper ach = new AddChildHelper(xml, node, "", bModifiedOnly ? sd.ModifiedProperties : null);
            ach.AddChild("PackagingHandlingCosts", sd.PackagingHandlingCosts);
            ach.AddChild("ShipFromZipCode", sd.ShipFromZipCode);
            ach.AddChild("ShippingIrregular", sd.ShippingIrregular);
            ach.AddChild("ShippingPackage", (int)sd.ShippingPackage);

            if (compatibilityLevel < 353)
            {
                ach.AddChild("ShippingService", (int)sd.ShippingService);
            }

            if (sd.Weight != null)
            {
                IWeight weight = sd.Weight;
                // Weight uses its own helper over the weight's modified list, keyed by the
                // property name Unit rather than the element name WeightUnit.
                AddChildHelper ch = new AddChildHelper(xml, node, "", bModifiedOnly ? weight.ModifiedProperties : null);
                ch.AddChild("WeightUnit", (int)weight.Unit, "Unit");
                // WeightMajor and WeightMinor are written directly with XmlUtil rather than
                // through the helper, so this check on Quantity is their only gate; the conversion
                // throws if the unit is unsupported.
                if (!bModifiedOnly || weight.ModifiedProperties.Contains("Quantity"))
                {
                    int weightMajor;
                    int weightMinor;
                    ShippingDetails.QuantityToMajorMinor(weight.Unit, weight.Quantity, out weightMajor, out weightMinor);
                    XmlUtil.AddChild(xml, node, "WeightMajor", (long)weightMajor);
                    XmlUtil.AddChild(xml, node, "WeightMinor", (long)weightMinor);
                }
            }

            if (compatibilityLevel >= 353 && sd.PackageSize != null)
                {
                    AddChildHelper ach2 = new AddChildHelper(xml, node, "", bModifiedOnly ? sd.PackageSize.ModifiedProperties : null);
                    ach2.AddChild("PackageDepth", sd.PackageSize.Depth, "Depth");
                    ach2.AddChild("PackageLength", sd.PackageSize.Length, "Length");
                    ach2.AddChild("PackageWidth", sd.PackageSize.Width, "Width");
                }
		}

		/// <summary>
		/// Produces a standalone document whose Serialization root carries Version 1, the type name
		/// and an Object element holding all fields, since modified-only mode is off here. The
		/// level decides whether ShippingService or the package dimensions are written, so FromXml
		/// on output made at 353 or above yields the default service.
		/// </summary>
		public static string ToXml(IShippingDetails sd, int compatibilityLevel)
		{
			XmlDocument xml = new XmlDocument();

			XmlNode xnode = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
			xml.AppendChild(xnode);

			XmlNode serializationNode = xml.CreateElement("Serialization");
			xml.AppendChild(serializationNode);

			AddChildHelper ach1 = new AddChildHelper(xml, serializationNode, "", null);
			ach1.AddChild("Version", (int) 1);
			ach1.AddChild("Type", "eBay.SDK.Model.Sale.ShippingDetails");

			XmlNode objectNode = xml.CreateElement("Object");
			serializationNode.AppendChild(objectNode);

			ToAddItemXml(xml, objectNode, sd, false, compatibilityLevel);

			return xml.InnerXml;
		}

		/// <summary>
		/// Null or empty text yields a default instance; otherwise the text must contain
		/// Serialization/Object or SdkException is thrown, and text that is not well-formed fails
		/// inside LoadXml.
		/// </summary>
		public static IShippingDetails FromXml(string xmlText)
		{
			IShippingDetails sd = null;

			if (xmlText == null || xmlText.Length == 0)
			{
				sd = new ShippingDetails();
			}
			else
			{
				XmlDocument xml = new XmlDocument();
				// This navigator is replaced by one over the Object node before any reading
				// happens.
				XPathNavigator nav = xml.CreateNavigator();
				xml.LoadXml(xmlText);

				XmlNode obj = xml.SelectSingleNode("Serialization/Object");
				if (obj != null)
				{
					nav = obj.CreateNavigator();
					sd = ParseXml(nav);
				}
				else
				{
					throw new SdkException("ShippingDetails.FromXml: Invalid serialized Xml.");
				}
			}

			return sd;
		}
		/// <summary>
		/// These defaults apply to new instances and to anything ParseXml leaves unset; Weight and
		/// PackageSize start non-null.
		/// </summary>
		private ShippingServices mShippingService = ShippingServices.UPS_Ground;
        private bool mShippingIrregular = false;
        private ShippingPackages mShippingPackage = ShippingPackages.Letter;
		private string mShipFromZipCode = "";
		private decimal mPackagingHandlingCosts = 0;
        private eBay.SDK.Model.Sale.IWeight mWeight = new Weight();
        private eBay.SDK.Model.IDimension mPackageSize = new Dimension();        
        private IStringCollection mModifiedProperties = new StringCollection();
	}
}
