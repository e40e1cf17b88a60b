using System;
using System.Collections;

namespace eBay.SDK.Model.Attributes
{
    /// <summary>
    /// ValueIds - Represents the predefined Value Ids that are to be set
    /// in the Attribute Values
    /// </summary>
    public enum ValueIds
    {
        /// <summary>
        /// All the values for a given date has been specified partially
        /// for Instance only month and year had been specified in the form
        /// of text.
        /// </summary>
        PARTIAL_TEXT_DATE_ONE = -1,
            
        /// <summary>
        /// All the values for a given date has been specified completely
        /// for Instance Day month and year had been specified in the form
        /// of text
        /// </summary>
        COMPLETE_TEXT_DATE_ONE = -2,
            
        /// <summary>
        /// The values to this Attribute are all given in text mode
        /// </summary>
        TEXT = -3,
            
        /// <summary>
        /// Date is specified partially in a value text.
        /// For Instance only month and year are specified.
        /// </summary>
        PARTIAL_TEXT_DATE = -4,
            
        /// <summary>
        /// Date is specified compleletly in a value text.
        /// For Instance day, month and year are specified.
        /// </summary>
        COMPLETE_TEXT_DATE = -5,
            
        /// <summary>
        /// Value is top be specified in a diffrent attribute 
        /// where Value Ids are not catered for.
        /// </summary>
        OTHER=-6,
            
        /// <summary>
        /// None is specified.
        /// </summary>
        NONE = -10,
        /// <summary>
        /// Every member here has an explicit negative value, so reordering the members changes
        /// nothing. Changing a number does change what a cast to int yields, and so what ends up in
        /// an int ValueId. NOT_SPECIFIED (-100) and NONE (-10) are separate values, and a test for
        /// one does not match the other. A new member needs its own unused number.
        /// </summary>
        NOT_SPECIFIED = -100
    }

    /// <summary>
    /// ValueTypes - Represents the format in which the 
    /// Attribute values are to be set.
    /// </summary>
    public enum ValueTypes { 
        /// <summary>
        /// Values in the form Integer constants.
        /// </summary>
        ValueId,
            
        /// <summary>
        /// Values in the form of String.
        /// </summary>
        Text
    }

    /// <summary>
    /// AttributeTypes - Represents the predefined types of the 
    /// attribute that are to be used either for query purpose
    /// or display purpose.
    /// </summary>
    public enum AttributeTypes
    {
        /// <summary>
        /// The Attribute type, only one value id is to be accepted
        /// </summary>
        ATTR_ID = 0,
            
        /// <summary>
        /// The Attribute type accepts more than one value ids.
        /// </summary>
        ATTR_IDS = 1,
            
        /// <summary>
        /// The Attribute Type for which the values to be stored are of Text format
        /// </summary>
        ATTR_TEXT = 11,
            
        /// <summary>
        /// The Attribute type for which the values to be specified are either
        /// of Text or in Date Format
        /// </summary>
        ATTR_TEXT_DATE = 12,
            
        /// <summary>
        /// The Attribute type for which only one value is to be specfied , it can be either
        /// in Text or in date format.
        /// </summary>
        ATTR_TEXT_DATE_ONE = 13,
            
        /// <summary>
        /// The Attribute is the date typed. It can hold values for day,
        /// month and year.
        /// </summary>
        ATTR_DATE = 100,
            
        /// <summary>
        /// The Attribute is the date typed. It can hold values for day only
        /// </summary>
        ATTR_DATE_D = 101,
            
        /// <summary>
        /// The Attribute is the date typed. It can hold values for month only
        /// </summary>
        ATTR_DATE_M = 102,
            
        /// <summary>
        /// The Attribute is the date typed. It can hold values for year only
        /// </summary>
        ATTR_DATE_Y =103
    }

