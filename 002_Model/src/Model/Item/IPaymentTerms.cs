/*
 * Describes which payment methods are accepted. It holds mostly independent bool flags, plus the
 * PayPalEmailAddress string, the FinanceOfferId int and the Escrow enum. IItem and IOrder both
 * reference it through a PaymentTerms property, and it supplies Clone and a read-only
 * ModifiedProperties.
 */
namespace eBay.SDK.Model.Item
{
	public interface IPaymentTerms
	{
        IPaymentTerms Clone();

		// -------------------------------------------------------------------
		bool AmEx
		{
			// Each flag is separate, so several can be true at the same time; no member here holds
			// a single chosen method.
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool CashOnPickupAccepted
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool COD
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool CCAccepted
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Discover
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool MOCashiers
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool MoneyXferAccepted
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool MoneyXferAcceptedinCheckout
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Other
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool PayPalAccepted
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		string PayPalEmailAddress
		{
			// The only string in the interface; nothing here ties it to PayPalAccepted.
			get;
			set;
		}

		// -------------------------------------------------------------------
		int FinanceOfferId
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool PersonalCheck
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool SeeDescription
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool VisaMaster
		{
			get;
			set;
		}

		/// <summary>
		/// Escrow is typed EscrowEnum rather than bool like the flags around it.
		/// </summary>
		EscrowEnum Escrow
		{
			get;
			set;
		}

		bool PostalTransfer
		{
			get;
			set;
		}

		bool PrePayDelivery
		{
			get;
			set;
		}

		bool CODPrePayDelivery
		{
			get;
			set;
		}

		/// <summary>
		/// Getter only; this collection is separate from the one on the owning IItem or IOrder.
		/// </summary>
		IStringCollection ModifiedProperties
		{
			get;
		}
	}
}
