/*
 * Tests that the preview form shown for a grid or list view carries a single data source with the
 * rows the source control displays, and an RDL report definition whose fields, title, header and
 * footer textboxes match that source. Helpers reach into the preview's report viewer and its
 * private definition stream, then query the XML under the RDL 2005 namespace. The grid test also
 * compares the definition with a file the preview writes to the temp folder.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace IXVOTEC.MSRP.SimpleReport.Tests
{
    public class PrintPreviewTests
    {
        /// <summary>
        /// Every element queried below sits in this namespace, so names without it would match
        /// nothing.
        /// </summary>
        private static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";

        /// <summary>
        /// Reads a size such as "120pt" from the named child element by stripping "pt" and parsing
        /// the rest, giving 120.
        /// </summary>
        private static double Points(XElement Item, string Name)
        {
            return double.Parse(Item.Element(Rdl + Name).Value.Replace("pt", ""));
        }

        private static ReportDataSource ViewerSource(frmReportViewer Preview)
        {
            // Single() fails the test unless the preview holds exactly one ReportViewer among its
            // direct controls and that viewer has exactly one data source.
            return Preview.Controls.OfType<ReportViewer>().Single().LocalReport.DataSources.Single();
        }

        private static XElement ReadReportDefine(frmReportViewer Preview)
        {
            // The definition is kept in a private field, so reflection is the only way to read it.
            MemoryStream ReportDefine = (MemoryStream)typeof(frmReportViewer).GetField("m_CurReportDefine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Preview);
            // ToArray copies every byte whatever the stream's position, so loading works even
            // after the stream has been read to its end.
            return XElement.Load(new MemoryStream(ReportDefine.ToArray()));
        }

        [Fact]
        public void PreviewOfGridShowsFilteredRowsWithTitleHeaderAndFooter()
        {
            string ReportDump = Path.Combine(Path.GetTempPath(), "TwoFieldReport.rdlc");
            // Deleting the dump first means the comparison below can only pass if this preview
            // writes the file again.
            File.Delete(ReportDump);
            using (Form HostForm = new Form())
            using (frmReportViewer Preview = SimpleReportPrinter.CreatePreviewForm(new ReportSourceAdapter(ReportTableTests.CreateGoodsGrid(HostForm)), "商品清单", "IXVOTEC", "张三"))
            {
                Preview.Show();

                ReportDataSource Source = ViewerSource(Preview);
                Assert.Equal("SimpleRDLTable", Source.Name);
                // Pen is missing because the grid's row filter keeps only prices above 5.
                Assert.Equal(new[] { "Book", "Bag" }, Source.Value.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));

                XElement Report = ReadReportDefine(Preview);
                Assert.Equal(Report.ToString(), XElement.Load(ReportDump).ToString());
                Assert.Equal(Source.Name, (string)Report.Descendants(Rdl + "DataSet").Single().Attribute("Name"));
                // Code is hidden in the grid, so it gets no field.
                Assert.Equal(new[] { "Name", "Price" }, Report.Descendants(Rdl + "Field").Select(f => (string)f.Attribute("Name")));
                XElement[] Textboxes = Report.Descendants(Rdl + "Textbox").ToArray();
                string Text(string Name) => Textboxes.Single(t => (string)t.Attribute("Name") == Name).Element(Rdl + "Value").Value;

                Assert.Equal("商品清单", Text("ReportTitle_Text"));
                Assert.Equal("IXVOTEC", Text("ReportHeader_CompanyName"));
                Assert.Matches(@"^\d{4}-\d{2}-\d{2}$", Text("ReportHeader_ShowDate"));
                Assert.Equal("制表人:张三", Text("ReportFooter_ReportMaker"));
                Assert.Contains("Globals!PageNumber", Text("ReportFooter_ShowCurrentPage"));
                XElement PageNumber = Textboxes.Single(t => (string)t.Attribute("Name") == "ReportFooter_ShowCurrentPage");
                // The page number box ends exactly at the report's width, to six decimal places.
                Assert.Equal(Points(Report, "Width"), Points(PageNumber, "Left") + Points(PageNumber, "Width"), 6);
                Preview.Close();
            }
        }

        [Fact]
        public void PreviewOfListViewHoldsEveryItemAndColumn()
        {
            ListView Goods = new ListView() { View = View.Details };
            Goods.Columns.Add(new ColumnHeader() { Name = "Code", Text = "编号", Width = 60 });
            Goods.Columns.Add(new ColumnHeader() { Name = "Name", Text = "名称", Width = 100 });
            Goods.Columns.Add("Price", 80);
            Goods.Items.Add(new ListViewItem(new[] { "A1", "Pen", "3" }));
            Goods.Items.Add(new ListViewItem(new[] { "B2", "Book" }));

            using (frmReportViewer Preview = SimpleReportPrinter.CreatePreviewForm(new ReportSourceAdapter(Goods), "商品清单", "IXVOTEC", "张三"))
            {
                Preview.Show();

                ReportDataSource Source = ViewerSource(Preview);
                Assert.Equal("SimpleRDLTable", Source.Name);
                // The second item has no third subitem, so its Price cell is empty and the joined
                // row ends in a comma.
                Assert.Equal(new[] { "A1,Pen,3", "B2,Book," }, Source.Value.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));

                XElement Report = ReadReportDefine(Preview);
                Assert.Equal(new[] { "Code", "Name", "Price" }, Report.Descendants(Rdl + "Field").Select(f => (string)f.Attribute("Name")));
                Preview.Close();
            }
        }
    }
}
