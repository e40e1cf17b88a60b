using System;
using System.Xml;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Interface for GetAttributesCSCall.
    /// </summary>
    public interface IGetAttributesCSCall : IAPICall
    {
        /// <summary>
        /// Base call object, typed as IAPICall, which this interface also extends.
        /// </summary>
        IAPICall ApiCall { get; }

        /// <summary>
        /// Gets or sets the FromVersion that will be used in this call.
        /// </summary>
        int FromVersion { get; set; }

        /// <summary>
        /// Gets or sets the collection of CharacteristicSets.
        /// </summary>
        IIntCollection CSIds { get; set; }

        /// <summary>
        /// Gets or sets the StyleXsl.
        /// </summary>
        string StyleXsl { get; set; }

        /// <summary>
        /// Get characteristic sets and characteristic set values from eBay catalog engine.
        /// </summary>
        [ComVisible(false)]
        System.Xml.XmlDocument GetAttributesCSXml();

        /// <summary>
        /// return the response as xml text.
        /// </summary>
        string GetAttributesCSXmlText();

        /// <summary>
        /// Gives the same result as the Version property, as a method for COM callers. Keep the two
        /// in step.
        /// </summary>
        int GetAttributesCSVersion();

        /// <summary>
        /// Gets the Version.
        /// For COM compatible, GetAttributesCSVersion will perform the same tassk.
        /// </summary>
        int Version { get; }
    }
}
