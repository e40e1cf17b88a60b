using System;
using System.Collections;

namespace ZalvoTra
{
    #region /   ::   QSMruList
    public class QSMruList
    {
        private ArrayList m_list = new ArrayList();

        public QSMruList()
        {
        }

        /// <summary>
        /// property list
        /// </summary>
        public ArrayList List
        {
            get
            {
                return m_list;
            }
            set
            {
                m_list = value;
            }
        }

        /// <summary>
        /// Write to disk
        /// </summary>
        internal void SaveMru()
        {
            try
            {
                string sLabel = StringDecoder.Decode("ᓚᓖᒗᓌᓏᓐ");
                SerializationHelper.EncryptObject(this, typeof(QSMruList), 0, ref sLabel);
            }
            catch (Exception exc)
            {
                Logger.LogError(string.Concat(StringDecoder.Decode("ᒺᒼᒶᓛᓞᒵᓒᓜᓝᒗᒼᓎᓛᓒᓊᓕᓒᓣᓎᒉᓏᓊᓒᓕᓎᓍᒣᒉ"), exc.Message));
            }
        }

        /// <summary>
        /// Read from disk
        /// </summary>
        internal static QSMruList LoadMru()
        {
            try
            {
                return (QSMruList)SerializationHelper.DecryptObject(typeof(QSMruList), 0, StringDecoder.Decode("ᓚᓖᒗᓌᓏᓐ")) ?? new QSMruList();
            }
            catch (Exception exc)
            {
                Logger.LogWarning(string.Concat(StringDecoder.Decode("ᒺᒼᒶᓛᓞᒵᓒᓜᓝᒗᒭᓎᓜᓎᓛᓒᓊᓕᓒᓣᓎᒉᓏᓊᓒᓕᓎᓍᒣᒉ"), exc.Message));
                return new QSMruList();
            }
        }
    }
    #endregion
}
