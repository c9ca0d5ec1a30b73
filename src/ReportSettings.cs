/*
 * Collects the layout settings of one report: a title, three table row styles, and a page header
 * and footer. The constructor fills every part from SimpleReportUtil defaults. Afterwards only the
 * header and footer can be replaced through setters, while the row settings are changed in place
 * through their own members, as SimpleReportPrinter does with cell alignments. RdlReportGenerator
 * reads these settings to size the body and to style the title and the header and footer items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表设置:标题、表格的标题行、明细行、合计行,以及页眉和页脚
    /// </summary>
    internal class ReportSettings
    {
        private ReportTitleSettings m_TitleSetting = null;//标题设置
        private ReportRowSettings m_FixedRowSettings = null;//表格标题行设置
        private ReportRowSettings m_DetailsRowSettings = null;//表格明细行设置
        private ReportRowSettings m_TableFooterRowSettings = null;//表格合计行设置
        private HeaderFooterSettings m_HeaderSetting = null;//页眉设置
        private HeaderFooterSettings m_FooterSetting = null;//页脚设置

        /// <summary>
        /// 构造函数:各部分均取SimpleReportUtil中的默认值,页脚居中显示当前页码
        /// </summary>
        internal ReportSettings()
        {
            m_TitleSetting = new ReportTitleSettings(SimpleReportUtil.CDefaultTitleHeight, SimpleReportUtil.GetFontByFamily(SimpleReportUtil.CDefaultTitleFontName, SimpleReportUtil.CDefaultTitleFontSize));
            // Column headings default to centred text, and detail and total rows to left-aligned
            // text; all three share the default height, font, solid border and cell padding.
            m_FixedRowSettings = CreateDefaultRowSettings(ContentAlignment.MiddleCenter);
            m_DetailsRowSettings = CreateDefaultRowSettings(ContentAlignment.MiddleLeft);
            m_TableFooterRowSettings = CreateDefaultRowSettings(ContentAlignment.MiddleLeft);
            // SimpleReportPrinter.CreatePreviewForm replaces both of these through the setters
            // below.
            m_HeaderSetting = new HeaderFooterSettings(false);
            m_FooterSetting = new HeaderFooterSettings(true);
        }

        private ReportRowSettings CreateDefaultRowSettings(ContentAlignment RowTextAlign)
        {
            return new ReportRowSettings(SimpleReportUtil.CDefaultRowHeight, SimpleReportUtil.GetFontByFamily(SimpleReportUtil.CDefaultRowFontName, SimpleReportUtil.CDefaultRowFontSize),
                new CellBorderStyle(ReportBorderStyle.Solid), RowTextAlign, new Padding(SimpleReportUtil.CDefaultCellPadding));
        }

        internal ReportTitleSettings TitleSetting
        {
            get { return m_TitleSetting; }
        }

        internal ReportRowSettings FixedRowSettings
        {
            get { return m_FixedRowSettings; }
        }

        internal ReportRowSettings DetailsRowSettings
        {
            get { return m_DetailsRowSettings; }
        }

        internal ReportRowSettings TableFooterRowSettings
        {
            get { return m_TableFooterRowSettings; }
        }

        internal HeaderFooterSettings HeaderSetting
        {
            get { return m_HeaderSetting; }
            set { m_HeaderSetting = value; }
        }

        internal HeaderFooterSettings FooterSetting
        {
            get { return m_FooterSetting; }
            set { m_FooterSetting = value; }
        }
    }
}
