/*
 * Carries one report row's formatting: height, font, border style, padding and text alignment,
 * plus per-cell border and alignment overrides kept in two string-keyed sorted lists. The
 * constructor sets every row-level value, while the two lists start empty and are filled or
 * replaced through their properties.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace IXVOTEC.MSRP.SimpleReport
{
    internal class ReportRowSettings
    {
        private double m_RowHeight =0;//报表行高度
        private Font  m_RowFont = null;//报表行字体
        private CellBorderStyle m_RowBorderStyle = null;//报表行边框样式
        /// <summary>
        /// Padding(int) applies the same value to all four sides; the constructor then replaces it
        /// with the caller's padding.
        /// </summary>
        private Padding m_RowPadding = new Padding(SimpleReportUtil.CDefaultCellPadding);//报表行内边距
        private ContentAlignment m_RowTextAlign = ContentAlignment.MiddleLeft;//报表行文字对齐
        /// <summary>
        /// Keys are strings chosen by callers; SortedList rejects a duplicate key on Add, but its
        /// indexer overwrites the existing entry.
        /// </summary>
        private SortedList<string, CellBorderStyle> m_CellBorderStyle = new SortedList<string, CellBorderStyle>();        //报表指定单元格边框样式
        private SortedList<string, ContentAlignment> m_CellTextAlign = new SortedList<string, ContentAlignment>();        //报表指定单元格文字对齐
        internal ReportRowSettings( double RowHeight,Font  RowFont, CellBorderStyle RowBorderStyle, ContentAlignment RowTextAlign, Padding RowPadding )
        {
            m_RowHeight=RowHeight;
            m_RowFont = RowFont;
            m_RowBorderStyle = RowBorderStyle;
            m_RowTextAlign = RowTextAlign;
            m_RowPadding=RowPadding;
        }
        #region 属性

        /// <summary>
        /// The height is stored as a double with no range check, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public double RowHeight
        {
            get { return m_RowHeight; }
            set { m_RowHeight = value; }
        }

        public Font RowFont
        {
            get { return m_RowFont; }
            set { m_RowFont = value; }
        }
        public CellBorderStyle RowBorderStyle
        {
            get { return m_RowBorderStyle; }
            set { m_RowBorderStyle = value; }
        }
        public Padding Padding
        {
            get { return m_RowPadding; }
            set { m_RowPadding = value; }
        }
        public ContentAlignment RowTextAlign
        {
            get { return m_RowTextAlign; }
            set { m_RowTextAlign = value; }
        }
        /// <summary>
        /// 报表指定单元格边框样式
        /// </summary>
        public SortedList<string, CellBorderStyle> CellBorderStyle
        {
            get {return m_CellBorderStyle;}
            // The setter swaps the whole list, so a list obtained earlier from the getter no
            // longer belongs to this row.
            set {m_CellBorderStyle=value;}
        }
        /// <summary>
        /// 报表指定单元格文字对齐
        /// </summary>
        public SortedList<string,ContentAlignment>CellTextAlign
        {
            get { return m_CellTextAlign; }
            set { m_CellTextAlign = value; }
        }
        #endregion
    }
}
