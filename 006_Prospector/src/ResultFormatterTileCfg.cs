using System;

namespace ZalvoTra
{
    /// <summary>
    /// options of the Tiled format (ft.cfg): ItemsPerRow listings a row, filled across or down
    /// </summary>
    public class ResultFormatterTileCfg : ResultFormatterCfg
    {
        public enum eLayoutOrder
        {
            AcrossThenDown,
            DownThenAcross
        }

        private int itemsPerRow = 4;
        private eLayoutOrder layoutOrder = eLayoutOrder.AcrossThenDown;

        public ResultFormatterTileCfg()
        {
        }

        public int ItemsPerRow
        {
            get { return itemsPerRow; }
            set { itemsPerRow = Math.Max(1, value); }
        }

        public eLayoutOrder LayoutOrder
        {
            get { return layoutOrder; }
            set { layoutOrder = value; }
        }

        /// <summary>the row of action icons under each tile</summary>
        internal bool ShowHide { get { return GetShowButtonSet(); } }

        public override object Clone()
        {
            return MemberwiseClone();
        }

        internal static void SetDefaults(ResultFormatterTileCfg cfg)
        {
            ResultFormatterCfg.SetDefaults(cfg);
            cfg.itemsPerRow = 4;
            cfg.layoutOrder = eLayoutOrder.AcrossThenDown;
        }

        internal static ResultFormatterTileCfg Load(string name)
        {
            ResultFormatterTileCfg cfg = Read<ResultFormatterTileCfg>(name);
            if (cfg == null)
                SetDefaults(cfg = new ResultFormatterTileCfg());
            return cfg;
        }

        /// <summary>the options saved under name, null if there are none</summary>
        protected static T Read<T>(string name) where T : ResultFormatterTileCfg
        {
            try
            {
                return (T)SerializationHelper.DecryptObject(typeof(T), 0, name);
            }
            catch (Exception ex)
            {
                Logger.LogError(typeof(T).Name + " load failed: " + ex.Message);
                return null;
            }
        }
    }
}
