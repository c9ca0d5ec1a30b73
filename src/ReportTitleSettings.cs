/*
 * Holds the settings of a report's title row: its height, font, border, padding and text
 * alignment. The constructor takes the height and font, sets no border, the default cell padding
 * and middle-center alignment, and every value can be changed later through its property.
 */
using System.Windows.Forms;

namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表标题行设置
    /// </summary>
    internal class ReportTitleSettings
    {
        private double m_Height = 0;
        private System.Drawing.Font m_Font = null;

        private CellBorderStyle m_BorderStyle = null;
        private Padding m_Padding = new Padding(SimpleReportUtil.CDefaultCellPadding);
        private System.Drawing.ContentAlignment m_TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


        internal ReportTitleSettings(double TitleHeight, System.Drawing.Font TitleFont)
        {
            m_Height = TitleHeight;
            m_Font = TitleFont;

            // Replaces the null the field starts with, so BorderStyle is never null right after
            // construction.
            m_BorderStyle = new CellBorderStyle(ReportBorderStyle.None);
            m_Padding = new Padding(SimpleReportUtil.CDefaultCellPadding);
            m_TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        internal double Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        internal System.Drawing.Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        internal CellBorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set { m_BorderStyle = value; }
        }

        internal Padding Padding
        {
            get { return m_Padding; }
            set { m_Padding = value; }
        }

        internal System.Drawing.ContentAlignment TextAlign
        {
            get { return m_TextAlign; }
            set { m_TextAlign = value; }
        }
    }
}
