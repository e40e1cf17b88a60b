using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections;

namespace eBay.SDK.Model.Item
{
    /// <summary>
    /// Represents the shipping regions that an item was targeted at.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShippingRegions :  IShippingRegions
    {

        #region Model

        /// <summary>
        /// Gets the modified properties.
        /// </summary>
        /// <value>
        /// The modified properties.
        /// </value>
        public IStringCollection ModifiedProperties
        {
            get { return mModifiedProperties; }
        }

        public IShippingRegions Clone()
        {
            ShippingRegions copy = (ShippingRegions)this.MemberwiseClone();
            copy.mModifiedProperties = new StringCollection(mModifiedProperties);
            return copy;
        }
        /// <summary>
        /// Gets or sets a value indicating whether [ship to africa].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to africa]; otherwise, <c>false</c>.
        /// </value>
        public bool  Africa
        {
            get { return mAfrica; }
            set 
            { 
                mAfrica = value; 
                mModifiedProperties.AddUnique("Africa");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to asia].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to asia]; otherwise, <c>false</c>.
        /// </value>
        public bool  Asia
        {
            get { return mAsia; }
            set 
            { 
                mAsia = value; 
                mModifiedProperties.AddUnique("Asia");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to caribbean].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to caribbean]; otherwise, <c>false</c>.
        /// </value>
        public bool  Caribbean
        {
            get { return mCaribbean; }
            set 
            { 
                mCaribbean = value; 
                mModifiedProperties.AddUnique("Caribbean");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to europe].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to europe]; otherwise, <c>false</c>.
        /// </value>
        public bool  Europe
        {
            get { return mEurope; }
            set 
            { 
                mEurope = value; 
                mModifiedProperties.AddUnique("Europe");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to latin america].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to latin america]; otherwise, <c>false</c>.
        /// </value>
        public bool  LatinAmerica
        {
            get { return mLatinAmerica; }
            set 
            { 
                mLatinAmerica = value; 
                mModifiedProperties.AddUnique("LatinAmerica");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to the middle east].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to the middle east]; otherwise, <c>false</c>.
        /// </value>
        public bool  MiddleEast
        {
            get { return mMiddleEast; }
            set 
            { 
                mMiddleEast = value; 
                mModifiedProperties.AddUnique("MiddleEast");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to north america].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to north america]; otherwise, <c>false</c>.
        /// </value>
        public bool  NorthAmerica
        {
            get { return mNorthAmerica; }
            set 
            { 
                mNorthAmerica = value; 
                mModifiedProperties.AddUnique("NorthAmerica");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to oceania].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to oceania]; otherwise, <c>false</c>.
        /// </value>
        public bool  Oceania
        {
            get { return mOceania; }
            set 
            { 
                mOceania = value; 
                mModifiedProperties.AddUnique("Oceania");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [ship to south america].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ship to south america]; otherwise, <c>false</c>.
        /// </value>
        public bool  SouthAmerica
        {
            get { return mSouthAmerica; }
            set 
            { 
                mSouthAmerica = value; 
                mModifiedProperties.AddUnique("SouthAmerica");
            }
        }
        #endregion

        private bool mAfrica = false;
        private bool mAsia = false;
        private bool mCaribbean = false;
        private bool mEurope = false;
        private bool mLatinAmerica = false;
        private bool mMiddleEast = false;
        private bool mNorthAmerica = false;
        private bool mOceania = false;
        private bool mSouthAmerica = false;
        private IStringCollection mModifiedProperties = new StringCollection();
    }

    /// <summary>
    /// Represents an XML serializer for shipping regions handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShippingRegionsSerializer : ISdkSerializer
    {
        public bool ModifiedOnly
        {
            get { return mModifiedOnly; }
            set { mModifiedOnly = value; }
        }
        public IShippingRegions ShippingRegions
        {
            get { return mShippingRegions; }
        }

        public ShippingRegionsSerializer(IShippingRegions regions)
        {
            mShippingRegions = regions;
        }

        private void ParseNode(XPathNavigator nav)
        {
            mShippingRegions.Africa = XmlUtil.GetBoolean(nav, "Africa");
            mShippingRegions.Asia = XmlUtil.GetBoolean(nav, "Asia");
            mShippingRegions.Caribbean = XmlUtil.GetBoolean(nav, "Caribbean");
            mShippingRegions.Europe = XmlUtil.GetBoolean(nav, "Europe");
            mShippingRegions.LatinAmerica = XmlUtil.GetBoolean(nav, "LatinAmerica");
            mShippingRegions.MiddleEast = XmlUtil.GetBoolean(nav, "MiddleEast");
            mShippingRegions.NorthAmerica = XmlUtil.GetBoolean(nav, "NorthAmerica");
            mShippingRegions.Oceania = XmlUtil.GetBoolean(nav, "Oceania");
            mShippingRegions.SouthAmerica = XmlUtil.GetBoolean(nav, "SouthAmerica");
        }

        public void FromXmlGetItem(XPathNavigator nav)
        {
            XPathNodeIterator iter = nav.Select("ShippingRegions");
            if (iter.MoveNext())
            {
                ParseNode(iter.Current);
            }
        }

        private string GetRegionNodeName(string origName, bool bNewFashion)
        {
            if (!bNewFashion)
                return "ShipTo" + origName;
            else
                return origName;
        }

        private void ToXmlEx(XmlDocument xml, XmlNode node, bool bNewFashion)
        {
            AddChildHelper ach = new AddChildHelper(xml, node, "", mModifiedOnly ? mShippingRegions.ModifiedProperties : null);

            if (mModifiedOnly || mShippingRegions.Africa)
            {
                ach.AddChild(GetRegionNodeName("Africa", bNewFashion), mShippingRegions.Africa, "Africa");
            }
            if (mModifiedOnly || mShippingRegions.Asia)
            {
                ach.AddChild(GetRegionNodeName("Asia", bNewFashion), mShippingRegions.Asia, "Asia");
            }
            if (mModifiedOnly || mShippingRegions.Caribbean)
            {
                ach.AddChild(GetRegionNodeName("Caribbean", bNewFashion), mShippingRegions.Caribbean, "Caribbean");
            }
            if (mModifiedOnly || mShippingRegions.Europe)
            {
                ach.AddChild(GetRegionNodeName("Europe", bNewFashion), mShippingRegions.Europe, "Europe");
            }
            if (mModifiedOnly || mShippingRegions.LatinAmerica)
            {
                ach.AddChild(GetRegionNodeName("LatinAmerica", bNewFashion), mShippingRegions.LatinAmerica, "LatinAmerica");
            }
            if (mModifiedOnly || mShippingRegions.MiddleEast)
            {
                ach.AddChild(GetRegionNodeName("MiddleEast", bNewFashion), mShippingRegions.MiddleEast, "MiddleEast");
            }
            if (mModifiedOnly || mShippingRegions.NorthAmerica)
            {
                ach.AddChild(GetRegionNodeName("NorthAmerica", bNewFashion), mShippingRegions.NorthAmerica, "NorthAmerica");
            }
            if (mModifiedOnly || mShippingRegions.Oceania)
            {
                ach.AddChild(GetRegionNodeName("Oceania", bNewFashion), mShippingRegions.Oceania, "Oceania");
            }
            if (mModifiedOnly || mShippingRegions.SouthAmerica)
            {
                ach.AddChild(GetRegionNodeName("SouthAmerica", bNewFashion), mShippingRegions.SouthAmerica, "SouthAmerica");
            }
        }

        public void ToXmlAddItem(XmlDocument xml, XmlNode node)
        {
            ToXmlEx(xml, node, false);
        }

        public Hashtable ToHashtable()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateElement("ShippingRegions");
            doc.AppendChild(node);

            ToXmlEx(doc, node, true);
            Hashtable ht = XmlUtil.XmlNodeToHashTable(doc, node);

            return ht;
        }

        public void FromHashtable(Hashtable ht)
        {
            XmlNode outNode;
            XmlDocument doc = XmlUtil.HashtableToXmlNode(ht, "ShippingRegions", out outNode);

            FromXmlGetItem(doc.CreateNavigator());
        }

        // model members
        private IShippingRegions mShippingRegions;

        // serialization helper members
        private bool mModifiedOnly = false;
    }
}
