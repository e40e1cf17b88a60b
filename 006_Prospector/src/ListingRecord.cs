/// <summary>
/// A serializable record of five strings (item type, description, link, seller and data) with
/// read/write properties for each. The data value can be given to the constructor or left at its
/// field default. ToXmlElements turns the record into a list of XML elements, one per field.
/// </summary>
[System.Serializable]
class ListingRecord {
    private string itemType;
    private string description;
    private string link;
    private string seller;
    /// <summary>
    /// This initializer is the value of data whenever the parameterless or four-argument
    /// constructor is used; only the five-argument constructor or the Data setter replaces it.
    /// </summary>
    private string data = StringDecoder.Decode("");
    /// <summary>
    /// The parameterless constructor leaves the first four fields null and data at its initialized
    /// value.
    /// </summary>
    public ListingRecord() {
    }
    internal ListingRecord(string type, string desc, string link, string seller) {
        itemType = type;
        description = desc;
        this.link = link;
        this.seller = seller;
    }
    internal ListingRecord(string type, string desc, string link, string seller, string data) {
        itemType = type;
        description = desc;
        this.link = link;
        this.seller = seller;
        this.data = data;
    }
    public string ItemType {
        get {
            return itemType;
        }
        set {
            itemType = value;
        }
    }
    public string Description {
        get {
            return description;
        }
        set {
            description = value;
        }
    }
    public string Link {
        get {
            return link;
        }
        set {
            link = value;
        }
    }
    public string Seller {
        get {
            return seller;
        }
        set {
            seller = value;
        }
    }
    public string Data {
        get {
            return data;
        }
        set {
            data = value;
        }
    }
    /// <summary>
    /// Builds one element per field in a fixed order: item type, description, link, seller, data.
    /// Each name comes from a decoded constant and each value is the field as it stands. How a null
    /// field value is handled depends on XmlHelper.CreateElement.
    /// </summary>
    internal eBay.Service.Core.Soap.XmlElementCollection ToXmlElements() {
        eBay.Service.Core.Soap.XmlElementCollection elements = new eBay.Service.Core.Soap.XmlElementCollection();
        // A single new owner document is created on each call, and all five elements of that call
        // are created from it.
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        System.Xml.XmlElement element = XmlHelper.CreateElement(document, StringDecoder.Decode("ᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒽᓢᓙᓎ"), itemType);
        elements.Add((System.Xml.XmlElement)element);
        element = XmlHelper.CreateElement(document, StringDecoder.Decode("ᓍᓎᓜᓌ"), description);
        elements.Add((System.Xml.XmlElement)element);
        element = XmlHelper.CreateElement(document, StringDecoder.Decode("ᓕᓒᓗᓔ"), link);
        elements.Add((System.Xml.XmlElement)element);
        element = XmlHelper.CreateElement(document, StringDecoder.Decode("ᓜᓎᓕᓕᓎᓛ"), seller);
        elements.Add((System.Xml.XmlElement)element);
        element = XmlHelper.CreateElement(document, StringDecoder.Decode("ᓍᓊᓝᓊ"), data);
        elements.Add((System.Xml.XmlElement)element);
        return elements;
    }
}
