/*
 * Fetches description templates through GetDescriptionTemplates, optionally limited by
 * DateModified, and sorts them into theme and layout collections by each template's Type text. It
 * also gathers the IDs that eBay lists as obsolete themes and layouts. Every run replaces all four
 * result collections, so they reflect only the latest response. The return value counts the
 * templates kept.
 */
namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetDescriptionTemplates API call.  Call ApiSession.CreateCall to create a GetDescriptionTemplates 
    /// and then call GetDescriptionTemplates to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetDescriptionTemplatesCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetDescriptionTemplatesCall
    {
        /// <summary>
        /// Sent only once set; until then the request carries no date filter.
        /// </summary>
        private System.DateTime mDateModified;

        /// <summary>
        /// Null before the first GetDescriptionTemplates call; afterwards never null, though
        /// possibly empty.
        /// </summary>
        private eBay.SDK.Model.IThemeTemplateCollection mThemeTemplates;
        private eBay.SDK.Model.ILayoutTemplateCollection mLayoutTemplates;
        private eBay.SDK.Model.IIntCollection mObsoleteThemeIds;
        private eBay.SDK.Model.IIntCollection mObsoleteLayoutIds;

        public GetDescriptionTemplatesCall()
            : base()
        {

        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GetDescriptionTemplatesCall(IApiSession mgr) : base(mgr)
        {

        }

        #region IGetDescriptionTemplates Members

        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// Return only templates modified since this date
        /// </summary>
        public System.DateTime DateModified
        {
            get
            {
                return mDateModified;
            }
            set
            {
                mDateModified = value;
                mModifiedProperties.AddUnique("DateModified");
            }
        }

        public eBay.SDK.Model.IThemeTemplateCollection ThemeTemplates
        {
            get
            {
                return mThemeTemplates;
            }
        }

        public eBay.SDK.Model.ILayoutTemplateCollection LayoutTemplates
        {
            get
            {
                return mLayoutTemplates;
            }
        }

        public eBay.SDK.Model.IIntCollection ObsoleteThemeIds
        {
            get
            {
                return mObsoleteThemeIds;
            }
        }

        public eBay.SDK.Model.IIntCollection ObsoleteLayoutIds
        {
            get
            {
                return mObsoleteLayoutIds;
            }
        }
    
        /// <summary>
        /// Returns the number of themes plus layouts parsed, so 3 themes and 2 layouts give 5.
        /// </summary>
        public int GetDescriptionTemplates()
        {
            this.Verb = "GetDescriptionTemplates";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            if (mModifiedProperties.Contains("DateModified"))
            {
                XmlUtil.AddChild(request, requestNode, "DateModified", mDateModified);
            }

            System.Xml.XmlDocument response = this.Execute(request);

            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();

            // New collections are created on each call, so templates from an earlier call never
            // remain.
            mThemeTemplates = new eBay.SDK.Model.ThemeTemplateCollection();
            mLayoutTemplates = new eBay.SDK.Model.LayoutTemplateCollection();

            System.Xml.XPath.XPathNodeIterator nodeIter;
            nodeIter = nav.Select("/eBay/DescriptionTemplates/DescriptionTemplate");
            while (nodeIter.MoveNext())
            {
                // The trimmed Type text must match Theme or Layout exactly, case included. A
                // template of any other type is skipped and not counted.
                string Type = XmlUtil.GetStringTrim(nodeIter.Current, "Type");
                if (Type == "Theme")
                {
                    eBay.SDK.Model.IThemeTemplate theme = eBay.SDK.Model.ThemeTemplate.ParseXml(nodeIter.Current);
                    mThemeTemplates.Add(theme);
                }
                else if (Type == "Layout")
                {
                    eBay.SDK.Model.ILayoutTemplate lay = eBay.SDK.Model.LayoutTemplate.ParseXml(nodeIter.Current);
                    mLayoutTemplates.Add(lay);
                }
            }

            // Replaced on every call, like the template collections, so IDs from an earlier
            // response never carry over.
            mObsoleteThemeIds = new eBay.SDK.Model.IntCollection();
            mObsoleteLayoutIds = new eBay.SDK.Model.IntCollection();

            // Obsolete Theme IDs
            nodeIter = nav.Select("/eBay/DescriptionTemplates/ObsoleteThemeIds/ObsoleteThemeId");
            while (nodeIter.MoveNext())
            {
                // Each obsolete ID is trimmed and parsed. Non-numeric text makes int.Parse throw,
                // which ends the method after the theme and layout collections have already been
                // filled.
                int tmp = int.Parse(nodeIter.Current.Value.Trim());
                mObsoleteThemeIds.Add(tmp);
            }

            // Obsolete Layout IDs
            nodeIter = nav.Select("/eBay/DescriptionTemplates/ObsoleteLayoutIds/ObsoleteLayoutId");
            while (nodeIter.MoveNext())
            {
                int tmp = int.Parse(nodeIter.Current.Value.Trim());
                mObsoleteLayoutIds.Add(tmp);
            }


            // Obsolete IDs are not part of the count.
            return (mThemeTemplates.Count + mLayoutTemplates.Count);
        }

        #endregion
    }
}
