namespace ZalvoTra
{
    /// <summary>
    /// options of the Report format (fr.cfg): like the tiles (the options dialog edits both alike), one column per detail
    /// </summary>
    public class ResultFormatterReportCfg : ResultFormatterTileCfg
    {
        public ResultFormatterReportCfg()
        {
            ItemsPerRow = 1;
        }

        internal static void SetDefaults(ResultFormatterReportCfg cfg)
        {
            ResultFormatterTileCfg.SetDefaults(cfg);
            cfg.ItemsPerRow = 1;
        }

        internal static new ResultFormatterReportCfg Load(string name)
        {
            ResultFormatterReportCfg cfg = Read<ResultFormatterReportCfg>(name);
            if (cfg == null)
                SetDefaults(cfg = new ResultFormatterReportCfg());
            return cfg;
        }
    }
}
