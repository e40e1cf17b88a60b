using System;
using System.Net;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Util
{
	/// <summary>
	/// Uploads picture files to eBay Picture Services: each file is posted (multipart form) to
	/// UploadUrl and the answer's text is the picture's Url.
	/// </summary>
	internal class EPSUploadForm : System.ComponentModel.Component
	{
		/// <summary>Where pictures are posted; a setting, so that it can point elsewhere.</summary>
		public static string UploadUrl = "http://pics.ebay.com/aw/pics/eps/upload";

		private int mVersion;
		private int mFileCount;
		private string mErrorCode = "0";
		private string mErrorMessage = "";

		public EPSUploadForm(int version, int fileCount)
		{
			mVersion = version;
			mFileCount = fileCount;
		}

		/// <summary>Uploads the ';'-separated files and returns their Urls, ';'-separated.</summary>
		public string uploadImages(string files, PhotoDisplayOptions option)
		{
			string urls = "";
			using (WebClient client = new WebClient())
			{
				client.QueryString["PhotoDisplay"] = ((int)option).ToString();
				foreach (string file in files.Split(';'))
				{
					if (file.Trim().Length == 0) continue;
					try
					{
						urls += System.Text.Encoding.UTF8.GetString(client.UploadFile(UploadUrl, "POST", file.Trim())).Trim() + ";";
					}
					catch (Exception e)
					{
						mErrorCode = "1";
						mErrorMessage = e.Message;
						urls += ";";
					}
				}
			}
			return urls;
		}

		public string GetErrorCode() { return mErrorCode; }
		public string GetErrorMessage() { return mErrorMessage; }
	}
}
