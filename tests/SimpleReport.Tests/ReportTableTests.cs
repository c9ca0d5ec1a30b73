/*
 * Builds a filtered goods grid that the preview tests also use, then checks the adapter's rows and
 * visible fields, the table generated from them as serialized RDL, and how header items of one
 * alignment are laid out. Tests here and in the preview tests run one at a time, and the preview
 * test deletes and then reads a fixed temp file.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using IXVOTEC.MSRP.SimpleReport.Rdl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXVOTEC.MSRP.SimpleReport.Tests
{
    public class ReportTableTests
    {
        private static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";

        /// <summary>
        /// 窗体中的表格:绑定的DataTable筛掉一行,Code列隐藏,Price列右对齐
        /// </summary>
        internal static DataGridView CreateGoodsGrid(Form HostForm)
        {
            // Pen (3) fails the filter below, leaving Book (12) and Bag (40).
            DataTable Goods = new DataTable("Goods");
            Goods.Columns.Add("Code");
            Goods.Columns.Add("Name");
            Goods.Columns.Add("Price", typeof(decimal));
            Goods.Rows.Add("A1", "Pen", 3m);
            Goods.Rows.Add("B2", "Book", 12m);
            Goods.Rows.Add("C3", "Bag", 40m);
            Goods.DefaultView.RowFilter = "Price > 5";

            DataGridView Grid = new DataGridView();
            // Adding the grid to a form first gives it a binding context, so setting DataSource
            // generates the columns that are looked up by name below.
            HostForm.Controls.Add(Grid);
            Grid.DataSource = Goods;
            Grid.Columns["Code"].Visible = false;
            Grid.Columns["Price"].HeaderText = "单价";
            Grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            return Grid;
        }

        [Fact]
        public void TableShowsVisibleFieldsOfFilteredGrid()
        {
            using (Form HostForm = new Form())
            {
                DataGridView Grid = CreateGoodsGrid(HostForm);
                ReportSourceAdapter Adapter = new ReportSourceAdapter(Grid);
                Assert.Equal(new[] { "Book", "Bag" }, Adapter.SourceDataSet.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
                Assert.Equal(new[] { "Name", "Price" }, Adapter.DisplayFieldInfoList.Select(f => f.FieldName));

                ReportSettings Settings = new ReportSettings();
                // Feeds the grid's column alignments to the detail row, so Price comes out
                // right-aligned.
                Settings.DetailsRowSettings.CellTextAlign = Adapter.DetailsRowAlignList;
                TableType Table = new RdlTableGenerator(Adapter.DisplayFieldInfoList, Settings).CreateTable();

                StringWriter Writer = new StringWriter();
                // The table is serialized to XML so the assertions can read it as RDL elements.
                new XmlSerializer(typeof(TableType)).Serialize(Writer, Table);
                XElement Root = XElement.Parse(Writer.ToString());
                XElement[] Rows = Root.Descendants(Rdl + "TableRow").ToArray();
                string[] Values(XElement Row) => Row.Descendants(Rdl + "Value").Select(v => v.Value).ToArray();

                Assert.Equal(2, Root.Descendants(Rdl + "TableColumn").Count());
                // Name keeps its column name as header text, while Price shows the header text set
                // on the grid.
                Assert.Equal(new[] { "Name", "单价" }, Values(Rows[0]));
                Assert.Equal(new[] { "=Fields!Name.Value", "=Fields!Price.Value" }, Values(Rows[1]));
                Assert.Equal(new[] { "Left", "Right" }, Rows[1].Descendants(Rdl + "TextAlign").Select(a => a.Value));
                // The footer row counts rows under the first column and leaves the second empty.
                Assert.Equal(new[] { "=\"合计\" & CountRows()", "" }, Values(Rows[2]));
            }
        }

        [Fact]
        public void ItemsOfOneAlignmentStandSplitWidthApartInFixedOrder()
        {
            HeaderFooterSettings Settings = new HeaderFooterSettings(false);
            Settings.ShowTotalPage = true;
            Settings.ShowTime = true;
            Settings.ShowDate = true;
            Settings.CompanyName = "IXVOTEC";
            // The company name is aligned left, so it is left out of the centre-aligned items
            // requested below.
            Settings.CompanyNameAlign = ContentAlignment.MiddleLeft;

            var Items = Settings.GetItemsOutInfoList("Header_", ContentAlignment.MiddleCenter);

            // The items come in this order even though they were set in the reverse order.
            Assert.Equal(new[] { "Header_ShowDate", "Header_ShowTime", "Header_ShowTotalPage" }, Items.Select(i => i.ItemName));
            Assert.Equal(0, Items[0].ItemLeft);
            // Each item starts at the previous item's left plus its width plus the split width,
            // and the first starts at 0.
            Assert.Equal(Items[0].ItemWidth + SimpleReportUtil.CItemSplitWidth, Items[1].ItemLeft);
            Assert.Equal(Items[1].ItemLeft + Items[1].ItemWidth + SimpleReportUtil.CItemSplitWidth, Items[2].ItemLeft);
        }
    }
}
