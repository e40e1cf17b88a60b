using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Interface for GetCategory2CSCall.
    /// </summary>
    public interface IGetCategory2CSCall : IAPICall
    {
        /// <summary>
        /// Base call object, typed as IAPICall. FromVersion is the settable input; Version is
        /// read-only and is only reported back.
        /// </summary>
        IAPICall ApiCall { get; }

        /// <summary>
        /// Gets or sets the CategoryId that will be used in this call.
        /// </summary>
        int CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the FromVersion that will be used in this call.
        /// </summary>
        int FromVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the Sorter used in this call.
        /// </summary>
        CSSorters Sorter { get; set; }
        
        /// <summary>
        /// Gets or sets the Sort that will be used in this call.
        /// </summary>
        CSSorts Sort { get; set; }

        /// <summary>
        /// Gets the Version.
        /// For COM compatible, GetAttributesCSVersion will perform the same tassk.
        /// </summary>
        int Version { get; }


        /// <summary>
        /// This call returns all the characteristic sets mapped to the requested category. This 
        /// request includes all applicable characteristic set validation rules and rule values 
        /// for a specified fromVersion. The returned object also contains all categories that
        /// utilize the same characteristic set values due to characteristic set inheritance rules.
        /// </summary>
        /// <returns>A ICategory collection.</returns>
        ICategoryCollection GetCategory2CS();


        /// <summary>
        /// Get the version number from the category to have the same characteristic sets.
        /// </summary>
        /// <returns>
        /// A integer number that represent the current version of category to it
        /// the requested category has the same characteristic sets.
        /// </returns>
        int GetGetCategory2CSVersion();


        /// <summary>
        /// Gets the SiteWideCSList,
        /// This collection represents the list of set wide characteristic sets.
        /// </summary>
        ICharacteristicSetCollection SiteWideCSList { get; }

        /// <summary>
        /// Adds a ICategory to SiteWideCSList
        /// </summary>
        /// <param name="cat">A ICategory to add</param>
        void AddSiteWideCS(ICategory cat);
    }
}
