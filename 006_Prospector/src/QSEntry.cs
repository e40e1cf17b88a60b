using System;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ZalvoTra
{
    [XmlInclude(typeof(KeyValList))]
    public class QSEntry
    {
        public enum eMethod
        {
            Get,
            Post
        }

        // our instancedata
        private eMethod method;
        string uri = global::StringDecoder.Decode("");
        KeyValList keyValList;
        // for posts only:
        bool haveNull;
        string targetFrame;
        string headers;
        string name = global::StringDecoder.Decode("");
        /// <summary>
        /// The parameterless constructor and public read/write properties let XmlSerializer rebuild
        /// an entry. Method then defaults to Get.
        /// </summary>
        public QSEntry()
        { }
        public QSEntry(string sUri, KeyValList list)
        {
            this.method = eMethod.Get;
            this.uri = sUri;
            this.keyValList = list;
        }
        /// <summary>
        /// haveNull, targetFrame and headers are set only by this Post constructor or through their
        /// setters.
        /// </summary>
        public QSEntry(string sUri, KeyValList list, bool bHaveNull, string sTgtFrame, string sHeaders)
        {
            this.method = eMethod.Post;
            this.uri = sUri;
            this.keyValList = list;
            this.haveNull = bHaveNull;
            this.targetFrame = sTgtFrame;
            this.headers = sHeaders;
        }

        public string Name { get { return name; } set { name = value; } }
        public eMethod Method { get { return this.method; } set { method = value; } }
        public string Uri { get { return this.uri; } set { this.uri = value; } }
        public KeyValList KeyValList { get { return this.keyValList; } set { this.keyValList = value; } }
        public bool HaveNull { get { return this.haveNull; } set { this.haveNull = value; } }
        public string TargetFrame { get { return this.targetFrame; } set { this.targetFrame = value; } }
        public string Headers { get { return this.headers; } set { this.headers = value; } }
        internal string BuildGetUrl(string sReferer)
        {
            StringBuilder builder = new StringBuilder(this.uri);
            if (this.method == eMethod.Get)
            {
                builder.Append(global::StringDecoder.Decode("ᒨ"));
                // For Get, keyValList must be non-null, because it is dereferenced here. For Post,
                // the URI is returned without a query.
                builder.Append(this.keyValList.ToQueryString(sReferer));
            }
            return builder.ToString();
        }
        /// <summary>
        /// Returns a body only for Post entries that have a list, and null otherwise, so callers
        /// must handle null.
        /// </summary>
        internal string GetQueryString(string sReferer)
        {
            if (this.method == eMethod.Get)
                return null;
            else if (this.keyValList == null)
                return null;
            else
                return this.keyValList.ToQueryString(sReferer);
        }
    }
}
