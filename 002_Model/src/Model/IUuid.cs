/*
 * A UUID value that can be emptied, tested for empty, newly generated, and converted to and from a
 * string or a byte array.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	[GuidAttribute("7CA2487B-ADDD-4334-9710-53AA45DF6093")]
	public interface IUuid
	{
		bool Empty{get;}
		void SetEmpty();
		string ToString();
		void FromString(string s);
		void FromBytes (byte[] bytes);
		byte[] ToByteArray();
		void NewGuid( );
	}
}
