using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Common;


namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Defines the fields and behavior of the ProductSellingPage class.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public class ProductSellingPage: IProductSellingPage 
    {
        public ProductSellingPage()
        {
        }

        #region Private Members

        private string mProductId = "";
        private string mTitle = "";
        private string mDetailsURL = "";
        private string mStockPhotoURL = "";
        private int mAppId = 0;
        private int mCSId = 0;
        private int mCSVersion = 0;
        private string mCSXml = "";
        /// <summary>
        /// These collections start out null. ParseXml assigns a new collection to each, and a
        /// collection stays empty when no matching elements exist.
        /// </summary>
        private IStringCollection mCopyRights;
        private IKeyValueCollection mDataElements;

        #endregion

        #region IProductSellingPage Members

        /// <summary>
        /// Makes a shallow copy of itself.
        /// </summary>
        /// <returns></returns>
        public IProductSellingPage Clone() 
        {
            return (IProductSellingPage)this.MemberwiseClone();
        }


        public int AppId
        {
            get
            {
                return mAppId;
            }
            set
            {
                mAppId = value;
            }
        }

        public string ProductId
        {
            get
            {
                return mProductId;
            }
            set
            {
                mProductId = value;
            }
        }

        public int CSId
        {
            get
            {
                return mCSId;
            }
            set
            {
                mCSId = value;
            }
        }

        public int CSVersion
        {
            get
            {
                return mCSVersion;
            }
            set
            {
                mCSVersion = value;
            }
        }



        public string Title
        {
            get
            {
                return mTitle;
            }
            set
            {
                mTitle = value;
            }
        }

        public string DetailsURL
        {
            get
            {
                return mDetailsURL;
            }
            set
            {
                mDetailsURL = value;
            }
        }

        public string StockPhotoURL
        {
            get
            {
                return mStockPhotoURL;
            }
            set
            {
                mStockPhotoURL = value;
            }
        }

        public IStringCollection CopyRights
        {
            get
            {
                return mCopyRights;
            }
            set
            {
                mCopyRights = value;
            }
        }

        public string CSXml
        {
            get
            {
                return mCSXml;
            }
            set
            {
                mCSXml = value;
            }
        }

        public IKeyValueCollection DataElements
        {
            get
            {
                return mDataElements;
            }
            set
            {
                mDataElements = value;
            }
        }

        #endregion


        #region Internal Members

        internal static IProductSellingPage ParseXml(XmlNode prodNode)
        {
            XPathNavigator prodNav = prodNode.CreateNavigator();

            IProductSellingPage productSellingPage = new ProductSellingPage();
            // The product id comes from the node's id attribute, and is an empty string when that
            // attribute is missing.
            productSellingPage.ProductId = prodNav.GetAttribute("id", "");
            productSellingPage.Title = 
                XmlUtil.GetString(prodNav, "ProductInfo/Title");
            productSellingPage.DetailsURL = 
                XmlUtil.GetString(prodNav, "ProductInfo/DetailsURL");
            productSellingPage.StockPhotoURL = 
                XmlUtil.GetString(prodNav, "ProductInfo/StockPhotoURL");
            productSellingPage.CopyRights = new StringCollection();
            XPathNodeIterator copyRightIter = prodNav.Select(
                "ProductInfo/Copyrights/Copyright/CopyrightContent");
            while (copyRightIter.MoveNext())
            {
                productSellingPage.CopyRights.Add(copyRightIter.Current.Value);
            }

            productSellingPage.DataElements = new KeyValueCollection();
            copyRightIter = prodNav.Select(
                "DataElements/DataElement");
            // Each DataElement becomes a KeyValue, with its id attribute as the key and its full
            // text value as the value. The same iterator variable is reused here for this second
            // query.
            while (copyRightIter.MoveNext())
            {
                string aKey = copyRightIter.Current.GetAttribute("id", "");
                IKeyValue aKeyValue = new KeyValue(aKey, 
                    copyRightIter.Current.Value);
                productSellingPage.DataElements.Add(aKeyValue);
            }

            XmlNode attributesNode = prodNode.SelectSingleNode("Attributes");
            XmlNode characteristicsNode = 
                prodNode.SelectSingleNode("Characteristics");
            XmlNode globalSettingsNode = 
                prodNode.SelectSingleNode("GlobalSettings");
            // The three sections are copied into a new document because nodes owned by prodNode's
            // document cannot be appended to a different document without ImportNode.
            XmlDocument _cSetXmlDoc = new XmlDocument();

            XmlNode xmldecl;
            // Encoding.Unicode.BodyName is "utf-16", so the declaration gives version 1.0 and
            // encoding utf-16.
            xmldecl = _cSetXmlDoc.CreateXmlDeclaration("1.0", 
                System.Text.Encoding.Unicode.BodyName, null);
            _cSetXmlDoc.AppendChild(xmldecl);
            XmlNode rootNode = XmlUtil.AddChild(_cSetXmlDoc, 
                _cSetXmlDoc, "eBay");
            _cSetXmlDoc.AppendChild(rootNode);

            // ImportNode with deep set to true copies each section with all of its descendants.
            // The order of the appends makes Attributes, Characteristics and GlobalSettings the
            // children of the root named eBay, in that order.
            rootNode.AppendChild(_cSetXmlDoc.ImportNode(attributesNode, true));
            rootNode.AppendChild(
                _cSetXmlDoc.ImportNode(characteristicsNode, true));
            rootNode.AppendChild(
                _cSetXmlDoc.ImportNode(globalSettingsNode, true));
            // OuterXml serializes the declaration and the root, with its three imported sections,
            // into one string; the source node itself is not changed.
            productSellingPage.CSXml = _cSetXmlDoc.OuterXml;

            return productSellingPage;
        }

        #endregion
    }
}
