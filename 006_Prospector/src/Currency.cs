using System;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
    /// <summary>
    /// Class used internally for formatting floating point values in currency notation.
    /// </summary>
    public class Currency
    {
        #region Declarations

        /// <summary>
        /// A currency whose symbol is placed after the value.
        /// </summary>
        private const CurrencyCodeType TrailingSymbolCurrencyA = (CurrencyCodeType)34;

        /// <summary>
        /// A currency whose symbol is placed after the value.
        /// </summary>
        private const CurrencyCodeType TrailingSymbolCurrencyB = (CurrencyCodeType)146;

        #endregion

        #region Constructors & Destructors

        private Currency()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calls FormatAmountWithProvider with the site's format provider.
        /// </summary>
        /// <param name="currency">The eBay currency code the value should be formatted in.</param>
        /// <param name="value">The value to be converted.</param>
        /// <param name="ignoreCurrencyPreference">
        /// Specifies whether or not to ignore the currency preference settings, and use the default currency settings for the currency code.
        /// </param>
        /// <returns>A formatted string representing the currency.</returns>
        internal static string FormatAmount(CurrencyCodeType currency, double value, bool ignoreCurrencyPreference)
        {
            return FormatAmountWithProvider(currency, value, SiteContext.GetFormatProvider(), ignoreCurrencyPreference);
        }

        /// <summary>
        /// Formats a floating point value in currency notation, given a specific currency code.
        /// </summary>
        /// <param name="currency">The eBay currency code the value should be formatted in.</param>
        /// <param name="value">The value to be converted.</param>
        /// <param name="provider">A FormatProvider object for the specific locale to use.</param>
        /// <param name="ignoreCurrencyPreference">
        /// Specifies whether or not to ignore the currency preference settings, and use the default currency settings for the currency code.
        /// </param>
        /// <returns>A formatted string representing the currency.</returns>
        internal static string FormatAmountWithProvider(CurrencyCodeType currency, double value, IFormatProvider provider, bool ignoreCurrencyPreference)
        {
            // Get the currency symbol and formatting options
            string symbol;
            string options;
            SiteContext.GetCurrencyLabels(currency, ignoreCurrencyPreference, out symbol, out options);

            // Some currencies place the symbol after the value
            if (currency == TrailingSymbolCurrencyA || currency == TrailingSymbolCurrencyB)
                return String.Format(provider, options, value) + symbol;
            else
                return symbol + String.Format(provider, options, value);
        }

        /// <summary>
        /// Formats a decimal value in currency notation, given a specific currency code.
        /// </summary>
        /// <param name="currency">The eBay currency code the value should be formatted in.</param>
        /// <param name="value">The value to be converted.</param>
        /// <param name="ignoreCurrencyPreference">
        /// Specifies whether or not to ignore the currency preference settings, and use the default currency settings for the currency code.
        /// </param>
        /// <returns>A formatted string representing the currency.</returns>
        internal static string FormatDecimalAmount(CurrencyCodeType currency, decimal value, bool ignoreCurrencyPreference)
        {
            // Get the currency symbol and formatting options
            string symbol;
            string options;
            SiteContext.GetCurrencyLabels(currency, ignoreCurrencyPreference, out symbol, out options);

            // Some currencies place the symbol after the value
            if (currency == TrailingSymbolCurrencyA || currency == TrailingSymbolCurrencyB)
                return String.Format(SiteContext.GetFormatProvider(), options, value) + symbol;
            else
                return symbol + String.Format(SiteContext.GetFormatProvider(), options, value);
        }

        #endregion
    }

    /// <summary>
    /// Represents a category.
    /// </summary>
    public class Category
    {
        #region Declarations

        /// <summary>
        /// Stores the name of this category.
        /// </summary>
        private string as_Name = null;

        /// <summary>
        /// Stores the id of this category.
        /// </summary>
        private string as_Id = null;

        /// <summary>
        /// Used to store a collection of subcategories within this category.
        /// </summary>
        private System.Collections.ArrayList as_SubCategories = null;

        /// <summary>
        /// Tag object attached to this category.
        /// </summary>
        private object as_InternalFlag = null;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Creates a new eBay category.
        /// </summary>
        public Category()
        {
        }

        /// <summary>
        /// Creates a new eBay category.
        /// </summary>
        /// <param name="name">Sets the name of this category.</param>
        /// <param name="id">Sets the id of this category.</param>
        internal Category(string name, string id)
        {
            as_Name = name;
            as_Id = id;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of this category.
        /// </summary>
        public string Name
        {
            get { return as_Name; }
            set { as_Name = value; }
        }

        /// <summary>
        /// Gets or sets the id of this category.
        /// </summary>
        public string Id
        {
            get { return as_Id; }
            set { as_Id = value; }
        }

        /// <summary>
        /// Specifies whether or not this category contains subcategories.
        /// </summary>
        internal bool HasSubCategories()
        {
            return (as_SubCategories != null);
        }

        /// <summary>
        /// Creates the subcategory collection.
        /// </summary>
        internal void CreateSubCategories()
        {
            as_SubCategories = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Gets or sets the array of SubCategories.
        /// </summary>
        public System.Collections.ArrayList SubCategories
        {
            get { return as_SubCategories; }
            set { as_SubCategories = value; }
        }

        /// <summary>
        /// Gets the tag object attached to this category.
        /// </summary>
        internal object GetTag()
        {
            return as_InternalFlag;
        }

        /// <summary>
        /// Sets the tag object attached to this category.
        /// </summary>
        internal void SetTag(object value)
        {
            as_InternalFlag = value;
        }

        #endregion
    }  
}
