namespace eBay.SDK.API
{
    /// <summary>
    /// Interface for ValidateTestUserRegistration call.
    /// </summary>
	public interface IValidateTestUserRegistrationCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Takes no inputs beyond the base call members and returns nothing.
		/// </summary>
		void ValidateTestUserRegistration();
	}
}
