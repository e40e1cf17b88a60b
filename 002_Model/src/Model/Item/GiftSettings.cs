using System;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// It holds the gift settings associated with a item.
	/// </summary>
	/// <summary xml:lang="cs">
	/// Informace o daru.
	/// </summary>
	[Serializable] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GiftSettings:IGiftSettings
	{
		/// <summary>
		/// Any int is accepted. No range is checked here.
		/// </summary>
		private int giftIcon;
		private Boolean mGiftExpressShipping;
		private Boolean mGiftShipToRecipient;
		private Boolean mGiftWrap;

		/// <summary>
		/// Clone uses MemberwiseClone, so a clone shares this same collection instance. A setter
		/// called on the clone also records the name for the original.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="GiftSettings"/> class.
		/// </summary>
		public GiftSettings()
		{

		}

		/// <summary>
		/// Gets a property that indicates which properties were modified at by the program.
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get  { return mModifiedProperties;	}
		}

		/// <summary>
		/// Performs a shallow-copy clone using <see cref="MemberwiseClone">MemberwiseClone</see>.
		/// </summary>
		/// <returns>An shallow clone of this object.</returns>
		public IGiftSettings Clone()
		{
			//clone the entire object
			return((IGiftSettings) (base.MemberwiseClone()));
		}

		/// <summary>
		/// Gets or sets an integer value representing the type of gift icon.
		/// </summary>
		public int GiftIcon
		{
			get{return(giftIcon);}
			set{
					giftIcon = value;
					// The name is recorded even when the new value equals the old one.
					mModifiedProperties.AddUnique("GiftIcon");
				}
		}


		/// <summary>
		/// Gets or sets a Boolean value indicating whether or not the seller offers expedited
		/// shipping for gift shipments.
		/// </summary>
		public Boolean GiftExpressShipping
		{
			get{return(mGiftExpressShipping);}
			set{
					mGiftExpressShipping = value;
					mModifiedProperties.AddUnique("GiftExpressShipping");
				}
		}

		/// <summary>
		/// Gets or sets a Boolean value indicating whether or not the seller allows buyers
		/// to have the item shipped directly to the gift recipient.
		/// </summary>
		public Boolean GiftShipToRecipient
		{
			get{return(mGiftShipToRecipient);}
			set{
				mGiftShipToRecipient = value;
				mModifiedProperties.AddUnique("GiftShipToRecipient");
			}
		}

		/// <summary>
		/// Gets or sets a Boolean value indicating whether or not gift wrap is offered by the seller.
		/// </summary>
		public Boolean GiftWrap
		{
			get{return(mGiftWrap);}
			set{
					mGiftWrap = value;
					mModifiedProperties.AddUnique("GiftWrap");
				}
		}
	
	}
}
