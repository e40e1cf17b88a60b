using System;
using System.Security.Cryptography;
using System.Text;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
    // The user's eBay account (id, password, postal code, country, API token and its expiry), saved in u.cfg
    // (the password and the token protected for the Windows user).
    public class eBayUser
    {
        public string _UserId = "", _Password = "", _PostalCode = "", _Token = "";
        public CountryCodeType _Country = CountryCodeType.US;
        public DateTime _Expiry = DateTime.MinValue;

        static eBayUser active;
        const string FileName = "u.cfg";

        // load (the start calls it once)
        internal static void Load()
        {
            try { active = (eBayUser)SerializationHelper.DecryptObject(typeof(eBayUser), EncryptionKind.None, FileName); }
            catch (Exception e) { Logger.LogError("eBayUser load: " + e.Message); }
            if (active == null) active = new eBayUser();
            active._Password = Unprotect(active._Password);
            active._Token = Unprotect(active._Token);
        }
        internal static eBayUser GetActive() { if (active == null) Load(); return active; }
        internal static eBayUser GetCurrent() { return GetActive(); }
        internal void Save()
        {
            string name = FileName;
            eBayUser saved = (eBayUser)MemberwiseClone();
            saved._Password = Protect(_Password);
            saved._Token = Protect(_Token);
            SerializationHelper.EncryptObject(saved, typeof(eBayUser), EncryptionKind.None, ref name);
        }
        static string Protect(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }
        static string Unprotect(string text)
        {
            try { return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser)); }
            catch (Exception) { return text; }	// a file saved before they were protected: plain text
        }
        internal void SaveProfile() { Save(); }
        internal void SetExpiry(DateTime expiry) { _Expiry = expiry; }

        internal static string GetUserId() { return GetActive()._UserId; }
        internal static string UserId() { return GetUserId(); }
        internal static string Name() { return GetUserId(); }
        internal static string GetActiveUserName() { return GetUserId(); }
        internal static string GetUserName() { return GetUserId(); }
        internal static string User { get { return GetUserId(); } }
        internal static string GetPassword() { return GetActive()._Password; }
        internal static string GetPasswd() { return GetPassword(); }
        internal static string IdEntered() { return GetPassword(); }
        internal static string Password { get { return GetPassword(); } }
        internal static string GetPostalCode() { return GetActive()._PostalCode; }
        internal static CountryCodeType GetCountry() { return GetActive()._Country; }
        internal static CountryCodeType Country { get { return GetCountry(); } }
        internal static CountryCodeType UserSite { get { return GetCountry(); } }
        internal static string Platform { get { return "Prospector"; } }
        internal static string GetToken() { return GetActive()._Token; }
        internal static DateTime GetTokenExpiry() { return GetActive()._Expiry; }
    }
}