    /// <summary>
    /// IObjStringSerializer - Represents an object that can be written to
    /// and read from an XML string.
    /// </summary>
    public interface IObjStringSerializer
    {
        /// <summary>
        /// Loads the object from the given XML string.
        /// </summary>
        /// <param name="objXml">XML string</param>
        /// <returns>bool</returns>
        bool FromXml(string objXml);

        /// <summary>
        /// Returns the XML string form of the object.
        /// </summary>
        /// <returns>string</returns>
        string ToXml();
    }

    /// <summary>
    /// IValueList - Represents the comman interface that is defined for the 
    /// IValue List used in the Attribute classes like Attribute, AttributeSet
    /// and Attributes. Defines a strongly typed collection of IValues
    /// </summary>
    public interface IValueList : IList {
        /// <summary>
        /// Gets or Sets the IValue at the specfied index in the 
        /// Collection
        /// </summary>
        new IValue this[int index] { get; set; }

        /// <summary>
        /// Returns the total number of IValues in the ValueList.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary>
        /// Returns the IValue at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IValue</returns>
        IValue ItemAt(int index);

        /// <summary>
        /// Adds an IValue to the end of the ValueList.
        /// </summary>
        /// <param name="value">IValue</param>
        /// <returns>The ValueList's index of the item</returns>
        new int Add(IValue val);

        /// <summary>
        /// Adds all the items Values in the IValueArray to the ValueList
        /// </summary>
        /// <param name="items">IValueArray</param>
        void AddRange(IValue[] items);

        /// <summary>
        /// Adds each item from the values array to the end of the ValueList.
        /// </summary>
        /// <param name="items">ValueList</param>
        void AddRange(IValueList items);
        
        /// <summary>
        /// Determines if an item is in the ValueList.
        /// </summary>
        /// <param name="val">IValue</param>
        /// <returns>True if found</returns>
        new bool Contains(IValue val);
            
        /// <summary>
        /// Copies the elements of the ValueList to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IValue[] array, int index);

        /// <summary>
        /// Gets the ValueList index of an item.
        /// </summary>
        /// <param name="val">IValue</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IValue val);

        /// <summary>
        /// Inserts an item into the ValueList at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IValue val);

        /// <summary>
        /// Removes an item from the ValueList.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IValue val);
    }
        
    /// <summary>
    /// IValue - Represents the base interface that is defined for all the classes which 
    /// represent Values that are used in the Exchange classes. Defines Value
    /// that can either represent the literal text or the uri to the object.
    /// </summary>
    public interface IValue
    {
        /// <summary>
        /// Makes a deep copy of IValue
        /// </summary> 
        /// <returns>IValue</returns>
        IValue Clone();
        
        /// <summary>
        /// Gets or Sets the Value Type
        /// </summary>
        ValueTypes Type { get; set; }

        /// <summary>
        /// Gets or Sets the Value Id if it is specified as an id instead of 
        /// string.
        /// </summary>
        int ValueId { get; set; }

        /// <summary>
        /// Gets or Sets the literal Value
        /// </summary>
        string ValueLiteral { get; set; }
        
        /// <summary> 
        /// Determines if a Property (Name) has been modified from 
        /// the default.
        /// </summary>
        /// <param name="name">Property Name</param>
        /// <returns>True if modified otherwise False.</returns>
        bool IsSet(string name);
    }

    /// <summary>
    /// IAttributes - Represents the base interface that is defined for all the classes which 
    /// represent the Attributes that are used in the Exchange classes.
    /// It represents set of attribute sets , the platform where the category is created and category's
    /// ordinal on the platform.
    /// </summary>
    public interface IAttributes
    {
        /// <summary>
        /// Clone - Makes a deep copy of this Attributes instance
        /// </summary>
        /// <returns></returns> 
        IAttributes Clone();

        /// <summary>
        /// Gets or sets the collection of attribute sets.
        /// </summary>
        IAttributeSetCollection AttributeSets { get; set; }
    }

