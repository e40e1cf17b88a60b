/*
 * Carries one picture upload between threads: the caller sets FileList and DisplayOption, runs
 * DoUpload on a worker, then reads ImageUrlList or Error, because DoUpload reports failures
 * through Error. DoUpload joins the paths into one semicolon-separated string for EPSUploadForm,
 * splits the reply into trimmed, non-empty URLs, and fails unless there is one URL per file.
 */
using System;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Util
{
	/// <summary>
	/// Summary description for UploadThread.
	/// </summary>
	internal class UploadThread
	{
		public IStringCollection FileList;
		public IStringCollection ImageUrlList = new StringCollection();
		public PhotoDisplayOptions DisplayOption;
		public Exception Error = null;
        
		private static string ToEPSString(IStringCollection fileList)
		{
			string eps = "";

			foreach (string f in (IEnumerable)fileList)
				eps += f + ";";
		
			return eps;
		}
		/// <summary>
		/// Trims each entry and drops null or blank ones, e.g. {" u1 ", "", null} gives {"u1"}.
		/// </summary>
		private static StringCollection ToGoodStringList(string[] strs)
		{
			StringCollection col = new StringCollection();

			foreach (string s in strs)
			{
				if (s == null) continue;

				string ss = s.Trim();

				if (ss.Length > 0)
					col.Add(ss);
			}
			return col;
		}

		public void DoUpload()
		{
			((IList)ImageUrlList).Clear();

			EPSUploadForm f = null;
			
			try
			{
				f = new EPSUploadForm(1, ((ICollection)FileList).Count);

				string result = f.uploadImages(ToEPSString(FileList), DisplayOption);
	
				string[] rets = result.Split(new char[] {';'});
				StringCollection urlList = ToGoodStringList(rets);

				if (urlList.Count != ((ICollection)FileList).Count)
				{
					string err;
					
					if(DisplayOption == PhotoDisplayOptions.LargeFormatFicture)
						err = "Failed to upload images to eBay Picture Service." + Environment.NewLine +
							"Please make sure that at least one of the images is a super size image (441 x 331).";
					else
						err = "Failed to upload images to eBay Picture Service." + Environment.NewLine +
							"Please try again.";

					throw new SdkException(err);
				}

				ImageUrlList = urlList;
			}

			catch (Exception e)
			{
				// An SdkException is kept as it is; anything else is wrapped, with the form's
				// error message added when its error code is not "0".
				if (e is SdkException)
				{
					Error = e;
				}
				else
				{
					string err = "Failed to upload images to eBay Picture Service. ";
					if(f != null && f.GetErrorCode() != "0")
						err += f.GetErrorMessage();
					Error = new SdkException(err, e);
				}
			}
			finally
			{
				if (f != null)
					f.Dispose();
			}
		}
	}
}
