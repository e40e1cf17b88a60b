using System;
using System.Xml;
using eBay.SDK.Api;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	/// A finance offer represents an informal loan backed by eBay, like a payment plan or financing,
	/// for a potential buyer.
	/// </summary>
	/// <summary xml:lang="cs">
	/// Informace o finanční nabídce převzatá od uživatele.
	/// </summary>
	[Serializable] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class FinanceOffer:IFinanceOffer
	{
		/// <summary>
		/// Stays 0 and is not listed in ModifiedProperties until the setter or FromXml assigns it.
		/// </summary>
		private int mFinanceOfferId;

		/// <summary>
		/// Every setter except the one for AppData records its property name here.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();
		private object mAppData=null;

		private string mBuyerTerms = "";
		/// <summary>
		/// NULL_TIME marks a date that has not been set. StartDate starts with the same marker.
		/// </summary>
		private DateTime mLastModifiedDate = SDKUtil.NULL_TIME;
		private decimal mMinimumAmount = decimal.Zero;
		private int mPriority = 0;
		private double mRateFactor = 0.0;
		private string mSellerTerms = "";
		private DateTime mStartDate = SDKUtil.NULL_TIME;

		/// <summary>
		/// Initializes a new instance of the <see cref="FinanceOffer"/> class.
		/// </summary>
		public FinanceOffer()
		{

		}
		/// <summary>
		/// Gets a property that indicates which properties were modified at by the program.
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get
			{
				return mModifiedProperties;
			}
		}

		/// <summary>
		/// An application specific data.
		/// </summary>
		public object AppData
		{
			get { return mAppData; }
			set{ mAppData = value; }
		}

		/// <summary>
		///  Gets or sets the finance offer id
		/// </summary>
		public int FinanceOfferId
		{
			get{ return mFinanceOfferId;}
			set{ 
				mFinanceOfferId = value;
				this.mModifiedProperties.AddUnique("FinanceOfferId");
			}
		}

		/// <summary>
		/// The buyer's terms describing how to pay the seller under this finance offer.
		/// </summary>
		public string BuyerTerms
		{
			get{ return mBuyerTerms;}
			set
			{
				mBuyerTerms = value;
				this.mModifiedProperties.AddUnique("BuyerTerms");
			}
		}  
    
		/// <summary>
		/// The time this finance offer was last modified.
		/// </summary>
		public DateTime LastModifiedDate
		{
			get{ return mLastModifiedDate;}
			set
			{
				mLastModifiedDate = value;
				this.mModifiedProperties.AddUnique("LastModifiedDate");
			}
		}
 
		/// <summary>
		/// The minimum amount for which this finance offer is valid; otherwise, please pay 
		/// the seller in full.
		/// </summary>
		public decimal MinimumAmount
		{
			get{ return mMinimumAmount;}
			set
			{
				mMinimumAmount = value;
				this.mModifiedProperties.AddUnique("MinimumAmount");
			}
		}

		/// <summary>
		/// Any number within the inclusive range of 0 (the default) through Int32:MaxValue: 
		/// the priority of this finance offer over any of the seller's other finance offers.
		/// </summary>
		public int Priority
		{
			get{ return mPriority;}
			set
			{
				mPriority = value;
				this.mModifiedProperties.AddUnique("Priority");
			}
		}
		/// <summary>
		/// A number that the buyer's rate will be divided by.
		/// </summary>
		public double RateFactor
		{
			get{ return mRateFactor;}
			set
			{
				mRateFactor = value;
				this.mModifiedProperties.AddUnique("RateFactor");
			}
		}
    
		/// <summary>
		/// The seller's terms describing details about this finance offer.
		/// </summary>
		public string SellerTerms
		{
            get { return mSellerTerms; }
			set
			{
				mSellerTerms = value;
				this.mModifiedProperties.AddUnique("SellerTerms");
			}
		}

		/// <summary>
		/// The time a user will be able to use this financing options.
		/// </summary>
		public DateTime StartDate
		{
			get{ return mStartDate;}
			set
			{
				mStartDate = value;
				this.mModifiedProperties.AddUnique("StartDate");
			}
		}
		/// <summary>
		///  Deserialize the given xml node and create new finance option.
		/// </summary>
		/// <param name="node">
		/// the xml node which has the finanace option information.
		/// </param>
		/// <returns>
		///  An object of finance option.
		/// </returns>
		internal static IFinanceOffer FromXml(System.Xml.XmlNode node)
		{
			// Every value below goes through its setter, so after parsing all eight property names
			// are in ModifiedProperties, whatever the XML held.
			IFinanceOffer finance = new FinanceOffer();
			XmlGetHelper helper = new XmlGetHelper(node, null);

			// If the id attribute is missing, the attribute lookup returns null and this line
			// throws NullReferenceException. If the value is not numeric or lies outside the Int32
			// range, Int32.Parse throws.
			finance.FinanceOfferId = Int32.Parse(node.Attributes["id"].Value);
			finance.BuyerTerms =helper.GetString("BuyerTerms");      
			finance.LastModifiedDate =helper.GetDateTime("LastModifiedDate");
			finance.MinimumAmount = helper.GetDecimal("MinimumAmount");
			finance.Priority = helper.GetInteger("Priority");
			// The rate is read as a decimal and narrowed to double, so any digits beyond double
			// precision are lost.
			finance.RateFactor = decimal.ToDouble(helper.GetDecimal("RateFactor"));
			finance.SellerTerms = helper.GetString("SellerTerms");
			finance.StartDate =helper.GetDateTime("StartDate");

			return(finance);
		}
	}
}
