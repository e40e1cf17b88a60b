using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	#region ExternalTransaction Class
	/// <summary>
	/// Represents a <b>ExternalTransaction</b> object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class ExternalTransaction:IExternalTransaction
	{
		private System.DateTime mTime;
		private string mId;
		/// <summary>
		/// USDollar applies only to hand-built instances. ParseXml always overwrites it with the
		/// parsed integer.
		/// </summary>
		private CurrencyEnum mCurrency = CurrencyEnum.USDollar; 
		/// <summary>
		/// Both amounts start at 0, so an unset amount reads as zero rather than as missing.
		/// </summary>
		private decimal mFeeOrCredit = 0;
		private decimal mPaymentOrRefund = 0;
		/// <summary>
		/// Constructs a new <see cref="ExternalTransaction"/> object.
		/// </summary>
		public ExternalTransaction(){}



		/// <summary>
		/// Id of the external transaction.
		/// </summary>
		public string Id
		{
			get
			{
				return this.mId;
			}
			set
			{
				this.mId=value;
			}
		}
		/// <summary>
		/// Time of the external transaction.
		/// </summary>
		public System.DateTime Time
		{
			get
			{
				return this.mTime;
			}
			set
			{
				this.mTime=value;
			}
		}
		/// <summary>
		/// Payment or Refund amount
		/// </summary>
		public decimal PaymentOrRefund
		{
			// Through COM interop the decimal is passed as an OLE CURRENCY, a 64-bit integer
			// scaled by 10,000. Only four decimal places survive, and magnitudes must stay within
			// about ±922,337,203,685,477.
			[return: MarshalAs(UnmanagedType.Currency)]			
			get
			{
				return this.mPaymentOrRefund;
			}
			// The setter parameter uses the same CURRENCY marshalling, so values set from COM
			// carry at most four decimal places.
			[param:MarshalAs(UnmanagedType.Currency)]			
			set
			{
				this.mPaymentOrRefund=value;
			}
		}
		/// <summary>
		/// Fee or Credit amount
		/// </summary>
		public decimal FeeOrCredit
		{
			// Same CURRENCY limits as PaymentOrRefund: four decimal places and roughly ±922
			// trillion.
			[return: MarshalAs(UnmanagedType.Currency)]
			get
			{
				return this.mFeeOrCredit;
			}
			[param:MarshalAs(UnmanagedType.Currency)]			
			set
			{
				this.mFeeOrCredit=value;
			}
		}
		/// <summary>
		/// Currency of the external transaction.
		/// </summary>
		public CurrencyEnum Currency
		{
			get
			{
				return this.mCurrency;
			}
			set
			{
				this.mCurrency=value;
			}
		}
		/// <summary>
		/// Creates IExternalTransaction object from an XML node.
		/// </summary>
		/// <param name="nav">XPathNavigator</param>
		/// <returns>IExternalTransaction object</returns>
		internal static IExternalTransaction ParseXml(XPathNavigator nav)
		{
			IExternalTransaction element = new ExternalTransaction();

			element.Id = XmlUtil.GetString(nav, "ExternalTransactionId");
			// An unvalidated integer cast. It replaces the USDollar default with whatever
			// GetInteger yields.
			element.Currency = (CurrencyEnum)XmlUtil.GetInteger(nav, "Currency");
			element.Time = XmlUtil.GetDateTime(nav, "ExternalTransactionDate");
			element.FeeOrCredit = XmlUtil.GetDecimal(nav, "FeeOrCreditAmount");                                      
			element.PaymentOrRefund = XmlUtil.GetDecimal(nav, "PaymentOrRefundAmount");

			return element;
		}
	}
	#endregion	

	#region ExternalTransactionCollection Class
	/// <summary>
	/// A collection of ExternalTransaction objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class ExternalTransactionCollection:System.Collections.CollectionBase,IExternalTransactionCollection
	{
		/// <summary>
		/// Initializes an empty <see cref="ExternalTransactionCollection"/>.
		/// </summary>
		public ExternalTransactionCollection() {}
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalTransactionCollection"/>,
		///  containing the given array of ExternalTransaction objects.
		/// </summary>
		/// <param name="value">An array of <see cref="ExternalTransaction">ExternalTransactions</see> with which to
		/// initialize the collection.</param>
		public ExternalTransactionCollection(IExternalTransaction[] value) 
		{
			// A null array throws ArgumentNullException.
			this.AddRange(value);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalTransactionCollection"/>,
		///  containing the given <see cref="ExternalTransactionCollection"/> of <see cref="ExternalTransaction"/> objects.
		/// </summary>
		/// <param name="value">An <see cref="ExternalTransactionCollection"/> containing
		/// <see cref="ExternalTransaction">ExternalTransactions</see> with which to initialize the collection.</param>
		public ExternalTransactionCollection(IExternalTransactionCollection value) 
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="ExternalTransaction"/>.
		/// <para>
		/// <b>Index values are zero-based.</b>
		/// </para>
		/// </summary>
		public IExternalTransaction this[int index] 
		{
			get { return ((IExternalTransaction)(this.InnerList[index])); }
			// The setter writes the slot directly. An index outside 0..Count-1 throws.
			set { this.InnerList[index] = value; }
		}
		/// <summary>
		/// Adds a <see cref="ExternalTransaction"/> to the end of the <see cref="ExternalTransactionCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="ExternalTransaction"/> to be added to the end of the collection.</param>
		public int Add(IExternalTransaction value)
		{
			return this.InnerList.Add(value);
		}
		/// <summary>
		/// Adds the elements of an <see cref="ExternalTransaction"/> array to the end of the <see cref="ExternalTransactionCollection"/>.
		/// </summary>
		/// <param name="items">The array whose elements are to be added to the end of the <see cref="ExternalTransactionCollection"/>.</param>
		public void AddRange(IExternalTransaction[] items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Adds the contents of another <see cref="ExternalTransactionCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="ExternalTransactionCollection"/> whose contents are to be added to the end of this collection.</param>
		public void AddRange(IExternalTransactionCollection items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Gets a value indicating whether the
		///  <see cref="ExternalTransactionCollection"/> contains the specified <see cref="ExternalTransaction"/>.
		/// </summary>
		/// <param name="value">The <see cref="ExternalTransaction"/> to locate.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="ExternalTransaction"/> is contained in the collection;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <seealso cref="ExternalTransactionCollection.IndexOf"/>
		public bool Contains(IExternalTransaction value) 
		{
			return this.InnerList.Contains(value);
		}
		/// <summary>
		/// Copies the <see cref="ExternalTransactionCollection"/> values to a one-dimensional <see cref="Array"/> instance at the
		///  specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the values copied from <see cref="ExternalTransactionCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="ArgumentException">
		///		<para><paramref name="array"/> is multidimensional.</para>
		///		<para>-or-</para>
		///		<para>The number of elements in the <see cref="ExternalTransactionCollection"/> is greater than the available space between <paramref name="index"/> and the end of <paramref name="array"/>.</para>
		///	</exception>
		/// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		/// <seealso cref="Array"/>
		public void CopyTo(IExternalTransaction[] array, int index) 
		{
			this.InnerList.CopyTo(array, index);
		}
		/// <summary>
		/// Returns the index of a <see cref="ExternalTransaction"/> in
		///  the <see cref="ExternalTransactionCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="ExternalTransaction"/> to locate.</param>
		/// <returns>The index of the <see cref="ExternalTransaction"/> of <paramref name="value"/> in the
		/// <see cref="ExternalTransactionCollection"/>, if found; otherwise, -1.</returns>
		/// <seealso cref="ExternalTransactionCollection.Contains"/>
		public int IndexOf(IExternalTransaction value) 
		{
			return this.InnerList.IndexOf(value);
		}
		/// <summary>
		/// Inserts a <see cref="ExternalTransaction"/> into the <see cref="ExternalTransactionCollection"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="ExternalTransaction"/> to insert.</param>
		/// <seealso cref="ExternalTransactionCollection.Add"/>
		public void Insert(int index, IExternalTransaction value) 
		{
			this.InnerList.Insert(index, value);
		}
		/// <summary>
		/// The number of ExternalTransaction items in this collection.
		/// </summary>
		/// <returns></returns>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}

		/// <summary>
		/// Item at the index position.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IExternalTransaction ItemAt(int index)
		{
			// Throws ArgumentOutOfRangeException for an index outside 0..Count-1, unlike
			// DetailEntryCollection.ItemAt.
			return (IExternalTransaction)this.InnerList[index];
		}
		/// <summary>
		/// Remove the ExternalTransaction from the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IExternalTransaction value) 
		{
			// Removes the first matching reference only.
			this.InnerList.Remove(value);
		}
	}
	#endregion
}
