/*
 * Describes an available program update as a version number, a level and two URLs, in a form
 * XmlSerializer can read and write. DownloadLatest fetches the bytes from
 * SiteContext.UpdateInfoUrl and hands them to ParseBytes. IsNewerThanRunning compares this version
 * with the program assembly in the startup folder. SaveToFile writes the same XML back to disk.
 * Download, parse and save failures are logged instead of thrown; download and parse failures come
 * back as null.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Reflection;

namespace ZalvoTra
{
    public class UpdateDesc
    {
        public enum eLevel
        {
            Required,
            MajorUpdate,
            MinorUpdate
        };

        private int nMajor;
        private int nMinor;
        private int nBuild;
        private eLevel level;
        private string sUrl;
        private string sDocUrl;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor and the public read/write properties
        /// to rebuild an instance.
        /// </summary>
        public UpdateDesc()
        {
        }

        internal UpdateDesc(int nMajor, int nMinor, int nBuild, eLevel level, string sUrl, string sDocUrl)
        {
            this.nMajor = nMajor;
            this.nMinor = nMinor;
            this.nBuild = nBuild;
            this.level = level;
            this.sUrl = sUrl;
            this.sDocUrl = sDocUrl;
        }

        public int Major
        {
            get
            {
                return nMajor;
            }
            set
            {
                nMajor = value;
            }
        }

        public int Minor
        {
            get
            {
                return nMinor;
            }
            set
            {
                nMinor = value;
            }
        }

        public int Build
        {
            get
            {
                return nBuild;
            }
            set
            {
                nBuild = value;
            }
        }

        public eLevel Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }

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

        public string DocUrl
        {
            get
            {
                return sDocUrl;
            }
            set
            {
                sDocUrl = value;
            }
        }

        /// <summary>
        /// Joins a prefix and the three numbers with one separator string; Revision is not part of
        /// it.
        /// </summary>
        internal string ToVersionString()
        {
            StringBuilder build = new StringBuilder();
            build.Append(global::StringDecoder.Decode("ᓟ"));
            build.Append(nMajor);
            build.Append(global::StringDecoder.Decode("ᒗ"));
            build.Append(nMinor);
            build.Append(global::StringDecoder.Decode("ᒗ"));
            build.Append(nBuild);
            return build.ToString();
        }

        /// <summary>
        /// Returns null on any network or parse failure, so callers must check before use.
        /// </summary>
        internal static UpdateDesc DownloadLatest()
        {
            try
            {
                WebClient client = new WebClient();
                byte[] bytes = client.DownloadData(global::SiteContext.UpdateInfoUrl);
                return ParseBytes(bytes);
            }
            catch (Exception ex)
            {
                global::Logger.LogError(global::StringDecoder.Decode("ᒰᓎᓝᒾᓙᓍᓊᓝᓎᒭᓎᓜᓌᒣᒉ") + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Assembly.LoadFrom failures are not caught here and reach the caller.
        /// </summary>
        internal bool IsNewerThanRunning()
        {
            string path = Path.Combine(Application.StartupPath, global::StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗᓎᓡᓎ"));
            Assembly asy = Assembly.LoadFrom(path);
            AssemblyName name =  asy.GetName();
            Version ver = name.Version;

            // Compares field by field: this 2.3.5 against a running 2.3.4 reaches the build step
            // and returns true.
            if (nMajor > ver.Major)
                return true;

            if (nMajor < ver.Major)
                return false;

            if (nMinor > ver.Minor)
                return true;

            if (nMinor < ver.Minor)
                return false;

            if (nBuild > ver.Build)
                return true;

            // Equal versions, or an older build, count as not newer; the running assembly's
            // Revision is ignored.
            return false;
        }

        internal void SaveToFile(string pathFileName)
        {
            Stream fs = null;
            TextWriter w = null;
            try
            {
                // FileMode.Create overwrites an existing file.
                fs = new FileStream(pathFileName, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(fs);

                XmlSerializer ser = new XmlSerializer(typeof(UpdateDesc));
                ser.Serialize(w, this);
            }
            catch (Exception ex)
            {
                global::Logger.LogError(global::StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒭᓎᓜᓌᒗᒼᓎᓛᒣᒉ") + ex.Message);
            }
            finally
            {
                // The writer is closed first so its buffer is flushed before the stream closes.
                if (w != null)
                    w.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Returns null when deserialization fails; the error is logged.
        /// </summary>
        internal static UpdateDesc ParseBytes(byte[] rgbData)
        {
            Stream fs = null;
            UpdateDesc data = null;
            try
            {
                fs = new MemoryStream(rgbData);

                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the downloaded XML
                // cannot pull in DTDs or external resources.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;

                XmlSerializer ser = new XmlSerializer(typeof(UpdateDesc));
                data = (UpdateDesc)ser.Deserialize(XmlReader.Create(fs, settings));
            }
            catch (Exception ex)
            {
                global::Logger.LogError(global::StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒭᓎᓜᓌᒗᒭᓎᓜᓎᓛᒣᒉ") + ex.Message);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return data;
        }
    }
}
