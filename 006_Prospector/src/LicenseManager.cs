/*
 * Keeps the license identity, daily search and snipe quotas, and the periodic license-check state.
 * XmlSerializer persists these through public properties with short element names, and SaveState
 * and LoadInstance store them encrypted. LoadInstance sets the single static instance that GetLM
 * and IsRegistered read, so it must run before they are used. Start launches a background loop
 * that every 30 minutes decides whether to call ValidateLicense and forces an exit after repeated
 * failures. Unnamed mutexes serialize the daily resets and the counter updates.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalvoTra
{
    /// <summary>
    /// This functions as a license management service.
    /// </summary>
    public partial class LicenseManager : IDisposable
    {
        private string m_fn = null;
        private string m_ln = null;
        private string m_em = null;
        private string m_lid = null;
        private string m_sLicDesc = null;

        /// <summary>
        /// A negative value means no search limit: HasSearchLimit is false and CanSearch allows
        /// every search.
        /// </summary>
        private int m_iSearchLimit;
        private int m_iSearchesDone = 0;
        /// <summary>
        /// Bonus searches used after the daily allowance runs out; a fresh instance starts with
        /// 1000.
        /// </summary>
        private int m_iSearchMoney = 1000;
        /// <summary>
        /// Moment of the last daily search reset; a reset also needs the current time to be later
        /// than this.
        /// </summary>
        private System.DateTime m_DTSearch = DateTime.MinValue;

        private int m_iSnipeLimit;

        private bool m_canSnipe = false;
        /// <summary>
        /// Day of year of the last license-check attempt, compared with today to decide when the
        /// next check is due.
        /// </summary>
        private int m_iLMEvery = 0;
        /// <summary>
        /// Consecutive failed license checks; a success sets it back to 0.
        /// </summary>
        private int m_iLMAttempt = 0;

        private int m_iSearchDay;
        private int m_iSnipeDay;
        private int m_iSnipes;
        private System.DateTime m_DTSnipe = DateTime.MinValue;

        private static LicenseManager g_LM = null;

        /// <summary>
        /// While true, the background loop checks the license on every 30-minute pass instead of
        /// waiting for the day gap.
        /// </summary>
        private static bool g_isOnline = false;

        /// <summary>
        /// While true, ValidateLicense fails at once without sending a request.
        /// </summary>
        private static bool g_isOffline = false;

        private Thread m_thdRent = null;

        private Mutex vxSearch = new Mutex();
        private Mutex vxSnipe = new Mutex();

        private Mutex vxSnipeProxy = new Mutex();

        /// <summary>
        /// Leaves every field at its declared default. LoadInstance also uses it as a fallback when
        /// no stored state can be read.
        /// </summary>
        public LicenseManager()
        {
        }

        public static LicenseManager GetLM()
        {
            return g_LM;
        }

        /// <summary>
        /// Call only once; the thread reads and writes the check fields without taking a mutex.
        /// </summary>
        public void Start()
        {
            ThreadStart start = new ThreadStart(vxRunRent);
            m_thdRent = new Thread(start);
            m_thdRent.Start();
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Aborts the background thread. If Start was never called the field is null, and the
        /// resulting exception is caught and logged at debug level.
        /// </summary>
        public void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    m_thdRent.Abort();
                }
                catch (Exception ex)
                {
                    Logger.LogDebug(
                        StringDecoder.Decode("ᒵᒶᒣᒉ")
                        + ex.Message);
                }
            }
        }

        public override string ToString()
        {
            if (m_sLicDesc == null)
            {
                return "";
            }

            return m_sLicDesc;
        }

        /// <summary>
        /// Sends an activation request carrying the license ID, client ID, eBay credentials and
        /// contact details. The name and email fields are stored before the request, so they stay
        /// changed even when it fails. On success it copies the license ID, description and both
        /// limits from the reply.
        /// </summary>
        public bool Activate(Form parent, 
            string lid,
            string eid,
            string epw,
            string fn, 
            string ln,
            string em)
        {
            this.m_fn = fn;
            this.m_ln = ln;
            this.m_em = em;

            BidRequest RqHello = new BidRequest(
                10, lid, IdGenerator.GetClientId(), eid, epw, fn, ln, em);

            ResponseRec RsHello;
            bool hr = ResponseHandler.SubmitBidRequest(parent, RqHello, out RsHello);
            if (hr == false)
            {
                return false;
            }

            this.m_lid = RsHello.LID;
            this.m_sLicDesc = RsHello.LicDesc;
            this.m_iSearchLimit = RsHello.SearchLimit;
            this.m_iSnipeLimit = RsHello.SnipeLimit;

            // The limit fields are set directly instead of through their properties, so the
            // sniping flag has to be recomputed here.
            vxCalcCanSnipe();

            return true;
        }

        /// <summary>
        /// Loops until the thread is aborted. A check runs when the last check day is more than 6
        /// days away, or while the online flag is set. It also runs once three or more failures
        /// have built up; then a failed check warns the user and exits the program.
        /// </summary>
        private void vxRunRent()
        {
            int iCurrentDayOfYear;
            bool bTryLHStatus;
            bool bLHFailed;

            Logger.LogLevel tl;

            try
            {
                while (true)
                {
                    try
                    {
                        DateTime DTNow = DateTime.Now;
                        iCurrentDayOfYear = DTNow.DayOfYear;

                        // Uses the absolute gap in day of year: last 100 and today 107 gives 7, so
                        // a check is due. Across a year end, last 362 and today 3 gives 359, which
                        // is also due.
                        bTryLHStatus =
                            Math.Abs(iCurrentDayOfYear - m_iLMEvery) > 6
                            ||
                            LicenseManager.g_isOnline;

                        // Taken before this pass's check: attempts going 0→1→2→3 only set the flag
                        // on the next pass that starts at 3 or more.
                        bLHFailed = m_iLMAttempt > 2;

                        if (bTryLHStatus || bLHFailed)
                        {
                            // Recorded before the attempt, so a failed check also postpones the
                            // next day-gap check.
                            m_iLMEvery = iCurrentDayOfYear;

                            bool bLicStatus = ValidateLicense();
                            if (bLicStatus == true)
                            {
                                m_iLMAttempt = 0;
                                bLHFailed = false;
                            }
                            else
                            {
                                m_iLMAttempt++;
                            }
                        }

                        if (bLHFailed == true)
                        {
                            vxNotifyLMDead();
                        }

                        // Waits 30 minutes; Thread.Interrupt wakes it early, and the catch below
                        // lets the loop go on.
                        Thread.Sleep(30 * 60 * 1000);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }

                }
            }
            catch (Exception ex)
            {
                // An abort from Dispose is expected and logged as information; any other exception
                // is logged as an error. Either way the loop and the thread end.
                if (ex is ThreadAbortException)
                {
                    tl = Logger.LogLevel.INFO;
                }
                else
                {
                    tl = Logger.LogLevel.ERROR;
                }
                Logger.Write(tl, StringDecoder.Decode("ᒵᒶᒗᒻᓞᓗᒣᒉ") + ex.Message);
            }

        }

        /// <summary>
        /// Returns false at once while the offline flag is set. Otherwise it sends the stored
        /// license ID, client ID and current eBay credentials and returns whether the session
        /// request succeeded.
        /// </summary>
        internal bool ValidateLicense()
        {
            if (g_isOffline)
            {
                return false;
            }

            ItemKeyRecord RqStatus = new ItemKeyRecord(
                10,
                this.m_lid,
                IdGenerator.GetClientId(),
                eBayUser.GetUserId(),
                eBayUser.GetPassword());

            bool hr = ResponseHandler.SubmitSessionRequest(
                Prospector.ActiveInstance, RqStatus,
                StringDecoder.Decode("ᒘᓊᓟ"),
                StringDecoder.Decode("ᓙᓕᒕᓔᓒᓓᓗᓑ"),
                StringDecoder.Decode("ᓘᓔᓖᓓᓞᓑᓋᓐ"));

            return hr;
        }

        /// <summary>
        /// Builds a warning from several decoded fragments, shows it, and then forces the program
        /// to exit.
        /// </summary>
        private void vxNotifyLMDead()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓑᓊᓜᒉᓎᓡᓌᓎᓎᓍᓎᓍᒉᓝᓑᓎᒉᓕᓎᓗᓐᓝᓑᒉᓘᓏᒉᓝᓒᓖᓎᒉᓝᓑᓊᓝᒉᓒᓝᑳ"));
            sb.Append(StringDecoder.Decode("ᓌᓊᓗᒉᓋᓎᒉᓘᓞᓝᒉᓘᓏᒉᓌᓘᓗᓝᓊᓌᓝᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓎᓛᓟᓎᓛᒗᒉᒹᓕᓎᓊᓜᓎᒉᓗᓘᓝᓒᓏᓢᑳ"));
            sb.Append(StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᒩ"));
            sb.Append(StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"));
            sb.Append(StringDecoder.Decode("ᒗᑳᑳ"));
            sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓙᓛᓘᓐᓛᓊᓖᒉᓠᓒᓕᓕᒉᓗᓘᓠᒉᓎᓡᓒᓝᒕᒉᓊᓗᓍᒉᓊᓗᓢᒉᓌᓑᓊᓗᓐᓎᓜᒉᓠᓒᓕᓕᒉᓋᓎᒉᓜᓊᓟᓎᓍᒗ"));

            Prospector.ShowWarning(sb.ToString());
            Prospector.ForceExit();
        }

        internal bool HasLicenseId()
        {
            return m_lid != null && m_lid.Length > 0;
        }

        /// <summary>
        /// XmlSerializer writes these public properties under one-letter element names; renaming an
        /// element makes fields saved earlier unreadable.
        /// </summary>
        [XmlElement("a")]
        public string FirstName
        {
            get { return this.m_fn; }
            set { this.m_fn = value; }
        }

        internal string GetFirstNameRaw()
        {
            return m_fn;
        }

        internal void SetFirstNameRaw(string s)
        {
            m_fn = s;
        }

        [XmlElement("b")]
        public string LastName
        {
            get { return this.m_ln; }
            set { this.m_ln = value; }
        }

        internal string GetLastNameRaw()
        {
            return m_ln;
        }

        internal void SetLastNameRaw(string s)
        {
            m_ln = s;
        }

        [XmlElement("c")]
        public string Email
        {
            get { return this.m_em; }
            set { this.m_em = value; }
        }

        internal string GetEmailRaw()
        {
            return m_em;
        }

        internal void SetEmailRaw(string s)
        {
            m_em = s;
        }

        [XmlElement("e")]
        public string LicenseId
        {
            get { return this.m_lid; }
            set { this.m_lid = value; }
        }

        internal string GetLicenseIdRaw()
        {
            return m_lid;
        }

        internal void SetLicenseIdRaw(string s)
        {
            m_lid = s;
        }

        [XmlElement("f")]
        public string LicenseDescription
        {
            get { return this.m_sLicDesc; }
            set { this.m_sLicDesc = value; }
        }

        internal string GetLicenseDescriptionRaw()
        {
            return m_sLicDesc;
        }

        internal void SetLicenseDescriptionRaw(string s)
        {
            m_sLicDesc = s;
        }

        /// <summary>
        /// Reads the static instance rather than this object, so it throws if LoadInstance has not
        /// run or set it.
        /// </summary>
        internal bool IsRegistered()
        {
            return LicenseManager.g_LM.GetLicenseIdRaw() != null
                && LicenseManager.g_LM.GetLicenseIdRaw().Length > 0;
        }

        [XmlElement("g")]
        public int SearchLimit
        {
            get { return this.m_iSearchLimit; }
            // The setter recomputes the sniping flag, which is not serialized itself, so it stays
            // consistent after deserialization.
            set
            {
                this.m_iSearchLimit = value;
                vxCalcCanSnipe();
            }
        }

        internal int GetSearchLimitRaw()
        {
            return m_iSearchLimit;
        }

        internal void SetSearchLimitRaw(int Ieth)
        {
            m_iSearchLimit = Ieth;
            vxCalcCanSnipe();
        }

        internal bool HasSearchLimit()
        {
            return m_iSearchLimit >= 0;
        }

        /// <summary>
        /// Checks whether another search is allowed, starting a new
        /// daily count when the day has changed.
        /// </summary>
        /// <returns></returns>
        internal bool CanSearch()
        {
            if (HasSearchLimit())
            {
                DateTime DTNow = DateTime.Now;
                int iDateDayOfYear = DTNow.DayOfYear;
                // A reset needs both a new day of year and a current time later than the last
                // reset, so a clock set back before that moment does not reset the count.
                if (iDateDayOfYear != m_iSearchDay && DTNow > m_DTSearch)
                {
                    try
                    {
                        vxSearch.WaitOne();

                        if (iDateDayOfYear != m_iSearchDay)
                        {
                            m_iSearchDay = iDateDayOfYear;
                            m_iSearchesDone = 0;

                            m_DTSearch = DTNow;
                        }
                    }
                    finally
                    {
                        vxSearch.ReleaseMutex();
                    }
                }

                // The daily allowance is used first; once it runs out, any remaining bonus search
                // still allows the search.
                if (m_iSearchesDone >= 0 && m_iSearchesDone < m_iSearchLimit)
                {
                    return true;
                }
                else if (m_iSearchMoney > 0)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        [XmlElement("h")]
        public int BonusSearches
        {
            get { return this.m_iSearchMoney; }
            set { this.m_iSearchMoney = value; }
        }

        internal int GetBonusSearchesRaw()
        {
            return m_iSearchMoney;
        }

        internal void SetBonusSearchesRaw(int Ieth)
        {
            m_iSearchMoney = Ieth;
        }

        [XmlElement("i")]
        public int SearchCount
        {
            get { return this.m_iSearchesDone; }
            set { this.m_iSearchesDone = value; }
        }

        internal int GetSearchCountRaw()
        {
            return m_iSearchesDone;
        }

        internal void SetSearchCountRaw(int Ieth)
        {
            m_iSearchesDone = Ieth;
        }

        /// <summary>
        /// Under the mutex, increments the daily count while it is below the limit, and otherwise
        /// spends one bonus search. With a negative limit the first branch never matches, so every
        /// call draws on bonus searches.
        /// </summary>
        internal bool TryConsumeSearch()
        {
            try
            {
                vxSearch.WaitOne();
                if (m_iSearchesDone < m_iSearchLimit)
                {
                    m_iSearchesDone++;
                    return true;
                }
                else if (m_iSearchMoney > 0)
                {
                    m_iSearchMoney--;
                    return true;
                }
                return false;
            }
            finally
            {
                vxSearch.ReleaseMutex();
            }
        }

        [XmlElement("j")]
        public int SearchDay
        {
            get { return this.m_iSearchDay; }
            set { this.m_iSearchDay = value; }
        }

        internal int GetSearchDayRaw()
        {
            return m_iSearchDay;
        }

        internal void SetSearchDayRaw(int iethf)
        {
            m_iSearchDay = iethf;
        }

        [XmlElement("k")]
        public long SearchResetTime
        {
            get { return GetSearchResetTicks(); }
            set { SetSearchResetTicks(value); }
        }

        internal long GetSearchResetTicks()
        {
            return m_DTSearch.Ticks;
        }

        /// <summary>
        /// Adding ticks to MinValue builds a DateTime of unspecified kind from the stored ticks; a
        /// value outside the DateTime range throws.
        /// </summary>
        internal void SetSearchResetTicks(long Ilong_0)
        {
            m_DTSearch = DateTime.MinValue;
            m_DTSearch = m_DTSearch.AddTicks(Ilong_0);
        }

        internal System.DateTime GetSearchResetTimeRaw()
        {
            return m_DTSearch;
        }

        internal void SetSearchResetTimeRaw(DateTime Idate)
        {
            m_DTSearch = Idate;
        }

        [XmlElement("l")]
        public int SnipeLimit
        {
            get { return this.m_iSnipeLimit; }
            set
            {
                this.m_iSnipeLimit = value;
                vxCalcCanSnipe();
            }
        }

        internal int GetSnipeLimitRaw()
        {
            return m_iSnipeLimit;
        }

        internal void SetSnipeLimitRaw(int Ieth)
        {
            m_iSnipeLimit = Ieth;
            vxCalcCanSnipe();
        }

        internal bool HasSnipeLimit()
        {
            return m_iSnipeLimit >= 0;
        }

        /// <summary>
        /// Sniping is enabled only when both limits are non-negative: a search limit of -1 turns it
        /// off whatever the snipe limit is.
        /// </summary>
        private void vxCalcCanSnipe()
        {
            m_canSnipe = HasSearchLimit() && HasSnipeLimit();
        }

        internal bool IsSnipingEnabled()
        {
            return m_canSnipe;
        }

        [XmlElement("m")]
        public int LastCheckDay
        {
            get { return this.m_iLMEvery; }
            set { this.m_iLMEvery = value; }
        }

        internal int GetLastCheckDayRaw()
        {
            return m_iLMEvery;
        }

        internal void SetLastCheckDayRaw(int iethf)
        {
            m_iLMEvery = iethf;
        }

        [XmlElement("n")]
        public int FailureCount
        {
            get { return this.m_iLMAttempt; }
            set { this.m_iLMAttempt = value; }
        }

        internal int GetFailureCountRaw()
        {
            return m_iLMAttempt;
        }

        internal void SetFailureCountRaw(int iethf)
        {
            m_iLMAttempt = iethf;
        }

        [XmlElement("p")]
        public int SnipeCount
        {
            get { return this.m_iSnipes; }
            set { this.m_iSnipes = value; }
        }

        internal int GetSnipeCountRaw()
        {
            return m_iSnipes;
        }

        internal void SetSnipeCountRaw(int iethf)
        {
            m_iSnipes = iethf;
        }

        [XmlElement("q")]
        public int SnipeDay
        {
            get { return this.m_iSnipeDay; }
            set { this.m_iSnipeDay = value; }
        }

        internal int GetSnipeDayRaw()
        {
            return m_iSnipeDay;
        }

        internal void SetSnipeDayRaw(int iethf)
        {
            m_iSnipeDay = iethf;
        }

        [XmlElement("r")]
        public long SnipeResetTime
        {
            get { return GetSnipeResetTicks(); }
            set { SetSnipeResetTicks(value); }
        }

        internal long GetSnipeResetTicks()
        {
            return m_DTSnipe.Ticks;
        }

        internal void SetSnipeResetTicks(long Ilong_0)
        {
            m_DTSnipe = DateTime.MinValue;
            m_DTSnipe = m_DTSnipe.AddTicks(Ilong_0);
        }

        internal DateTime GetSnipeResetTimeRaw()
        {
            return m_DTSnipe;
        }

        internal void SetSnipeResetTimeRaw(DateTime Idate)
        {
            m_DTSnipe = Idate;
        }

        /// <summary>
        /// Resets the daily snipe count in the same two-step, mutex-guarded way as CanSearch. It
        /// then compares the count with a fixed cap of 20000, not with m_iSnipeLimit.
        /// </summary>
        internal bool CanSnipe()
        {
            DateTime DTNow = DateTime.Now;
            int iDateDayOfYear = DTNow.DayOfYear;
            if (iDateDayOfYear != m_iSnipeDay && DTNow > m_DTSnipe)
            {
                try
                {
                    vxSnipe.WaitOne();

                    if (iDateDayOfYear != m_iSnipeDay)
                    {
                        m_iSnipeDay = iDateDayOfYear;
                        m_iSnipes = 0;
                        m_DTSnipe = DTNow;
                    }
                }
                finally
                {
                    vxSnipe.ReleaseMutex();
                }
            }
            return m_iSnipes >= 0 && m_iSnipes < 20000;
        }

        /// <summary>
        /// Under the mutex, counts one snipe and returns true while fewer than 20000 are recorded;
        /// at the cap it changes nothing and returns false.
        /// </summary>
        internal bool TryConsumeSnipe()
        {
            try
            {
                vxSnipe.WaitOne();

                if (m_iSnipes < 20000)
                {
                    m_iSnipes++;
                    return true;
                }
                return false;
            }
            finally
            {
                vxSnipe.ReleaseMutex();
            }
        }

        /// <summary>
        /// Adds the amount whatever the result and returns whether the total is still within 20000.
        /// For example, 19990 plus 15 leaves 20005 stored and returns false, so CanSnipe stays
        /// false until the next daily reset.
        /// </summary>
        internal bool ReserveSnipes(int Iint)
        {
            try
            {
                vxSnipe.WaitOne();

                m_iSnipes = m_iSnipes + Iint;

                return m_iSnipes <= 20000;
            }
            finally
            {
                vxSnipe.ReleaseMutex();
            }
        }

        /// <summary>
        /// Encrypts and writes the serializable properties under a decoded file name as local data;
        /// a failure is logged instead of thrown.
        /// </summary>
        internal void SaveState()
        {
            try
            {
                string sTemp = StringDecoder.Decode("ᓕᒗᓌᓏᓐ");
                SerializationHelper.EncryptObjectWithFlag(
                    this, typeof(LicenseManager), DataType.kLocal, ref sTemp, true);
            }
            catch (Exception ex)
            {
                Logger.LogError(
                    StringDecoder.Decode("ᒵᒶᒗᒼᓎᓛᒣᒉ")
                    + ex.Message);
            }
        }

        /// <summary>
        /// Always returns a non-null instance and stores it as the static one. It tries the local
        /// encrypted copy first. If that fails and this is the first run, it tries a copy in the
        /// data directory. If both fail it creates a default instance. It does not start the
        /// background thread.
        /// </summary>
        internal static LicenseManager LoadInstance()
        {
            g_LM = null;

            try
            {
                g_LM = (LicenseManager)SerializationHelper.DecryptObjectWithFlag(
                    typeof(LicenseManager),
                    DataType.kLocal,
                    StringDecoder.Decode("ᓕᒗᓌᓏᓐ"),
                    true);
            }
            catch (Exception ex)
            {
                Logger.LogLevel tl;

                // An abort during loading is logged as information; any other failure is logged as
                // an error.
                if (ex is ThreadAbortException)
                {
                    tl = Logger.LogLevel.INFO;
                }
                else
                {
                    tl = Logger.LogLevel.ERROR;
                }
                Logger.Write(
                    tl,
                    StringDecoder.Decode("ᒵᒶᒗᒭᓎᓜᓎᓛᒣᒉ")
                    + ex.Message);
            }

            if (g_LM == null)
            {
                try
                {
                    ProspectorSettings p = ProspectorSettings.GetInstance();
                    if (p.InitialRun)
                    {
                        g_LM = (LicenseManager)SerializationHelper.DecryptObjectWithFlag(
                            typeof(LicenseManager),
                            DataType.kResource,
                            AppPaths.DataDirectory
                            + StringDecoder.Decode("ᓕᒗᓌᓏᓐ"),
                            true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogWarning(
                        StringDecoder.Decode("ᒵᒶᒗᒭᓎᓜᓎᓛᒿᒜᒣᒉ")
                        + ex.Message);
                }

                if (g_LM == null)
                {
                    g_LM = new LicenseManager();
                }
            }

            return g_LM;
        }

        /// <summary>
        /// Returns the static flag that makes the background loop check the license on every pass.
        /// </summary>
        internal static bool GetSuspendedRaw()
        {
            return g_isOnline;
        }

        internal static void SetSuspendedRaw(bool Ieth)
        {
            g_isOnline = Ieth;
        }

        /// <summary>
        /// Returns the static flag that makes ValidateLicense fail without contacting the server.
        /// </summary>
        internal static bool GetLockedRaw()
        {
            return g_isOffline;
        }

        internal static void SetLockedRaw(bool Ieth)
        {
            g_isOffline = Ieth;
        }

    }
}
