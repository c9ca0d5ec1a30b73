// 替身:代替报表查看器 Microsoft.Reporting.WinForms(渲染器,NuGet 上取不到),只含本库调用的成员。
// 它不排版报表:读入报表定义,检查定义中每个数据集都有同名数据源,再把数据按数据集的字段列在只读表格中。
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        private LocalReport m_LocalReport = new LocalReport();

        /// <summary>
        /// Stored but never read by this stub; in the real viewer it decides whether prompts for
        /// user credentials are shown.
        /// </summary>
        public bool ShowCredentialPrompts { get; set; }

        public LocalReport LocalReport
        {
            get { return m_LocalReport; }
        }

        /// <summary>
        /// 换一个新的本地报表,并清除已显示的内容
        /// </summary>
        public void Reset()
        {
            m_LocalReport = new LocalReport();
            Controls.Clear();
        }

        public void RefreshReport()
        {
            Control Content = m_LocalReport.CreateContent();
            Content.Dock = DockStyle.Fill;
            Controls.Clear();
            Controls.Add(Content);
        }
    }

    public class LocalReport
    {
        private XDocument m_ReportDefinition = null;
        private Collection<ReportDataSource> m_DataSources = new Collection<ReportDataSource>();

        public Collection<ReportDataSource> DataSources
        {
            get { return m_DataSources; }
        }

        /// <summary>
        /// 从流的当前位置读入报表定义;定义不是合法的XML时抛出异常
        /// </summary>
        public void LoadReportDefinition(Stream ReportDefinition)
        {
            m_ReportDefinition = XDocument.Load(ReportDefinition);
        }

        /// <summary>
        /// Returns an empty object whatever definition is loaded; the real LocalReport fills paper
        /// size, margins and orientation from the report definition.
        /// </summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            return new ReportPageSettings();
        }

        /// <summary>
        /// 缺数据源时返回提示文字;否则返回第一个数据集的只读表格,每个字段一列
        /// </summary>
        internal Control CreateContent()
        {
            XNamespace Rdl = m_ReportDefinition.Root.Name.Namespace;
            Control Content = null;
            foreach (XElement DataSet in m_ReportDefinition.Root.Descendants(Rdl + "DataSet"))
            {
                string DataSetName = (string)DataSet.Attribute("Name");
                ReportDataSource Source = m_DataSources.FirstOrDefault(s => s.Name == DataSetName);
                if (Source == null)
                    return new Label { Text = "A data source instance has not been supplied for the data source '" + DataSetName + "'." };
                if (Content != null) continue;

                DataGridView Grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false };
                foreach (XElement Field in DataSet.Descendants(Rdl + "Field"))
                {
                    Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = (string)Field.Attribute("Name"), DataPropertyName = (string)Field.Element(Rdl + "DataField") });
                }
                Grid.DataSource = Source.Value;
                Content = Grid;
            }
            return Content ?? new Label();
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public DataTable Value { get; set; }
    }

    public class ReportPageSettings
    {
    }
}
