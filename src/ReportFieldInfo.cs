/*
 * Holds the name, caption and width of one report column, taken from a DataGridView or ListView
 * column; the generator uses the name as the data set field and sums the widths into the report
 * width.
 */
using System.Windows.Forms;

namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表字段信息:字段名、标题和显示宽度
    /// </summary>
    internal class ReportFieldInfo
    {
        private string m_FieldName = string.Empty;//字段名称
        private string m_FieldCaption = string.Empty;//字段标题
        private double m_DisplayWidth = 0;//显示宽度

        /// <summary>
        /// 从DataGridView的列构建:字段名取数据列名
        /// </summary>
        internal ReportFieldInfo(DataGridViewColumn CurColumn)
        {
            m_FieldName = CurColumn.DataPropertyName;
            m_FieldCaption = CurColumn.HeaderText;
            m_DisplayWidth = CurColumn.Width;
        }

        /// <summary>
        /// 从ListView的列构建:字段名取列名,未设置列名时取列标题
        /// </summary>
        internal ReportFieldInfo(ColumnHeader CurColumn)
        {
            // A ListView column with an empty Name falls back to its header text, so two unnamed
            // columns with the same text get the same field name.
            m_FieldName = string.IsNullOrEmpty(CurColumn.Name) ? CurColumn.Text : CurColumn.Name;
            m_FieldCaption = CurColumn.Text;
            m_DisplayWidth = CurColumn.Width;
        }

        internal string FieldName
        {
            get { return m_FieldName; }
        }

        internal string FieldCaption
        {
            get { return m_FieldCaption; }
        }

        internal double DisplayWidth
        {
            get { return m_DisplayWidth; }
        }
    }
}
