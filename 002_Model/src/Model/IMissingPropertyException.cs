namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IMissingPropertyException.
	/// </summary>
	public interface IMissingPropertyException : eBay.SDK.Model.ISdkException
	{
		/// <summary>
		/// Both names are read-only through this interface.
		/// </summary>
		string ClassName {get;}
		string PropertyName {get;}
	}
}
