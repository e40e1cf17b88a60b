/*
 * UpdateDesc describes an available release as a major.minor.build triple with an update level, a
 * download URL and a documentation URL, and is read from and written to XML with XmlSerializer.
 * FetchLatest downloads the XML bytes and hands them to Deserialize, and the caller can then ask
 * IsNewerThanInstalled whether that release beats the installed executable. Download, parse and
 * save failures are logged through Logger.LogError rather than thrown, so FetchLatest and
 * Deserialize return null on failure.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Net;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace ZalvoTra
{
    public class UpdateDesc
    {
        /******************************************************/
		#region Fields

        int iMajor;
        int iMinor;
        int iBuild;
        /// <summary>
        /// Level starts as Required, so XML that omits the Level element still yields Required.
        /// </summary>
        eLevel level = eLevel.Required;
        string sUrl;
        string sDocUrl;

        #endregion // Fields
        /******************************************************/
		#region Constructors

		/// <summary>
		/// Constructor of the class
		/// </summary>
		public UpdateDesc()
		{
		}

		/// <summary>
		/// Constructor of the class
		/// </summary>
        internal UpdateDesc(int nMajor, int nMinor, int nBuild, eLevel level,
            string sUrl, string sDocUrl)
		{
			this.iMajor = nMajor;
            this.iMinor = nMinor;
            this.iBuild = nBuild;
            this.level = level;
            this.sUrl = sUrl;
            this.sDocUrl = sDocUrl;

		}

		#endregion // Constructors

        /******************************************************/
		#region Properties

        public int Major
        {
            get { return iMajor; }
            set { iMajor = value; }
        }
        public int Minor
        {
            get { return iMinor; }
            set { iMinor = value; }
        }
        public int Build
        {
            get { return iBuild; }
            set { iBuild = value; }
        }
        public eLevel Level
        {
            get { return level; }
            set { level = value; }
        }
        public string Url
        {
            get { return sUrl; }
            set { sUrl = value; }
        }
        public string DocUrl
        {
            get { return sDocUrl; }
            set { sDocUrl = value; }
        }
        #endregion // Properties
        /******************************************************/
		#region Methods @internal

        internal string ToVersionString()
        {
            // Major 3, Minor 0 and Build 12 give "Version 3.0.12".
            StringBuilder s = new StringBuilder();

            s.Append("Version ");
            s.Append(iMajor);
            s.Append(".");
            s.Append(iMinor);
            s.Append(".");
            s.Append(iBuild);

            return s.ToString();        
        }

        internal static UpdateDesc FetchLatest()
        {
            try
            {
                WebClient wc = new WebClient();

                // Call the query service
                byte[] bytes = wc.DownloadData(Environment.GetEnvironmentVariable("ZALVOTRA_UPDATE_URL") ??
        "ftp://203.0.113.10/utility/TaldeZa-Enterprise/TaldeZa-Enterprise.xml");

                // This can still be null, because Deserialize logs its own parse errors and
                // returns null instead of throwing.
                UpdateDesc des = UpdateDesc.Deserialize(bytes);

                return des;

            }
            catch (Exception e)
            {

				Logger.LogError("Unknown error\n" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// The check compares fields in order and stops at the first one that differs, so a newer
        /// major wins whatever the minor or build. Against an installed 2.1.3, a description of
        /// 2.1.5 returns true and 2.0.9 returns false at the minor step. The revision part is
        /// ignored, and because nothing is caught here, a missing or unloadable executable throws
        /// to the caller.
        /// </summary>
        internal bool IsNewerThanInstalled()
        {
            // Load the assembly and read the new version out of its metadata
            string asmName = Path.Combine(Application.StartupPath, "TaldeZa-Enterprise.exe");
            Assembly runningAsm = Assembly.LoadFrom(asmName);

            AssemblyName an = runningAsm.GetName();

            System.Version asmVersion = an.Version;

            if (iMajor > asmVersion.Major) return true;
            if (iMajor < asmVersion.Major) return false;

            if (iMinor > asmVersion.Minor) return true;
            if (iMinor < asmVersion.Minor) return false;

            // An equal build means the same version, so only a strictly greater build counts as
            // newer.
            return iBuild > asmVersion.Build;
        }
        // Save
        internal void SaveToFile(string sXmlFile)
        {
            Stream fs = null;
            TextWriter w = null;

            try
            {

                // FileMode.Create overwrites any existing file at this path.
                fs = new FileStream(sXmlFile, FileMode.Create, FileAccess.Write);
                w = new StreamWriter(fs);

                XmlSerializer serializer = new XmlSerializer(typeof(UpdateDesc));
                serializer.Serialize(w, this);

            }
            catch (Exception e)
            {

                Logger.LogError("UpdateDesc.Save:\n" + e.Message);

            }
            finally
            {
                // The writer is closed before the stream so that its buffered XML is flushed into
                // the file first.
                if (w != null)
                    w.Close();

                if (fs != null)
                    fs.Close();
            }
        }
        #endregion // Methods @internal

        #region Methods @internal static

        // Configuration
        internal static UpdateDesc Deserialize(byte[] bytes)
        {

            Stream fs = null;
            UpdateDesc pd = null;

            try
            {

                fs = new MemoryStream(bytes);

                XmlSerializer serializer = new XmlSerializer(typeof(UpdateDesc));
                // A cast failure or malformed XML lands in the catch, and pd stays null.
                pd = (UpdateDesc)serializer.Deserialize(fs);

            }
            catch (Exception e)
            {

                Logger.LogError("UpdateDesc.GetProspectorDesc:\n"
                    + e.Message);

            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            return pd;

        }

        #endregion // Methods @internal static

        /******************************************************/
		#region Embedded Data Types

        public enum eLevel
        {
            Required,
            MajorUpdate,
            MinorUpdate
        }

        #endregion // Embedded Data Types

        /******************************************************/
    }

}
