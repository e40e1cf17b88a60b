using System;
using System.Xml.Serialization;
using System.Drawing;

namespace ZalvoTra
{
    /// <summary>
    /// configuration objects
    /// </summary>
    [XmlInclude(typeof(ResultFormatterListCfg))]
    [XmlInclude(typeof(ResultFormatterTileCfg))]
    [XmlInclude(typeof(ResultFormatterReportCfg))]
    public abstract partial class ResultFormatterCfg : ICloneable
    {
        #region private data members
        private bool changed = false;
                
        //title
        private string titleFont;
        private float titleSize;
        private eFontStyle titleStyle = eFontStyle.Regular;
        private int titleColor = 0;

        //details
        private string detailsFont;
        private float detailsSize;
        private eFontStyle detailsStyle = eFontStyle.Regular;
        private int detailsColor = 0;

        //show flags
        private bool showItemId = false;
        private bool showPrice;
        private bool showBids;
        private bool showStart;
        private bool showEnd;
        private eTimeFormat timeFormat = eTimeFormat.Fmt24Hr;
        private bool showTimeLeft;
        private bool showNotes;
        private bool showShipping;
        private bool showSeller;
        private bool showBidders;
        private bool buttonWatch = true;
        private bool buttonHide = true;
        private bool iconBids = true;
        private bool iconNotes = true;
        private bool iconPreview = true;
        private bool showThumbnail = true;
        private bool showPayPal;
        private bool showDesc = true;

        //background
        private eBackground background = eBackground.None;
        private string imagePath;
        private int color;

        #endregion

        protected ResultFormatterCfg()
        {
        }


        /// <summary>
        /// any cfg may be cloned
        /// </summary>
        public abstract object Clone();

        internal void ApplySetting(Type type, string name)
        {
            try
            {
                SerializationHelper.EncryptObject(this, type, 0, ref name);
            }
            catch( Exception ex)
            {
                Logger.LogError(StringDecoder.Decode("ᒻᓎᓜᓞᓕᓝᒯᓘᓛᓖᓊᓝᓝᓎᓛᒬᓏᓐᒉᒼᓎᓛᓒᓊᓕᓒᓣᓎᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + ex.Message);
            }
        }

        internal bool GetIsCustomized()
        {
            return changed;
        }

        internal void SetIsCustomized(bool av)
        {
            changed = av;
        }

        #region properties

        public string PrimaryFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        public float PrimaryFontSize
        {
            get { return titleSize; }
            set { titleSize = value; }
        }

        public eFontStyle PrimaryFontStyle
        {
            get { return titleStyle; }
            set { titleStyle = value; }
        }

        public int PrimaryFontColor
        {
            get { return titleColor; }
            set { titleColor = value; }
        }

        //Details font
        public string DetailsFont
        {
            get { return detailsFont; }
            set { detailsFont = value; }
        }

        public float DetailsFontSize
        {
            get { return detailsSize; }
            set { detailsSize = value; }
        }

        public eFontStyle DetailsFontStyle
        {
            get { return detailsStyle; }
            set { detailsStyle = value; }
        }

        public int DetailsFontColor
        {
            get { return detailsColor; }
            set { detailsColor = value; }
        }

        public bool ShowItemId
        {
            get { return showItemId; }
            set { showItemId = value; }
        }

        public bool ShowPrice
        {
            get { return showPrice; }
            set { showPrice = value; }
        }

        public bool ShowBids
        {
            get { return showBids; }
            set { showBids = value; }
        }

        public bool ShowStart
        {
            get { return showStart; }
            set { showStart = value; }
        }

        public bool ShowEnd
        {
            get { return showEnd; }
            set { showEnd = value; }
        }

        public eTimeFormat TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        public bool ShowTimeLeft
        {
            get { return showTimeLeft; }
            set { showTimeLeft = value; }
        }

        public bool ShowNotes
        {
            get { return showNotes; }
            set { showNotes = value; }
        }

        public bool ShowShipping
        {
            get { return showShipping; }
            set { showShipping = value; }
        }

        public bool ShowSeller
        {
            get { return showSeller; }
            set { showSeller = value; }
        }

        public bool ShowBidders
        {
            get { return showBidders; }
            set { showBidders = value; }
        }

        public bool ShowWatchCheckbox
        {
            get { return buttonWatch; }
            set { buttonWatch = value; }
        }

        public bool ShowHideCheckbox
        {
            get { return buttonHide; }
            set { buttonHide = value; }
        }

        public bool ShowBidIcon
        {
            get { return iconBids; }
            set { iconBids = value; }
        }

        public bool ShowNotesIcon
        {
            get { return iconNotes; }
            set { iconNotes = value; }
        }

        public bool ShowPreviewIcon
        {
            get { return iconPreview; }
            set { iconPreview = value; }
        }

        public bool ShowThumbnail
        {
            get { return showThumbnail; }
            set { showThumbnail = value; }
        }

        public bool ShowPayPal
        {
            get { return showPayPal; }
            set { showPayPal = value; }
        }

        public bool ShowDesc
        {
            get { return showDesc; }
            set { showDesc = value; }
        }

        //background
        public eBackground Background
        {
            get { return background; }
            set { background = value; }
        }

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        public int Color
        {
            get { return color; }
            set { color = value; }
        }
        #endregion

        internal int GetNumButtons()
        {
            int n = 0;
            if (buttonWatch)
                n++;
            if (buttonHide)
                n++;

            if (iconBids)
                n++;

            if (iconNotes)
                n++;

            if (iconPreview)
                n++;

            return n;        
        }

        internal bool GetShowButtonSet()
        {
            return buttonWatch || buttonHide || iconBids || iconNotes || iconPreview;
        }


        protected static void SetDefaults(ResultFormatterCfg cfg)
        {
            cfg.changed = false;

            cfg.titleFont = "";
            cfg.titleSize = 0f;
            cfg.titleStyle = eFontStyle.Regular;
            cfg.titleColor = 0;

            //details
            cfg.detailsFont = "";
            cfg.detailsSize = 0.0f;
            cfg.detailsStyle = eFontStyle.Regular;
            cfg.detailsColor = 0;

            //show flags
            cfg.showItemId = true;
            cfg.showPrice = true;
            cfg.showBids = true;
            cfg.showStart = true;
            cfg.showEnd = true;
            cfg.timeFormat = eTimeFormat.Fmt24Hr;
            cfg.showTimeLeft = true;           
            cfg.showNotes = true;
            cfg.showShipping = true;
            cfg.showSeller = true;
            cfg.showBidders = true;
            cfg.buttonWatch = true;
            cfg.buttonHide = true;
            cfg.iconBids = true;
            cfg.iconNotes = true;
            cfg.iconPreview = true;
            cfg.showThumbnail = true;
            cfg.showPayPal = true;
            cfg.showDesc = true;
            //background
            cfg.background = eBackground.None;
            cfg.imagePath = "";
            cfg.color = 0xffffff;
        }

        public enum eFontStyle
        {
            Regular,
            Italic,
            Bold,
            BoldItalic
        }

        public enum eBackground
        {
            Image,
            Color,
            Banded,
            None
        }

        public enum eTimeFormat
        {
            Fmt24Hr,
            Fmt12Hr
        }
    }
}
