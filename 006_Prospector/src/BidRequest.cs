using System;
using System.IO;
using System.Xml.Serialization;

namespace ZalvoTra
{
    // Registration request to the licence server (/ar): the session fields and the user's name and e-mail.
    public class BidRequest : ItemKeySet
    {
        public string FN, LN, EM;
        public BidRequest() { }
        public BidRequest(int bpid, string lid, string nid, string eid, string epw, string fn, string ln, string em) : base(bpid, lid, nid, eid, epw)
        {
            FN = fn; LN = ln; EM = em;
        }
    }

    // Change of the registered user's details (/acu).
    public class UpdateRequest : ItemKeySet
    {
        public string FN, LN, EM;
    }

    // The licence server's answer: the licence granted and what the client is to do.
    public class ResponseRec
    {
        public string LID = "", LicDesc = "", ClientMsg = "";
        public int SearchLimit, SnipeLimit;
        public bool ActionClientShowMessage, ActionClientShowError, ActionClientClearLicense, ActionClientShutdown;

        // reply: the record's XML (encrypted with key/salt when a key is given); false when it can't be read
        internal static bool Deserialize(string reply, string key, string salt, out ResponseRec response, out object extra)
        {
            extra = null;
            response = null;
            try
            {
                if (key.Length > 0)
                    response = (ResponseRec)SerializationHelper.DecryptObject(typeof(ResponseRec), EncryptionKind.Strong, reply, key, salt);
                else
                    response = (ResponseRec)new XmlSerializer(typeof(ResponseRec)).Deserialize(new StringReader(reply));
            }
            catch (Exception e)
            {
                Logger.LogError("ResponseRec: " + e.Message);
            }
            return response != null;
        }
    }

    // Bases of the older licence protocol records (RqL*, RqB*, RpL*, RpB).
    public abstract class Rq { }
    public abstract class Rp { }
    public class LC : System.Collections.ArrayList { }
}
