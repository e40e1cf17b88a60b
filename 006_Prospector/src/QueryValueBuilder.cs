/*
 * Puts a fixed request for diagnostic information, followed by a blank line, before the
 * XML-encoded message.
 */
using System.Text;
using System.Management;
using System.Windows.Forms;
using eBay.Service.Core.Soap;

class QueryValueBuilder
{
    public static string BuildEncodedValue(string msg)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Please submit the following diagnostic information with your error report:\r\n\r\n");
        sb.Append(XmlHelper.Encode(msg));
        return sb.ToString();
    }
}
