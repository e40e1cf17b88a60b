/*
 * Holds one auction item's picture, where to fetch it and the item's end time, and loads the bytes
 * on demand. LoadContent takes the bytes from memory if they are already loaded. Otherwise it
 * reads FilePath when OnDisk is set, and failing that it reads a file under the application folder
 * or downloads over HTTP, depending on sUrl. Unload drops the bytes. Both run under a per-instance
 * mutex, so concurrent callers for one picture wait for each other. Prev and Next let PictureCache
 * chain pictures into its usage list.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Threading;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Represents a picture.
	/// </summary>
	public class Picture
	{
		private long itemId;
		private DateTime endTime;
		private string sUrl = ᒒ.ᐁ("");
		private bool bLoaded = false;
		private bool bOnDisk = false;
		private string sFilePath = ᒒ.ᐁ("");
		/// <summary>
		/// Serializes LoadContent and Unload on this instance only; it is separate from any lock
		/// the cache holds.
		/// </summary>
		private Mutex loadingMutex = new Mutex();
		private byte[] picture = null;	// content of picture
		/// <summary>
		/// Zero-length array handed back on failure paths instead of null.
		/// </summary>
		private byte[] bNothing = new byte[0];

		private Picture prev = null;
		private Picture next = null;

		// Required for serialization
		public Picture()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Picture class.
		/// </summary>
		/// <param name="nItemId">Id of associated item</param>
		/// <param name="sUrl">Url of picture for retrieval</param>
		/// <param name="dtEnd">End time of associated item</param>
		internal Picture(long nItemId, string sUrl, DateTime dtEnd)
		{
			itemId = nItemId;
			this.sUrl = sUrl;
			endTime = dtEnd;
		}

		/// <summary>
		/// Appends the item id to a fixed prefix.
		/// </summary>
		internal static string MarkedUrlFromItemId(long nItemId)
		{
			return ᒒ.ᐁ("e*g") + nItemId.ToString();
		}

		/// <summary>
		/// Gets or sets the ItemId of the item for which the picture belongs.
		/// </summary>
		public long ItemId
		{
			get
			{
				return itemId;
			}
			set
			{
				itemId = value;
			}
		}

		/// <summary>
		/// Gets or sets the Url for retrieving the picture.
		/// </summary>
		public string Url
		{
			get
			{
				return sUrl;
			}
			set
			{
				sUrl = value;
			}
		}

		/// <summary>
		/// Gets or sets the item end time.
		/// </summary>
		public DateTime End
		{
			get
			{
				return endTime;
			}
			set
			{
				endTime = value;
			}
		}

		/// <summary>
		/// Internal, so XmlSerializer does not write it, and a deserialized picture starts with
		/// bLoaded false.
		/// </summary>
		internal bool Loaded
		{
			get
			{
				return bLoaded;
			}
			set
			{
				bLoaded = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the picture is currently on disk.
		/// </summary>
		public bool OnDisk
		{
			get
			{
				return bOnDisk;
			}
			set
			{
				bOnDisk = value;
			}
		}

		/// <summary>
		/// Gets or sets the FilePath for the file on disk.
		/// </summary>
		public string FilePath
		{
			get
			{
				return sFilePath;
			}
			set
			{
				sFilePath = value;
			}
		}

		internal Picture Prev
		{
			get
			{
				return prev;
			}
			set
			{
				prev = value;
			}
		}

		internal Picture Next
		{
			get
			{
				return next;
			}
			set
			{
				next = value;
			}
		}

		/// <summary>
		/// Returns true only when this call loaded the bytes into memory. An already loaded picture
		/// yields its bytes but false, and any failure yields the empty array and false.
		/// PictureCache uses the flag to count fresh loads. Example: a first call that downloads
		/// 2048 bytes returns true, and a second call returns the same array and false.
		/// </summary>
		internal bool LoadContent(out byte[] content)
		{
			content = bNothing;
			bool bRetVal = false;
			try
			{
				loadingMutex.WaitOne();
				if (bLoaded)
				{
					content = picture;
					bRetVal = false;
				}
				else
				{
					if (bOnDisk)
					{
						try
						{
							FileStream fs = File.OpenRead(sFilePath);

							// The buffer is sized from the file length, cast to int.
							int imageSize = (int)fs.Length;
							picture = new byte[imageSize];

							int size = fs.Read(picture, 0, imageSize);
							fs.Close();

							content = picture;
							bLoaded = true;
						
							bRetVal = true;
						}
						catch (Exception)
						{
							// An I/O error leaves bLoaded false, so a later call tries again.
							content = bNothing;
							bRetVal = false;
						}
					}
					else
					{
						// If sUrl contains the string from ᒈ.ᐁ(), the text after it is used as a
						// path relative to Application.StartupPath instead of a web address.
						int iMetaId = sUrl.IndexOf(ᒈ.ᐁ());
						if (iMetaId != -1)
						{
							string sPath = sUrl.Substring(iMetaId + ᒈ.ᐁ().Length);
							Prospector.ᐃ(ᒒ.ᐁ("\u001C?.9234=z") + sPath + ᒒ.ᐁ("ttt"));

							FileStream fs = null;
							BinaryReader r = null;
							bLoaded = false;
							try
							{
								fs = new FileStream(Application.StartupPath + ᒒ.ᐁ("\u0006") + sPath, FileMode.Open, FileAccess.Read);
								r = new BinaryReader(fs, System.Text.Encoding.UTF8);
	
								int imageSize = (int)fs.Length;
								// An empty file leaves bLoaded false, so the call reports failure.
								if (imageSize > 0)
								{
									picture = r.ReadBytes(imageSize);
									bLoaded = true;
								}
							}
							catch (Exception ex)
							{
								ᐸ.ᐅ(ᒒ.ᐁ("") + sUrl + ᒒ.ᐁ("`z") + ex.ToString());
							}
							finally
							{
								if (r != null)
								{
									r.Close();
								}
								if (fs != null)
								{
									fs.Close();
								}
							}
						}
						else
						{
							// With no URL stored, one is built from the item id and kept in sUrl
							// for later calls.
							if (sUrl.Length == 0)
							{
								StringBuilder sb = new StringBuilder();
								sb.Append(ᒒ.ᐁ(""));
								sb.Append(itemId);
								sb.Append(ᒒ.ᐁ("t0*="));
								sUrl = sb.ToString();
							}
							Prospector.ᐃ(ᒒ.ᐁ("") + sUrl + ᒒ.ᐁ("ttt"));

							HttpWebResponse httpWebResponse = null;
							BinaryReader r = null;
							bLoaded = false;
							try
							{
								WebRequest httpWebRequest = WebRequest.Create(sUrl);
								httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
								r = new BinaryReader(httpWebResponse.GetResponseStream(), System.Text.Encoding.UTF8);
							
								// ContentLength is -1 when the server sends no length, and that
								// case leaves the picture unloaded, as 0 does.
								int imageSize = (int)httpWebResponse.ContentLength;
								if (imageSize > 0)
								{
									picture = r.ReadBytes(imageSize);
									bLoaded = true;
								}
							}
							catch (Exception e)
							{
								ᐸ.ᐅ(ᒒ.ᐁ("\u001D?.\n39./(?z<(57z?\u0018;#`z") + e.ToString());
							}
							finally
							{
								if (r != null)
								{
									r.Close();
								}
								if (httpWebResponse != null)
								{
									httpWebResponse.Close();
								}
							}
						}

						Prospector.ᐃ(ᒒ.ᐁ(""));

						// Both the local-file branch and the web branch end here, and bLoaded
						// alone decides the result.
						content = bLoaded ? picture : bNothing;
						bRetVal = bLoaded;
					}
				}
			}
			finally
			{
				loadingMutex.ReleaseMutex();
			}

			return bRetVal;
		}

		/// <summary>
		/// PictureCache decrements its count of loaded pictures only when this returns true.
		/// </summary>
		internal bool Unload()
		{
			// returns true if is loaded
			bool bRetVal;
			try
			{
				loadingMutex.WaitOne();
				bRetVal = bLoaded;
				picture = null;
				bLoaded = false;
			}
			finally
			{
				loadingMutex.ReleaseMutex();
			}
			return bRetVal;
		}
	}
}
