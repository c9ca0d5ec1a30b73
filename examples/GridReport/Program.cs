/*
 * Sample WinForms program: it fills a goods table with four rows, binds it to a grid that fills
 * the form, hides the Code column and right-aligns Price on load, and once the form is on screen
 * opens a modal print preview of that grid with a title, a company name and a report maker.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXVOTEC.MSRP.SimpleReport;

namespace GridReport
{
    /// <summary>
    /// 示例:窗体显示后打印预览其中的表格
    /// </summary>
    internal class frmGoods : Form
    {
        private DataGridView dgvGoods = new DataGridView();

        internal frmGoods()
        {
            DataTable Goods = new DataTable("Goods");
            Goods.Columns.Add("Code");
            Goods.Columns.Add("Name");
            Goods.Columns.Add("Price", typeof(decimal));
            Goods.Rows.Add("A01", "钢笔", 12.5m);
            Goods.Rows.Add("A02", "笔记本", 6m);
            Goods.Rows.Add("B01", "书包", 89m);
            Goods.Rows.Add("B02", "橡皮", 1.5m);
            // The filter acts on the table's default view, which is what the bound grid shows;
            // with Price > 2 the 1.5 row drops out and three rows remain.
            Goods.DefaultView.RowFilter = "Price > 2";//筛掉橡皮

            this.Text = "商品";
            this.dgvGoods.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvGoods);
            this.dgvGoods.DataSource = Goods;
            this.Load += new EventHandler(this.frmGoods_Load);
            this.Shown += new EventHandler(this.frmGoods_Shown);
        }

        private void frmGoods_Load(object sender, EventArgs e)
        {
            // 列在窗体载入时才生成,此后再设置隐藏列和右对齐列
            this.dgvGoods.Columns["Code"].Visible = false;
            this.dgvGoods.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void frmGoods_Shown(object sender, EventArgs e)
        {
            SimpleReportPrinter.PrintPreview(this.dgvGoods, "商品清单", "IXVOTEC", "张三");
        }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmGoods());
        }
    }
}
