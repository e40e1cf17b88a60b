/*
 * Returns picture URLs built from a fixed pattern and an index, without reading or sending any
 * file.
 */
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK
{
	/// <summary>
	/// Summary description for NullPictureService.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class NullPictureService : IPictureService
	{
		private const string IMG_URL_FORMAT = "http://images.example/i0/00/{0}.jpg";

		public NullPictureService()
		{
		}

		/// <summary>
		/// Produces one URL per entry in fileList, numbered by position, so three files give
		/// indexes 0, 1 and 2; the file names are ignored.
		/// </summary>
		public IStringCollection UploadPictures(IStringCollection fileList)
		{
			IStringCollection urls = new StringCollection();
			for (int i = 0; i < fileList.Count; i++)
			{
				urls.Add(string.Format(IMG_URL_FORMAT, i));
			}
			return urls;
		}

		/// <summary>
		/// Concatenates photoCount URLs, each ending in the semicolon of the local pattern, which
		/// hides the field; a count of zero or less gives an empty string.
		/// </summary>
		public static string MakePictureUrls(int photoCount)
		{
			const string IMG_URL_FORMAT = "http://images.example/i0/00/{0}.jpg;";
			string picUrls = "";

			for (int i = 0; i < photoCount; i++)
				picUrls += string.Format(IMG_URL_FORMAT, i);

			return picUrls;
		}
	}
}
