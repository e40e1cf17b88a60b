using System;
using eBay.SDK.Model;

namespace eBay.SDK.Model.User
{
    /// <summary>
    /// {@inheritdoc Model.IUser}
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// Returns the interface type, so a user can be copied without knowing the implementing
        /// class. SchedulingLimit, PaymentAddress, RegistrationAddress and AppData are references,
        /// so whether a copy shares them with the original depends on the implementation. DateTime,
        /// int and enum members have no null state: an absent RegDate reads as default(DateTime),
        /// and an absent Status reads as 0, which is Suspended rather than Unknown.
        /// </summary>
        IUser Clone();
        /// <summary>
        /// {@inheritdoc Model.IUser#ModifiedProperties}
        /// </summary>
        IStringCollection ModifiedProperties { get;}
        /// <summary>
        /// {@inheritdoc Model.IUser#AppData}
        /// </summary>
        object AppData { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#AboutMe}
        /// </summary>
        bool AboutMe { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#AllowPaymentEdit}
        /// </summary>
        bool AllowPaymentEdit { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#CheckoutEnabled}
        /// </summary>
        bool CheckoutEnabled { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#CIPBankAccountStored}
        /// </summary>
        bool CIPBankAccountStored { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#EIAS}
        /// </summary>
        string EIAS { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#Email}
        /// </summary>
        string Email { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#FeedbackPrivate}
        /// </summary>
        bool FeedbackPrivate { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#FeedbackScore}
        /// </summary>
        int FeedbackScore { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#IdVerified}
        /// </summary>
        bool IdVerified { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#IsLAAuthorized}
        /// </summary>
        bool IsLAAuthorized { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#RegDate}
        /// </summary>
        DateTime RegDate { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#SchedulingLimit}
        /// </summary>
        ISchedulingLimit SchedulingLimit { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#SellerGuaranteeLevel}
        /// </summary>
        SellerGuaranteeLevelEnum SellerGuaranteeLevel { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#SellerLevel}
        /// </summary>
        int SellerLevel { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#SiteId}
        /// </summary>
        SiteIdEnum SiteId { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#Star}
        /// </summary>
        UserStarEnum Star { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#Status}
        /// </summary>
        UserStatusEnum Status { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#StoreOwner}
        /// </summary>
        bool StoreOwner { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#UserId}
        /// </summary>
        string UserId { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#UserIdLastChanged}
        /// </summary>
        DateTime UserIdLastChanged { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#PaymentAddress}
        /// </summary>
        IAddress PaymentAddress { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#RegistrationAddress}
        /// </summary>
        IAddress RegistrationAddress { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#VATStatus}
        /// </summary>
        VATStatusEnum VATStatus { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#IsNewUser}
        /// </summary>
        bool IsNewUser { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#UserIdChanged}
        /// </summary>
        bool UserIdChanged { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#StoreLocation}
        /// </summary>
        string StoreLocation { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#VATBusinessAvailable}
        /// </summary>
        bool VATBusinessAvailable { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#MerchandisingPref}
        /// </summary>
        MerchandisingPrefEnum MerchandisingPref { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUser#eBayGoodStanding}
        /// </summary>
        bool eBayGoodStanding { get; set; }
        /// <summary>
        /// A plain settable string with no inherited summary, unlike the members above. Nothing in
        /// this interface checks its format, ties it to UserId, or says whether null or empty means
        /// no token. Strings are immutable, so setting it on one user never changes a copy that
        /// holds the old reference.
        /// </summary>
        string RestToken { get; set; }
    }
}
