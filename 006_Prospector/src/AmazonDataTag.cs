/*
 * Holds one snapshot of prices and quantities for four item conditions (new, used, collectible,
 * refurbished), plus a currency, an access timestamp and an error text. HasPriceDrop compares this
 * snapshot's prices against another instance's, checking only the conditions the caller enables.
 * ToXml and FromXml turn an instance into a Base64 string and back through SerializationHelper.
 * ToDisplayString builds either a plain or an HTML-encoded tip text: the error alone when one is
 * set, otherwise each condition in stock, and always the timestamp last.
 */
using eBay.Service.Core.Soap;
using System;
using System.Text;
using System.Xml.Serialization;

namespace ZalvoTra
{
	[Serializable]
	public class AmazonDataTag
	{
		private string error;

		private CurrencyCodeType currencyCode;

		private double priceNew;

		private double priceUsed;

		private double priceCollectible;

		private double priceRefurbished;

		private int qtyNew;

		private int qtyUsed;

		private int qtyCollectible;

		private int qtyRefurbished;

		private string timestamp;

		/// <summary>
		/// Leaves every field at its default, so error is null until a setter or deserialization
		/// assigns it.
		/// </summary>
		public AmazonDataTag()
		{
		}

		internal AmazonDataTag(string error, string timestamp)
		{
			this.error = error;
			this.timestamp = timestamp;
		}

		internal AmazonDataTag(CurrencyCodeType curCode, double priceNew, double priceUsed, double priceCollectible, double priceRefurbished, int qtyNew, int qtyUsed, int qtyCollectible, int qtyRefurbished, string timestamp)
		{
			// An empty error marks a successful lookup, and ToDisplayString tests error.Length to
			// choose between the error text and the price list.
			error = "";
			currencyCode = curCode;
			this.priceNew = priceNew;
			this.priceUsed = priceUsed;
			this.priceCollectible = priceCollectible;
			this.priceRefurbished = priceRefurbished;
			this.qtyNew = qtyNew;
			this.qtyUsed = qtyUsed;
			this.qtyCollectible = qtyCollectible;
			this.qtyRefurbished = qtyRefurbished;
			this.timestamp = timestamp;
		}