    /// <summary>
    /// IAttributesCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of IAttributes
    /// </summary>
    public interface IAttributesCollection : IList
    {
        /// <summary>
        /// Gets or Sets the IAttribute at the specfied index in the 
        /// Collection
        /// </summary>
        new IAttributes this[int index] { get; set; }

        /// <summary>
        /// Adds an IAttributes to the end of the AttributesCollection.
        /// </summary>
        /// <param name="value">IAttributes</param>
        /// <returns>The AttributesCollection's index of the item</returns>
        new int Add(IAttributes value);

        /// <summary>
        /// Adds each item in the Array to the end of the AttributesCollection.
        /// </summary>
        /// <param name="items">IAttributesArray</param>
        void AddRange(IAttributes[] items);

        /// <summary>
        /// Adds each item from the list of Attributes to the end of the 
        /// AttributesCollection.
        /// </summary>
        /// <param name="items">AttributesCollection</param>
        void AddRange(IAttributesCollection items);

        /// <summary>
        /// Determines if an item is in the AttributesCollection.
        /// </summary>
        /// <param name="value">IAttributes</param>
        /// <returns>True if found</returns>
        new bool Contains(IAttributes value);

        /// <summary>
        /// Copies the elements of the AttributesCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IAttributes[] array, int index);

        /// <summary>
        /// Gets the AttributesCollection index of an item.
        /// </summary>
        /// <param name="val">IAttributes</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IAttributes value);

        /// <summary>
        /// Inserts an item into the AttributesCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IAttributes value); 

        /// <summary> 
        /// Returns the total number of IAttributes in the AttributesCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IAttribute at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IAttributes</returns>
        IAttributes ItemAt(int index);

        /// <summary>
        /// Removes an item from the AttributesCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IAttributes value);
    }

    /// <summary>
    /// IAttributeSetCollection - Represents the comman interface that is defined 
    ///  Defines an strongly typed collection of IAttributeSets
    /// </summary>
    public interface IAttributeSetCollection : IList 
    {
        /// <summary> 
        /// Makes a deep copy of all the IAttributeSets in the AttributeSetCollection 
        /// </summary>
        /// <returns>IAttributeSetCollection</returns>
        IAttributeSetCollection Clone();

        /// <summary> 
        /// Gets or Sets the IAttributeSet at the specfied index in the 
        /// Collection
        /// </summary>
        new IAttributeSet this[int index] { get; set; }
                
        /// <summary>
        /// Adds an IAttributeSet to the end of the AttributeSetCollection.
        /// </summary>
        /// <param name="value">IAttributeSet</param>
        /// <returns>The AttributeSetCollection's index of the item</returns>
        new int Add(IAttributeSet value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the AttributeSetCollection.
        /// </summary>
        /// <param name="items">IAttributeSetArray</param>
        void AddRange(IAttributeSet[] items);
        
        /// <summary>
        /// Adds each item from the list of AttributeSet to the end of the 
        /// AttributeSetCollection.
        /// </summary>
        /// <param name="items">AttributeSetCollection</param>
        void AddRange(IAttributeSetCollection items);
        
        /// <summary>
        /// Determines if an item is in the AttributeSetCollection.
        /// </summary>
        /// <param name="value">IAttributeSet</param>
        /// <returns>True if found</returns>
        new bool Contains(IAttributeSet value);
            
        /// <summary>
        /// Copies the elements of the AttributeSetCollection to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IAttributeSet[] array, int index);

        /// <summary>
        /// Gets the AttributeSetCollection index of an item.
        /// </summary>
        /// <param name="val">IAttributeSet</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IAttributeSet value);
        
        /// <summary>
        /// Inserts an item into the AttributeSetCollection at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IAttributeSet value);

        /// <summary> 
        /// Returns the total number of IAttributeSets in the AttributeSetCollection.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IAttributeSet at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IAttributeSet</returns>
        IAttributeSet ItemAt(int index);

        /// <summary>
        /// Removes an item from the AttributeSetCollection.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IAttributeSet value);
    }
        
