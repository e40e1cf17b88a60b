using System;

namespace ZalvoTra
{
    /// <summary>
    /// options of the List format (fl.cfg): one row per listing, optionally banded
    /// </summary>
    public class ResultFormatterListCfg : ResultFormatterCfg
    {
        private int bandColor = 0xEEF3FA;

        public ResultFormatterListCfg()
        {
        }

        /// <summary>background of every other row when the background is Banded</summary>
        public int BandColor
        {
            get { return bandColor; }
            set { bandColor = value; }
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }

        internal static void SetDefaults(ResultFormatterListCfg cfg)
        {
            ResultFormatterCfg.SetDefaults(cfg);
            cfg.bandColor = 0xEEF3FA;
        }

        internal static ResultFormatterListCfg Load(string name)
        {
            ResultFormatterListCfg cfg = null;
            try
            {
                cfg = (ResultFormatterListCfg)SerializationHelper.DecryptObject(typeof(ResultFormatterListCfg), 0, name);
            }
            catch (Exception ex)
            {
                Logger.LogError("ResultFormatterListCfg load failed: " + ex.Message);
            }
            if (cfg == null)
            {
                cfg = new ResultFormatterListCfg();
                SetDefaults(cfg);
            }
            return cfg;
        }
    }
}