		/// <summary>
		/// Checks new, used, collectible and refurbished in that order and stops at the first
		/// cheaper one, so later conditions are not compared. Example: this.priceNew 10.0,
		/// other.priceNew 12.0, addToPriceNew true gives true at once.
		/// </summary>
		internal bool HasPriceDrop(AmazonDataTag dataTagFromProspector, bool addToPriceNew, bool addToPriceUsed, bool addToPriceCollectible, bool addToPriceRefurbished)
		{
			if (IsCheaper(addToPriceNew, priceNew, dataTagFromProspector.priceNew, "New price is cheaper."))
			{
				return true;
			}
			if (IsCheaper(addToPriceUsed, priceUsed, dataTagFromProspector.priceUsed, "Used price is cheaper."))
			{
				return true;
			}
			if (IsCheaper(addToPriceCollectible, priceCollectible, dataTagFromProspector.priceCollectible, "Collectible price is cheaper."))
			{
				return true;
			}
			if (IsCheaper(addToPriceRefurbished, priceRefurbished, dataTagFromProspector.priceRefurbished, "Refurbished price is cheaper."))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A disabled condition returns false without comparing. The test is strict, so equal
		/// prices (9.99 against 9.99) do not count as cheaper.
		/// </summary>
		private static bool IsCheaper(bool comparisonEnabled, double ibayPrice, double prospectorPrice, string message)
		{
			if (!comparisonEnabled)
			{
				return false;
			}
			bool flag = ibayPrice < prospectorPrice;
			if (flag)
			{
				ReportCheaperPrice(message, ibayPrice, prospectorPrice);
			}
			return flag;
		}

		private static void ReportCheaperPrice(string msg, double locPrice, double bayPrice)
		{
		}

		public string Error
		{
			get
			{
				return error;
			}
			set
			{
				error = value;
			}
		}

		public CurrencyCodeType CurCode
		{
			get
			{
				return currencyCode;
			}
			set
			{
				currencyCode = value;
			}
		}

		public double PriceNew
		{
			get
			{
				return priceNew;
			}
			set
			{
				priceNew = value;
			}
		}

		public double PriceUsed
		{
			get
			{
				return priceUsed;
			}
			set
			{
				priceUsed = value;
			}
		}

		public double PriceCollectible
		{
			get
			{
				return priceCollectible;
			}
			set
			{
				priceCollectible = value;
			}
		}

		public double PriceRefurbished
		{
			get
			{
				return priceRefurbished;
			}
			set
			{
				priceRefurbished = value;
			}
		}

		public int QtyNew
		{
			get
			{
				return qtyNew;
			}
			set
			{
				qtyNew = value;
			}
		}

		public int QtyUsed
		{
			get
			{
				return qtyUsed;
			}
			set
			{
				qtyUsed = value;
			}
		}

		public int QtyCollectible
		{
			get
			{
				return qtyCollectible;
			}
			set
			{
				qtyCollectible = value;
			}
		}

		public int QtyRefurbished
		{
			get
			{
				return qtyRefurbished;
			}
			set
			{
				qtyRefurbished = value;
			}
		}

		public string Timestamp
		{
			get
			{
				return timestamp;
			}
			set
			{
				timestamp = value;
			}
		}

		internal string ToXml()
		{
			string result = "";
			// The result string is filled by reference, and its Base64 text is what FromXml
			// expects back.
			SerializationHelper.EncryptObjectWithFlag(this, typeof(AmazonDataTag), EncryptionKind.Base64, ref result, false);
			return result;
		}

		/// <summary>
		/// Any exception is caught and logged with the raw input, and null is returned. The "as"
		/// cast also gives null if the decoded object is another type, so callers must check for
		/// null.
		/// </summary>
		internal static AmazonDataTag FromXml(string xmlInBase64)
		{
			try
			{
				AmazonDataTag amazonDataTag = SerializationHelper.DecryptObjectWithFlag(typeof(AmazonDataTag), EncryptionKind.Base64, xmlInBase64, false) as AmazonDataTag;
				return amazonDataTag;
			}
			catch
			{
				Logger.LogError("Prospector.AmazonDataTag.deserialize: Error deserializing this message:" + xmlInBase64);
				return null;
			}
		}

		/// <summary>
		/// forTip switches separators to ".#BR:" and HTML-encodes text. Example: qtyNew 2, qtyUsed
		/// 0 and no error gives "New &lt;amount&gt; (qty 2), Access &lt;timestamp&gt;".
		/// </summary>
		internal string ToDisplayString(bool forTip)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (error.Length > 0)
			{
				string fmt = string.Format("Amazon Info Error: {0}", error);
				stringBuilder.AppendFormat(forTip ? HtmlMinifier.EncodeText(fmt) : fmt, new object[0]);
			}
			else
			{
				// A condition with quantity zero or less is left out even when its price is set.
				if (qtyNew > 0)
				{
					AppendPrice(stringBuilder, "New", priceNew, qtyNew, forTip);
				}
				if (qtyUsed > 0)
				{
					AppendPrice(stringBuilder, "Used", priceUsed, qtyUsed, forTip);
				}
				if (qtyCollectible > 0)
				{
					AppendPrice(stringBuilder, "Collectible", priceCollectible, qtyCollectible, forTip);
				}
				if (qtyRefurbished > 0)
				{
					AppendPrice(stringBuilder, "Refurbished", priceRefurbished, qtyRefurbished, forTip);
				}
			}
			// The timestamp is appended in both branches, so an error text is also followed by
			// "Access ...".
			AppendTimestamp(stringBuilder, forTip);
			return stringBuilder.ToString();
		}

		private void AppendPrice(StringBuilder sbTag, string type, double price, int qty, bool forTip)
		{
			// A separator goes in only when the builder already holds text, so the first entry has
			// none.
			if (sbTag.Length > 0)
			{
				if (forTip)
				{
					sbTag.Append(".#BR:");
				}
				else
				{
					sbTag.Append(", ");
				}
			}
			// The amount is formatted with the tag's currency and the Amazon site format provider.
			// forTip is passed on, so the amount is formatted for the tip text as well.
			sbTag.AppendFormat("{0} {1} (qty {2})", type, Currency.FormatAmountWithProvider(currencyCode, price, AmazonSiteHelper.FormatProvider, forTip), qty);
		}

		private void AppendTimestamp(StringBuilder sbTag, bool forTip)
		{
			if (sbTag.Length > 0)
			{
				if (forTip)
				{
					sbTag.Append(".#BR:");
				}
				else
				{
					sbTag.Append(", ");
				}
			}
			sbTag.AppendFormat("Access {0}", forTip ? HtmlMinifier.EncodeText(timestamp) : timestamp);
		}
	}
}
