/*
 * Uploads image files by running an UploadThread on a separate thread, waits for it, and returns
 * the URLs it collected.
 */
using System.Windows.Forms;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Util
{
	/// <summary>
	/// Summary description for EBayPictureService.
	/// </summary>
	internal class EBayPictureService : IPictureService
	{
		private string serverUrl;
		private IStringCollection imageUrlList = new StringCollection();

		public EBayPictureService()
		{}

		public EBayPictureService(string serverUrl)
		{
			this.serverUrl = serverUrl;
		}
		public string ServerUrl
		{
			get { return serverUrl; }
			set { serverUrl = value; }
		}
		public IStringCollection UploadPictures(IStringCollection fileList)
		{
			return UploadPictures(fileList, PhotoDisplayOptions.None);
		}
        
		public IStringCollection UploadPictures(IStringCollection fileList, PhotoDisplayOptions option)
		{
			// lock(this) allows one upload per instance at a time. The worker runs in a
			// single-threaded apartment, which the Windows Forms upload form needs, and it is
			// aborted after 60000 ms (60 s), which becomes an SdkException.
			lock(this)
			{
				UploadThread ut = new UploadThread();
				ut.FileList = fileList;
				ut.DisplayOption = option;

				System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(ut.DoUpload));
				t.ApartmentState = System.Threading.ApartmentState.STA;
				t.Name = "Image Upload";
				t.Start();

				if (!t.Join(60000))
				{
					t.Abort();
					throw new SdkException("Image upload did not complete in time.");
				}

				// Failures caught on the worker are rethrown here on the caller's thread.
				if (ut.Error != null)
					throw ut.Error;

				imageUrlList = ut.ImageUrlList;

				return imageUrlList;
			}
		}
	}
}
