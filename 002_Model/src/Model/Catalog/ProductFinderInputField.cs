/*
 * Holds one product-finder input field: its id and name, an optional date part, an optional range
 * end, and the id and name of its first value. ParseXml builds an instance from a navigator
 * positioned on the field element. It reads the field's own attributes, then looks for a Value
 * child for the value data. The properties are plain storage with no change tracking.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Authentication;


namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Summary description for ProductFinderInputField.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public class ProductFinderInputField: IProductFinderInputField
    {
        public ProductFinderInputField()
        {
        }

        #region Private Members

        /// <summary>
        /// These defaults describe a field with no date part, no range end and no value. ParseXml
        /// leaves ValueId and ValueName at these defaults when the XML has no Value child.
        /// </summary>
        private int mInputId = 0;
        private InputFieldDateSubcomponent mDataType = 
            InputFieldDateSubcomponent.None;
        private string mInputName = System.String.Empty;
        private InputFieldRange mRangeType = InputFieldRange.None;
        private string mValueName = System.String.Empty;

        private int mValueId = 0;

        #endregion

        #region IProductFinderInputField Members

        public int InputId
        {
            get
            {
                return mInputId;
            }
            set
            {
                mInputId = value;
            }
        }

        public InputFieldDateSubcomponent DataType
        {
            get
            {
                return mDataType;
            }
            set
            {
                mDataType = value;
            }
        }

        public string InputName
        {
            get
            {
                return mInputName;
            }
            set
            {
                mInputName = value;
            }
        }

        public InputFieldRange RangeType
        {
            get
            {
                return mRangeType;
            }
            set
            {
                mRangeType = value;
            }
        }

        public int ValueId
        {
            get
            {
                return mValueId;
            }
            set
            {
                mValueId = value;
            }
        }


        public string ValueName
        {
            get
            {
                return mValueName;
            }
            set
            {
                mValueName = value;
            }
        }


        #endregion

        #region Internal Methods

        internal static IProductFinderInputField ParseXml(XPathNavigator nav)
        {
            IProductFinderInputField productFinderInputField = new ProductFinderInputField();
            // GetAttribute returns an empty string for a missing attribute, and Int32.Parse throws
            // FormatException on that, so the element needs a numeric id attribute.
            productFinderInputField.InputId = 
                Int32.Parse(nav.GetAttribute("id", ""));
            // Matching is exact and case-sensitive: "Y" gives Year, but "y" or a missing attribute
            // falls through to None.
            switch( nav.GetAttribute("dataType", "") )
            {
                case "M":
                    productFinderInputField.DataType = 
                        InputFieldDateSubcomponent.Month;
                    break;
                case "D":
                    productFinderInputField.DataType = 
                        InputFieldDateSubcomponent.Day;
                    break;
                case "Y":
                    productFinderInputField.DataType = 
                        InputFieldDateSubcomponent.Year;
                    break;
                default:
                    productFinderInputField.DataType = 
                        InputFieldDateSubcomponent.None;
                    break;
            }
            productFinderInputField.InputName = nav.GetAttribute("name", "");
            // Likewise, "L" selects LowEnd and "H" selects HighEnd; any other text, including an
            // absent attribute, gives None.
            switch( nav.GetAttribute("rangeType", "") )
            {
                case "L":
                    productFinderInputField.RangeType = 
                        InputFieldRange.LowEnd;
                    break;
                case "H":
                    productFinderInputField.RangeType = 
                        InputFieldRange.HighEnd;
                    break;
                default:
                    productFinderInputField.RangeType = 
                        InputFieldRange.None;
                    break;
            }
            // Only the first Value child is read and any later ones are ignored; inside it, only
            // the first Name child is read. Example: a field with id="12", dataType="Y" and
            // rangeType="L", holding a Value with id="5" whose Name is "2004", parses to InputId
            // 12, Year, LowEnd, ValueId 5 and ValueName "2004".
            XPathNodeIterator iter = nav.Select("Value");
            if (iter.MoveNext())
            {
                XPathNavigator tmp = iter.Current;
                productFinderInputField.ValueId = 
                    Int32.Parse(tmp.GetAttribute("id", ""));
                XPathNodeIterator valueIter = tmp.Select("Name");
                if (valueIter.MoveNext())
                {
                    productFinderInputField.ValueName = 
                        valueIter.Current.Value;
                }
            }
            return productFinderInputField;
        }

        #endregion
    }
}
