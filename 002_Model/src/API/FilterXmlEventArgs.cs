/*
 * Wraps an XmlDocument in event arguments, and its settable Xml property lets a handler read the
 * document or replace it.
 */
using System;
using System.Xml;

namespace eBay.SDK.API
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FilterXmlEventArgs : System.EventArgs
    {
        private XmlDocument mXml;

        public FilterXmlEventArgs(XmlDocument xml)
        {
            mXml = xml;
        }

        public XmlDocument Xml
        {
            get { return mXml; }
            set { mXml = value; }
        }
    }
}