    /// <summary>
    /// IAttributeSet - Represents the base interface that is defined for all the classes which 
    /// represent the list of Attributes that are used in the Exchange classes.
    /// The properties like isQuery is used to define how this attribute set is used
    /// </summary> 
    public interface IAttributeSet : IList
    {
        /// <summary>
        /// Makes a deep copy of IAttributeSet
        /// </summary>
        /// <returns>IAttributeSet</returns>
        IAttributeSet Clone();

        /// <summary>
        /// Gets or Sets the Catalog Attributes Platform Id .
        /// </summary>
        int CSId { get; set; }

        /// <summary>
        /// Gets or sets the category Id from which these attributes are gathered.
        /// </summary>
        int CategoryId { get; set; }
                
        /// <summary>
        /// Gets or sets the category ordinal within an application
        /// </summary>
        int CategoryOrdinal { get; set; }

        /// <summary>
        /// Gets or sets the product id from which these attributes are gathered.
        /// </summary>
        string ProductId { get; set; }
                                
        /// <summary>
        /// Gets or Sets the IAttribute at the specfied index in the 
        /// Collection
        /// </summary>
        new IAttribute this[int index] { get; set; }

        /// <summary>
        /// Adds an IAttribute to the end of the AttributeSet.
        /// </summary>
        /// <param name="value">IAttribute</param>
        /// <returns>The AttributeSet's index of the item</returns>
        new int Add(IAttribute value);
        
        /// <summary>
        /// Adds each item in the Array to the end of the AttributeSet.
        /// </summary>
        /// <param name="items">AttributeArray</param>
        void AddRange(IAttribute[] items);
        
        /// <summary>
        /// Adds each item from the list of Attributes to the end of the 
        /// AttributeSet.
        /// </summary>
        /// <param name="items">AttributeSet</param>
        void AddRange(IAttributeSet items);
        
        /// <summary>
        /// Determines if an item is in the AttributeSet.
        /// </summary>
        /// <param name="value">Attribute</param>
        /// <returns>True if found</returns>
        new bool Contains(IAttribute value);
            
        /// <summary>
        /// Copies the elements of the AttributeSet to an array, starting 
        /// at a particular array index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Start Index</param>
        new void CopyTo(IAttribute[] array, int index);

        /// <summary>
        /// Gets the AttributeSet index of an item.
        /// </summary>
        /// <param name="val">IAttribute</param>
        /// <returns>Index where it was found or -1</returns>
        new int IndexOf(IAttribute value);
        
        /// <summary>
        /// Inserts an item into the AttributeSet at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="val">Item</param>
        new void Insert(int index, IAttribute value);

        /// <summary> 
        /// Returns the total number of IAttributes in the AttributeList.
        /// </summary>
        /// <returns>int</returns>
        int ItemCount();

        /// <summary> 
        /// Returns the IAttribute at the specfied index
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>IAttribute</returns>
        IAttribute ItemAt(int index);

        /// <summary>
        /// Removes an item from the AttributeSet.
        /// </summary>
        /// <param name="val">Item</param>
        new void Remove(IAttribute value);
    }

    /// <summary>
    /// IAttribute - Represents the base interface that is defined for all the classes which 
    /// represent the Attributes that are used in the Exchange classes.
    /// The Attribute has th Attribute Id and can have none, one or more values which defines it .
    /// </summary>
    public interface IAttribute
    {
        
        /// <summary>
        /// Makes a deep copy of this IAttribute
        /// </summary>
        /// <returns>IAttribute</returns>
        IAttribute Clone();

        /// <summary>
        /// Gets or Sets the Attribute Id.
        /// </summary>
        int AttributeId { get; set; }

        /// <summary>
        /// Gets or Sets the Attribute Type
        /// </summary>
        AttributeTypes Type { get; set; }
        
        /// <summary>
        /// Gets or Sets all the Values Defined for this Attribute
        /// </summary>
        IValueList ValueList { get; set; }
    }
}
