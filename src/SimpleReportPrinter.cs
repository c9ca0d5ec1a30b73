/*
 * Public entry point for previewing a grid or list view as a report. Each PrintPreview wraps its
 * control in a ReportSourceAdapter and hands it to CreatePreviewForm. That method builds default
 * settings, copies the control's column alignments into the heading and detail rows, and sets a
 * header carrying the company name and a footer carrying the maker. It then generates the report
 * definition stream and passes it, with the adapter's data set, to a viewer form.
 */
using System.IO;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表打印入口:把界面上显示的数据生成报表并打印预览
    /// </summary>
    public class SimpleReportPrinter
    {
        /// <summary>
        /// 打印预览DataGridView中显示的数据
        /// </summary>
        /// <param name="CurDataGridView">报表源</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="CompanyName">公司名称,显示在页眉左侧</param>
        /// <param name="ReportMaker">制表人,显示在页脚左侧</param>
        public static void PrintPreview(DataGridView CurDataGridView, string ReportTitle, string CompanyName, string ReportMaker)
        {
            // The preview is shown modally and disposed when the dialog closes, so the call
            // returns only after the user closes it.
            using (frmReportViewer PreviewForm = CreatePreviewForm(new ReportSourceAdapter(CurDataGridView), ReportTitle, CompanyName, ReportMaker))
            {
                PreviewForm.ShowDialog();
            }
        }

        /// <summary>
        /// 打印预览ListView中的数据
        /// </summary>
        /// <param name="CurListView">报表源</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="CompanyName">公司名称,显示在页眉左侧</param>
        /// <param name="ReportMaker">制表人,显示在页脚左侧</param>
        public static void PrintPreview(ListView CurListView, string ReportTitle, string CompanyName, string ReportMaker)
        {
            using (frmReportViewer PreviewForm = CreatePreviewForm(new ReportSourceAdapter(CurListView), ReportTitle, CompanyName, ReportMaker))
            {
                PreviewForm.ShowDialog();
            }
        }

        /// <summary>
        /// 生成报表定义并创建预览窗体:页眉左侧公司名称、中间日期,页脚左侧制表人、右侧页码
        /// </summary>
        internal static frmReportViewer CreatePreviewForm(ReportSourceAdapter CurAdapter, string ReportTitle, string CompanyName, string ReportMaker)
        {
            ReportSettings CurReportSettings = new ReportSettings();
            // Only heading and detail rows take alignments from the control; the total row keeps
            // its default left alignment.
            CurReportSettings.FixedRowSettings.CellTextAlign = CurAdapter.FixedRowAlignList;
            CurReportSettings.DetailsRowSettings.CellTextAlign = CurAdapter.DetailsRowAlignList;
            CurReportSettings.HeaderSetting = new HeaderFooterSettings(CompanyName, true, false);
            CurReportSettings.FooterSetting = new HeaderFooterSettings(false, ReportMaker, true);

            RdlReportGenerator ReportGenerator = new RdlReportGenerator(CurAdapter.DisplayFieldInfoList, CurReportSettings, ReportTitle);
            MemoryStream ReportDefine = ReportGenerator.CreateReportDefine();
            return new frmReportViewer(ReportDefine, CurAdapter.SourceDataSet, ReportTitle);
        }
    }
}
