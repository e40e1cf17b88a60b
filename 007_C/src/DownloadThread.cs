using System;
using System.IO;
using System.Net;

namespace ZalvoTra {
    public delegate void DownloadCompleteHandler(byte[] data);
    public delegate void DownloadProgressHandler(int bytesSoFar, int totalBytes);

    /// <summary>
    /// Downloads DownloadUrl on its own thread (Download is the thread's start), reporting the bytes
    /// read so far (total -1 when the server doesn't say) and then the data (null when it failed).
    /// </summary>
    public class DownloadThread {
        private string m_url;

        public event DownloadCompleteHandler CompleteCallback;
        public event DownloadProgressHandler ProgressCallback;

        public string DownloadUrl {
            get { return m_url; }
            set { m_url = value; }
        }

        public void Download() {
            byte[] data = null;
            try {
                WebRequest request = WebRequest.Create(m_url);
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream()) {
                    int totalBytes = (int)response.ContentLength;
                    MemoryStream buffer = new MemoryStream();
                    byte[] chunk = new byte[8192];
                    int read;
                    while ((read = stream.Read(chunk, 0, chunk.Length)) > 0) {
                        buffer.Write(chunk, 0, read);
                        if (ProgressCallback != null)
                            ProgressCallback((int)buffer.Length, totalBytes);
                    }
                    data = buffer.ToArray();
                }
            } catch (Exception ex) {
                Logger.Log("Unable to download the update:\r\n" + ex.Message);
            }
            if (CompleteCallback != null)
                CompleteCallback(data);
        }
    }
}
