using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// The payment terms that will be accepted for the listing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Serializable]	
	public class PaymentTerms : IPaymentTerms
	{
		/// <summary>
		/// Makes a shallow copy of this object.
		/// </summary>
		/// <returns>a shallow copy of this object</returns>
		public IPaymentTerms Clone()
		{
			return (IPaymentTerms) MemberwiseClone();
		}
		public IStringCollection ModifiedProperties 
		{
			get {return mModifiedProperties;}
		} 

		/// <summary>
		/// Whether to accept American Express.
		/// </summary>
		public bool AmEx 
		{
			get {return mAmEx;}
			set {mAmEx = value; mModifiedProperties.AddUnique("AmEx");}
		}

		/// <summary>
		/// Whether to accept cash now and pickup.
		/// </summary>
		public bool CashOnPickupAccepted 
		{
			get {return mCashOnPickupAccepted;}
			set {mCashOnPickupAccepted = value; mModifiedProperties.AddUnique("CashOnPickupAccepted");}
		}

		/// <summary>
		/// Whether to accept cash on delivery.
		/// </summary>
		public bool COD 
		{
			get {return mCOD;}
			set {mCOD = value; mModifiedProperties.AddUnique("COD");}
		}

		/// <summary>
		/// Whether to accept payment using a credit card.
		/// </summary>
		public bool CCAccepted 
		{
			get {return mCCAccepted;}
			set {mCCAccepted = value; mModifiedProperties.AddUnique("CCAccepted");}
		}

		/// <summary>
		/// Whether to accept Discover.
		/// </summary>
		public bool Discover 
		{
			get {return mDiscover;}
			set {mDiscover = value; mModifiedProperties.AddUnique("Discover");}
		}

		/// <summary>
		/// Whether to accept Money Orders and Cashier Checks.
		/// </summary>
		public bool MOCashiers 
		{
			get {return mMOCashiers;}
			set {mMOCashiers = value; mModifiedProperties.AddUnique("MOCashiers");}
		}

		/// <summary>
		/// Whether to accept Money Xfer.
		/// </summary>
		public bool MoneyXferAccepted 
		{
			get {return mMoneyXferAccepted;}
			set {mMoneyXferAccepted = value; mModifiedProperties.AddUnique("MoneyXferAccepted");}
		}

		/// <summary>
		/// Whether to accept Money Xfer using checkout.
		/// </summary>
		public bool MoneyXferAcceptedinCheckout 
		{
			get {return mMoneyXferAcceptedinCheckout;}
			set {mMoneyXferAcceptedinCheckout = value; mModifiedProperties.AddUnique("MoneyXferAcceptedinCheckout");}
		}

		/// <summary>
		/// Whether other payment methods are accepted.
		/// </summary>
		public bool Other 
		{
			get {return mOther;}
			set {mOther = value; mModifiedProperties.AddUnique("Other");}
		}

		/// <summary>
		/// Whether PayPal is accepted.
		/// </summary>
		public bool PayPalAccepted 
		{
			get {return mPayPalAccepted;}
			set {mPayPalAccepted = value; mModifiedProperties.AddUnique("PayPalAccepted");}
		}

		/// <summary>
		/// The PayPal email address.
		/// </summary>
		public string PayPalEmailAddress 
		{
			get {return mPayPalEmailAddress;}
			set {mPayPalEmailAddress = value; mModifiedProperties.AddUnique("PayPalEmailAddress");}
		}

		/// <summary>
		/// Id of Finance Offer associated with the item, if Catalog2 is supported / or if Buy It Now with Pay Monthly is supported;
		/// otherwise -1.				
		/// </summary>
		public int FinanceOfferId	
		{
			get {return financeOfferId;}
			set {financeOfferId = value; mModifiedProperties.AddUnique("FinanceOfferId");}
		}

		/// <summary>
		/// Whether to accept personal checks.
		/// </summary>
		public bool PersonalCheck 
		{
			get {return mPersonalCheck;}
			set {mPersonalCheck = value; mModifiedProperties.AddUnique("PersonalCheck");}
		}

		/// <summary>
		/// Whether payment on the details in the listing description.
		/// </summary>
		public bool SeeDescription 
		{
			get {return mSeeDescription;}
			set {mSeeDescription = value; mModifiedProperties.AddUnique("SeeDescription");}
		}

		/// <summary>
		/// Whether to accept Visa and MasterCard.
		/// </summary>
		public bool VisaMaster 
		{
			get {return mVisaMaster;}
			set {mVisaMaster = value; mModifiedProperties.AddUnique("VisaMaster");}
		}

		/// <summary>
		/// Whether to accept Postal Transfer.
		/// </summary>
		public bool PostalTransfer      
		{
		  get { return mPostalTransfer; }
		  set { mPostalTransfer = value; mModifiedProperties.AddUnique("PostalTransfer");}
		}
		/// <summary>
		/// This pre-pay option indicates the buyer must need to provide 
		/// necessary shipping and postage information on their own at checkout.
		/// </summary>
		public bool PrePayDelivery   
		{
		  get { return mPrePayDelivery; }
		  set { mPrePayDelivery = value; mModifiedProperties.AddUnique("PrePayDelivery");}
		}

		/// <summary>
		/// This pre-pay option indicates the buyer must need to provide 
		/// necessary shipping and postage information on their own at checkout.
		/// </summary>
		public bool CODPrePayDelivery
		{
		  get { return mCODPrePayDelivery; }
		  set { mCODPrePayDelivery = value; mModifiedProperties.AddUnique("CODPrePayDelivery");}
		}

		/// <summary>
		/// Who pays fee of Escrow.
		/// </summary>
		public EscrowEnum Escrow 
		{
			get {return mEscrow;}
			set 
			{
				mEscrow = value; 
				mModifiedProperties.AddUnique("Escrow");
			}
		}

		private bool mAmEx = false;
		private bool mCashOnPickupAccepted = false;
		private bool mCOD = false;
		private bool mCCAccepted = false;
		private bool mDiscover = false;
		private bool mMOCashiers = false;
		private bool mMoneyXferAccepted = false;
		private bool mMoneyXferAcceptedinCheckout = false;
		private bool mOther = false;
		private bool mPayPalAccepted = false;
		private string mPayPalEmailAddress = "";

		private int financeOfferId = -1;

		private bool mPersonalCheck = false;
		private bool mSeeDescription = false;
		private bool mVisaMaster = false;
		private EscrowEnum mEscrow = EscrowEnum.NoEscrow;
		private bool mPrePayDelivery = false;
		private bool mCODPrePayDelivery = false;
		private bool mPostalTransfer = false;
		private IStringCollection mModifiedProperties = new StringCollection();
	}

	/// <summary>
	/// This class implements serialization functions to serialize the
	/// <see cref="PaymentTerms" /> object to XML etc.
	/// </summary>
	/// <remarks>
	/// The object serialization operations here are used not only for requests
	/// but also for caching functionality.
	/// </remarks>
	[ClassInterface(ClassInterfaceType.None)]	
	public class PaymentTermsSerializer  : ISdkSerializer
	{
		private const string PAYMENT_TERMS 			= "PaymentTerms";

		private IPaymentTerms mPaymentTerms = null;

		/// <summary>
		/// Whether to return only the fields that have been marked as modified.  Default is false.
		/// </summary>
		public bool ModifiedOnly
		{
			get {return mModifiedOnly;}
			set {mModifiedOnly = value;}
		}

		/// <summary>
		/// Gets the object to be serialized  
		/// </summary>
		public IPaymentTerms PaymentTerms 
		{
			get {return mPaymentTerms;}
		}


		private bool mModifiedOnly = false;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="terms">
		/// <see cref="PaymentTerms" /> object
		/// </param>
		public PaymentTermsSerializer(IPaymentTerms terms)
		{
			mPaymentTerms = terms;
		}

		private void ParseNode(XPathNavigator nav)
		{
			mPaymentTerms.AmEx = XmlUtil.GetBoolean(nav,"AmEx");
			mPaymentTerms.CashOnPickupAccepted = XmlUtil.GetBoolean(nav,"CashOnPickupAccepted");
			mPaymentTerms.COD = XmlUtil.GetBoolean(nav,"COD");
			mPaymentTerms.CCAccepted = XmlUtil.GetBoolean(nav,"CCAccepted");
			mPaymentTerms.Discover = XmlUtil.GetBoolean(nav,"Discover");
			mPaymentTerms.MOCashiers = XmlUtil.GetBoolean(nav,"MOCashiers");
			mPaymentTerms.MoneyXferAccepted = XmlUtil.GetBoolean(nav,"MoneyXferAccepted");
			mPaymentTerms.MoneyXferAcceptedinCheckout = XmlUtil.GetBoolean(nav,"MoneyXferAcceptedinCheckout");
			mPaymentTerms.Other = XmlUtil.GetBoolean(nav, "Other");
			mPaymentTerms.PayPalAccepted = XmlUtil.GetBoolean(nav,"PayPalAccepted");
			if (XmlUtil.NodeExists(nav, "PayPalEmailAddress"))
				mPaymentTerms.PayPalEmailAddress = XmlUtil.GetString(nav, "PayPalEmailAddress");
			if (XmlUtil.NodeExists(nav, "FinanceOfferId"))
				mPaymentTerms.FinanceOfferId = XmlUtil.GetInteger(nav, "FinanceOfferId");
			mPaymentTerms.PersonalCheck = XmlUtil.GetBoolean(nav,"PersonalCheck");
			mPaymentTerms.SeeDescription = XmlUtil.GetBoolean(nav, "SeeDescription");
			mPaymentTerms.VisaMaster = XmlUtil.GetBoolean(nav,"VisaMaster");
			mPaymentTerms.PrePayDelivery = XmlUtil.GetBoolean(nav,"PrePayDelivery");
			mPaymentTerms.CODPrePayDelivery = XmlUtil.GetBoolean(nav,"CODPrePayDelivery");
			mPaymentTerms.PostalTransfer = XmlUtil.GetBoolean(nav,"PostalTransfer");
			mPaymentTerms.Escrow = EscrowEnum.NoEscrow;
			bool boolStringValue = XmlUtil.GetBoolean(nav,"Escrow");
			if (boolStringValue)
				mPaymentTerms.Escrow = EscrowEnum.EscrowPaidByBuyer;
			else if (XmlUtil.GetBoolean(nav,"EscrowBySeller"))
				mPaymentTerms.Escrow = EscrowEnum.EscrowPaidBySeller;
		}

		/// <summary>
		/// Populates the <see cref="PaymentTerms" /> object with the
		/// XmlNode passed in.  Called from the Payments serializer.
		/// </summary>
		/// <param name="nav">XML navigator object</param>
		public void FromXmlGetItem(XPathNavigator nav)
		{
			FromXmlEx(nav);
		}

		private void FromXmlEx(XPathNavigator nav)
		{
			XPathNodeIterator nodes = nav.Select(PAYMENT_TERMS);

			if (nodes.MoveNext()) 
			{
				ParseNode(nodes.Current);
			}
		}

		/// <summary>
		/// Creates XmlNode from the current object for AddItem call
		/// </summary>
		/// <param name="xml">parent XML document</param>
		/// <param name="node">to which node will the object be added</param>
		/// <exception cref="SdkException">if XML creation fails</exception>
		public void ToXmlAddItem(XmlDocument xml, XmlNode node)
		{
			ToXmlEx(xml, node, false);
		}

		private void ToXmlEx(XmlDocument xml, XmlNode node, bool bNewFashion)
		{
			AddChildHelper add = new AddChildHelper(xml, node, "",
				mModifiedOnly ? mPaymentTerms.ModifiedProperties : null);

			if (mModifiedOnly || mPaymentTerms.AmEx)
				add.AddChild("AmEx", mPaymentTerms.AmEx);

			if (mModifiedOnly || mPaymentTerms.CashOnPickupAccepted) 
				add.AddChild("CashOnPickupAccepted", mPaymentTerms.CashOnPickupAccepted);

			if (mModifiedOnly || mPaymentTerms.COD) 
				add.AddChild("COD", mPaymentTerms.COD);

			if (mModifiedOnly || mPaymentTerms.CCAccepted) 
				add.AddChild("CCAccepted", mPaymentTerms.CCAccepted);

			if (mModifiedOnly || mPaymentTerms.Discover) 
				add.AddChild("Discover", mPaymentTerms.Discover);

			if (mModifiedOnly || mPaymentTerms.MOCashiers) 
				add.AddChild("MOCashiers", mPaymentTerms.MOCashiers);

			if (mModifiedOnly || mPaymentTerms.MoneyXferAccepted) 
				add.AddChild("MoneyXferAccepted", mPaymentTerms.MoneyXferAccepted);

			if (mModifiedOnly || mPaymentTerms.MoneyXferAcceptedinCheckout) 
				add.AddChild("MoneyXferAcceptedinCheckout", mPaymentTerms.MoneyXferAcceptedinCheckout);
			if (mModifiedOnly || mPaymentTerms.Other)
				add.AddChild(bNewFashion ? 
					"Other" : "PaymentOther",
					mPaymentTerms.Other, "Other");

			if (mModifiedOnly || mPaymentTerms.PayPalAccepted) 
				add.AddChild("PayPalAccepted", mPaymentTerms.PayPalAccepted);

			if (bNewFashion && (mModifiedOnly || mPaymentTerms.PayPalEmailAddress != ""))
				add.AddChild("PayPalEmailAddress", mPaymentTerms.PayPalEmailAddress);

			if (bNewFashion && (mModifiedOnly || mPaymentTerms.FinanceOfferId != -1))
				add.AddChild("FinanceOfferId", mPaymentTerms.FinanceOfferId);

			if (mModifiedOnly || mPaymentTerms.PersonalCheck) 
				add.AddChild("PersonalCheck", mPaymentTerms.PersonalCheck);

			if (mModifiedOnly || mPaymentTerms.SeeDescription) 
				add.AddChild(bNewFashion ? 
					"SeeDescription" : "PaymentSeeDescription",
					mPaymentTerms.SeeDescription, "SeeDescription");

			if (mModifiedOnly || mPaymentTerms.VisaMaster) 
				add.AddChild("VisaMaster", mPaymentTerms.VisaMaster);


			if (mModifiedOnly || mPaymentTerms.Escrow != EscrowEnum.NoEscrow) 
			{
				if (EscrowEnum.EscrowPaidByBuyer == mPaymentTerms.Escrow)
					add.AddChild("Escrow", true);
				else if (EscrowEnum.EscrowPaidBySeller == mPaymentTerms.Escrow)
					add.AddChild("EscrowBySeller", true);

			}

			if (mModifiedOnly || mPaymentTerms.PrePayDelivery) 
				add.AddChild("PrePayDelivery", mPaymentTerms.PrePayDelivery);

			if (mModifiedOnly || mPaymentTerms.CODPrePayDelivery) 
				add.AddChild("CODPrePayDelivery", mPaymentTerms.CODPrePayDelivery);

			if (mModifiedOnly || mPaymentTerms.PostalTransfer) 
				add.AddChild("PostalTransfer", mPaymentTerms.PostalTransfer);
		}

		/// <summary>
		/// Converts the PaymentTerms data to a hashtable.
		/// </summary>
		/// <returns>Hashtable</returns>
		public Hashtable ToHashtable()
		{
			XmlDocument xml = new XmlDocument();
			// add the root node
			XmlNode node = xml.CreateElement(PAYMENT_TERMS);
			xml.AppendChild(node);
			ToXmlEx(xml, node, true);

			Hashtable ht = XmlUtil.XmlNodeToHashTable(xml, node);

			return ht;
		}

		/// <summary>
		/// Populates a <see cref="PaymentTerms" /> object from
		/// the hashtable value passed in.
		/// </summary>
		/// <param name="ht">hashtable containing the PaymentTerms data</param>
		public void FromHashtable(Hashtable ht)
		{
			XmlNode node;
			XmlDocument xml = XmlUtil.HashtableToXmlNode(ht, PAYMENT_TERMS, out node);

			FromXmlEx(xml.CreateNavigator());
		}

		/// <summary>
		/// Serializes the <see cref="PaymentTerms" /> object to XML.
		/// </summary>
		/// <returns>a Xml text representing the object</returns>
		public string ToXml()
		{
			XmlDocument xml = new XmlDocument();
			// add the xml declaration section
			XmlNode decl = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
			xml.AppendChild(decl);

			// add the root element
			XmlNode root = xml.CreateElement("Serialization");
			xml.AppendChild(root);

			AddChildHelper add = new AddChildHelper(xml, root, "");
			add.AddChild("Version", 1);
			add.AddChild("Type", "eBay.SDK.Model.Item.PaymentTerms");

			// add the Object node
			XmlNode objNode = xml.CreateElement("Object");
			root.AppendChild(objNode);

			// add the root node
			XmlNode node = xml.CreateElement(PAYMENT_TERMS);
			objNode.AppendChild(node);
			ToXmlEx(xml, node, true);

			return xml.InnerXml;
		}

		/// <summary>
		/// Populates a <see cref="PaymentTerms" /> object from
		/// the XML value passed in.
		/// </summary>
		/// <param name="xmlText">XML to be deserialized</param>
		/// <exception cref="SdkException">if Xml does not have the expected format</exception>
		public void FromXml(string xmlText)
		{
			if (xmlText == null || xmlText.Length == 0)
				return;

			XmlDocument xml = new XmlDocument();
			XPathNavigator nav = xml.CreateNavigator();
			xml.LoadXml(xmlText);
			XmlNode root = xml.SelectSingleNode("Serialization/Object");
			if (root != null)
			{
				FromXmlEx(root.CreateNavigator());
			}
			else
			{
				throw new SdkException("PaymentTermsSerializer.FromXml: Invalid serialized Xml.");
			}
		}
	}
}
