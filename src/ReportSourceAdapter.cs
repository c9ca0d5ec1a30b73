/*
 * Turns a WinForms DataGridView or ListView into a report source. Each source is converted into a
 * DataSet of copied rows, a list of all fields, a list of displayed fields and, for a grid,
 * per-field header and cell alignments. The constructor chosen fixes the source type and does all
 * of this work at once. The properties then expose the results to the report builders, and they
 * hand back the live lists rather than copies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace IXVOTEC.MSRP.SimpleReport
{
    internal class ReportSourceAdapter
    {
        /// <summary>
        /// Stays None only if neither constructor has set it.
        /// </summary>
        private EnumReportSourceType m_ReportSourceType = EnumReportSourceType.None;//报表源类型
        private DataGridView m_CurDataGridView = null;//报表源：DataGridView控件
        private ListView m_CurListView = null;//报表源：ListView
        /// <summary>
        /// Remains null when a grid's DataSource is none of the handled kinds (a BindingSource over
        /// a DataSet or a DataTable, a DataTable, or a DataView).
        /// </summary>
        private DataSet m_SourceDataSet = null;//数据源数据集
        private List<ReportFieldInfo> m_AllFieldInfoList = new List<ReportFieldInfo>();//全部字段信息对象列表
        private List<ReportFieldInfo> m_DisplayFieldInfoList = new List<ReportFieldInfo>();//显示的字段信息对象列表
        /// <summary>
        /// Keyed by FieldName. These two lists supply the per-cell alignment overrides used for the
        /// header and detail rows.
        /// </summary>
        private SortedList<string, ContentAlignment> m_FixedRowAlignList = new SortedList<string, ContentAlignment>();//固定行对齐方式列表
        private SortedList<string, ContentAlignment> m_DetailsRowAlignList = new SortedList<string, ContentAlignment>();//明细行对齐方式列表

        internal ReportSourceAdapter(DataGridView CurDataGridView)
        {
            try
            {
                m_ReportSourceType = EnumReportSourceType.DataGridView;
                m_CurDataGridView = CurDataGridView;

                // A BindingSource is unwrapped one level. A DataSet inside it is used directly,
                // without copying, while a DataTable inside it is copied through
                // GetDataSetFromTableSource.
                if (CurDataGridView.DataSource is BindingSource)//绑定源为BindingSource，转换DataSet
                {
                    BindingSource CurBindingSource = CurDataGridView.DataSource as BindingSource;
                    if (CurBindingSource.DataSource is DataSet)
                        m_SourceDataSet = CurBindingSource.DataSource as DataSet;
                    else if (CurBindingSource.DataSource is DataTable)
                    {
                        DataTable SourceDataTable = (DataTable)CurBindingSource.DataSource;
                        m_SourceDataSet = GetDataSetFromTableSource(SourceDataTable);
                    }
                }
                else if (CurDataGridView.DataSource is DataTable)//绑定源为DataTable，转换为DataSet
                {
                    DataTable SourceDataTable = (DataTable)CurDataGridView.DataSource;
                    m_SourceDataSet = GetDataSetFromTableSource(SourceDataTable);
                }
                else if (CurDataGridView.DataSource is DataView)//绑定源为DataView，转换为DataSet
                {
                    DataView CurDataView = (DataView)CurDataGridView.DataSource;
                    // ToTable keeps only the rows that pass the view's filter, in its sort order.
                    // Those rows are then copied into a schema-only clone, so the report sees what
                    // the grid shows.
                    DataTable FilteredTable = CurDataView.ToTable();
                    DataTable NewTable = FilteredTable.Clone();
                    foreach (DataRow CurDataRow in FilteredTable.Rows)
                    {
                        NewTable.Rows.Add(CurDataRow.ItemArray);
                    }
                    m_SourceDataSet = new DataSet();
                    m_SourceDataSet.Tables.Add(NewTable);
                }

                // Every grid column becomes a field, hidden ones included. Only visible columns go
                // into the display list, and they keep the grid's column order.
                foreach (DataGridViewColumn CurColumn in CurDataGridView.Columns)
                {
                    ReportFieldInfo NewFieldInfo = new ReportFieldInfo(CurColumn);
                    m_AllFieldInfoList.Add(NewFieldInfo);
                    if (CurColumn.Visible) m_DisplayFieldInfoList.Add(NewFieldInfo);

                    //获取表头的列对齐方式，并存入列表备用
                    DataGridViewContentAlignment TableHeaderColumnAlignment = CurColumn.HeaderCell.Style.Alignment;
                    // SortedList.Add throws on a duplicate key, so two columns that give the same
                    // FieldName stop the constructor.
                    m_FixedRowAlignList.Add(NewFieldInfo.FieldName, SimpleReportUtil.ConvertToTextAlign(TableHeaderColumnAlignment));

                    //获取表格内容单元格的列对齐方式，并存入列表备用
                    DataGridViewContentAlignment TableCellColumnAlignment = CurColumn.DefaultCellStyle.Alignment;
                    m_DetailsRowAlignList.Add(NewFieldInfo.FieldName, SimpleReportUtil.ConvertToTextAlign(TableCellColumnAlignment));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// The field lists come from the ListView's columns and the data set holds one row per
        /// item; the alignment lists stay empty, so the rows' own RowTextAlign applies.
        /// </summary>
        internal ReportSourceAdapter(ListView CurListView)
        {
            this.m_ReportSourceType = EnumReportSourceType.ListView;
            this.m_CurListView = CurListView;
            this.m_AllFieldInfoList = GetReportFieldInfoList(CurListView);
            this.m_DisplayFieldInfoList = GetDisplayFieldList(CurListView, this.m_AllFieldInfoList);
            this.m_SourceDataSet = GetDataSetFromListView(CurListView, this.m_AllFieldInfoList);
        }

        /// <summary>
        /// 从DataTable构建DataSet类型数据源
        /// </summary>
        /// <param name="SourceTable"></param>
        /// <returns></returns>
        private DataSet GetDataSetFromTableSource(DataTable SourceTable)
        {
            DataSet DealedDataSet = new DataSet();
            DataTable CurDataTable = null;
            // The view's ToTable applies its current RowFilter and Sort. Clone copies only the
            // schema, and each row is re-added from its ItemArray. The result is a new table that
            // holds no link to the source rows.
            if (SourceTable.DefaultView != null)
            {
                DataView CurDataView = SourceTable.DefaultView;
                DataTable FilteredTable = CurDataView.ToTable();
                CurDataTable = FilteredTable.Clone();
                foreach (DataRow CurDataRow in FilteredTable.Rows)
                {
                    CurDataTable.Rows.Add(CurDataRow.ItemArray);
                }
            }
            else
            {
                CurDataTable = SourceTable.Clone();
                foreach (DataRow CurDataRow in SourceTable.Rows)
                {
                    CurDataTable.Rows.Add(CurDataRow.ItemArray);
                }
            }

            DealedDataSet.Tables.Add(CurDataTable);

            return DealedDataSet;
        }

        /// <summary>
        /// 从ListView构建DataSet类型数据源:每个字段一个字符串列,每个项目一行,按列序取其子项文本
        /// </summary>
        private DataSet GetDataSetFromListView(ListView SourceListView, List<ReportFieldInfo> FieldInfoList)
        {
            // Every column is typed as string, because it is filled with display text. A repeated
            // FieldName makes Columns.Add throw.
            DataTable CurDataTable = new DataTable();
            foreach (ReportFieldInfo CurFieldInfo in FieldInfoList)
            {
                CurDataTable.Columns.Add(CurFieldInfo.FieldName, typeof(string));
            }
            foreach (ListViewItem CurItem in SourceListView.Items)
            {
                DataRow CurDataRow = CurDataTable.NewRow();
                // The two bounds stop at the shorter of the sub-item count and the column count.
                // For example, with three columns and an item holding two sub-items, the third
                // cell is left as DBNull.
                for (int i = 0; i < CurItem.SubItems.Count && i < CurDataTable.Columns.Count; i++)
                {
                    CurDataRow[i] = CurItem.SubItems[i].Text;
                }
                CurDataTable.Rows.Add(CurDataRow);
            }

            DataSet DealedDataSet = new DataSet();
            DealedDataSet.Tables.Add(CurDataTable);
            return DealedDataSet;
        }

        #region 对外接口定义
        internal EnumReportSourceType ReportSourceType
        {
            get { return m_ReportSourceType; }
        }

        internal DataSet SourceDataSet
        {
            get { return m_SourceDataSet; }
        }

        internal List<ReportFieldInfo> AllFieldInfoList
        {
            get { return m_AllFieldInfoList; }
        }

        internal List<ReportFieldInfo> DisplayFieldInfoList
        {
            get { return m_DisplayFieldInfoList; }
        }

        internal SortedList<string, ContentAlignment> FixedRowAlignList
        {
            get { return m_FixedRowAlignList; }
        }

        internal SortedList<string, ContentAlignment> DetailsRowAlignList
        {
            get { return m_DetailsRowAlignList; }
        }

        #endregion


        #region 转换ListView数据源为报表对象列表
        /// <summary>
        /// Builds one field per ColumnHeader, in the ListView's column order.
        /// </summary>
        public static List<ReportFieldInfo> GetReportFieldInfoList(ListView CurListView)
        {
            List<ReportFieldInfo> ReportFieldInfoList = new List<ReportFieldInfo>();
            foreach (ColumnHeader CurColumn in CurListView.Columns)
            {
                ReportFieldInfo CurFieldInfo = new ReportFieldInfo(CurColumn);
                ReportFieldInfoList.Add(CurFieldInfo);
            }
            return ReportFieldInfoList;
        }

        public static List<ReportFieldInfo> GetDisplayFieldList(ListView CurListView, List<ReportFieldInfo> AllReportFieldList)
        {
            // Every ListView column is shown. The same list instance is returned, so the display
            // list and the all-fields list are one object, and a change to either affects both.
            return AllReportFieldList;
        }
        #endregion
    }
}
