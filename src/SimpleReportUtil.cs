/*
 * Shared constants and static helpers for building reports: object-name prefixes for the report
 * areas, header and footer item keys, layout defaults, and converters that turn a System.Drawing
 * Font or an alignment into style strings such as "Bold", "LineThrough" or "Center". Font lookups
 * fall back to 宋体 when the requested family is not installed. DataGridView alignments map
 * one-to-one onto ContentAlignment.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;


namespace IXVOTEC.MSRP.SimpleReport
{
    internal class SimpleReportUtil
    {
        //各区域对象的前缀:标题、表头、表尾、数据表固定行、数据表行
        internal const string CReportTitlePrefix = "ReportTitle_";
        /// <summary>
        /// HeaderFooterSettings.GetItemsOutInfoList puts a prefix argument in front of each item
        /// key, so a prefix keeps same-named items in different areas apart.
        /// </summary>
        internal const string CReportHeaderPrefix = "ReportHeader_";
        internal const string CReportFooterPrefix = "ReportFooter_";
        internal const string CTableFixedRowPrefix = "TableFixed_";
        internal const string CTableFooterPrefix = "TableFooter_";
        

        internal const int CPageConvertScale = 1;//页和报表定义坐标的转换系数1pd=1pt=1/72英吋
        /// <summary>
        /// This gap is added after each laid-out item; for example, items 50 and 30 wide start at x
        /// 0 and x 52.
        /// </summary>
        internal const int CItemSplitWidth = 2;//项目间的分割宽度

        /// <summary>
        /// These strings equal the literal keys HeaderFooterSettings uses in its alignment list and
        /// item names, so the two must stay identical.
        /// </summary>
        internal const string CShowDate = "ShowDate";
        internal const string CShowTime = "ShowTime";
        internal const string CShowTotalPage = "ShowTotalPage";
        internal const string CShowCurrentPage = "ShowCurrentPage";
        internal const string CCompanyName = "CompanyName";
        internal const string CShowComputerName = "ShowComputerName";
        internal const string CReportMaker = "ReportMaker";

        internal const double CDefaultTitleHeight = 30;//默认标题高度
        internal const float CDefaultTitleFontSize = 20;//默认标题字体大小
        internal const string CDefaultTitleFontName = "黑体";//默认的标题字体
        /// <summary>
        /// The value is a double to match ReportRowSettings.RowHeight.
        /// </summary>
        internal const double CDefaultRowHeight = 23;//默认行高
        internal const float CDefaultRowFontSize = 10;//默认行的字体大小
        internal const string CDefaultRowFontName = "新宋体";//默认行的字体
        /// <summary>
        /// The Padding built from this value applies it to all four sides of a cell.
        /// </summary>
        internal const int CDefaultCellPadding = 2;//默认单元格的内边距
        internal const int CDefaultHeaderFooterTop = 8;//默认表头和表尾距离页面缘的距离

        internal const string CDefaultUnit = "pt";//pt代表印刷磅，1pt=1/72英吋



        /// <summary>
        /// 根据字体的样式，获取字体的样式:Normal:常规字体,Italic:斜体
        /// </summary>
        /// <param name="SelectFont"></param>
        /// <returns></returns>
        internal static string GetFontStyleByFont(System.Drawing.Font SelectFont)
        {
            // Only italic is reported here; a bold font still returns "Normal", because weight is
            // handled by GetFontWeightByFont.
            if (SelectFont.Italic) return "Italic";                                     //斜体
            else return "Normal";                                                       //正常
        }


        /// <summary>
        /// 根据字体获取字型(Normal:常规字体,Bold:粗体)
        /// </summary>
        /// <param name="SelectFont">要检查的字体</param>
        /// <returns></returns>
        internal static string GetFontWeightByFont(System.Drawing.Font SelectFont)
        {
            // Only the Bold flag is checked; italic or underline do not affect the result.
            if (SelectFont.Bold) return "Bold";         //粗体
            else return "Normal";                       //正常
        }


        /// <summary>
        /// 根据字体获取字体的装饰:下划线(Underline)、删除线(LineThrough)正常(None)
        /// </summary>
        /// <param name="SelectFont">要检查的字体</param>
        /// <returns></returns>
        internal static string GetTextDecorationByFont(System.Drawing.Font SelectFont)
        {
            // Underline is tested first, so a font with both underline and strikeout yields
            // "Underline" only.
            if (SelectFont.Underline) return "Underline";                               //下划线
            else if (SelectFont.Strikeout) return "LineThrough";                        //删除线
            else return "None";                                                         //正常
        }

        /// <summary>
        /// 获取字体：已设置好样式
        /// </summary>
        /// <param name="FontFamilyName">字体名称</param>
        /// <param name="FontSize">字体大小</param>
        /// <returns>返回其字体，如没指定的字体则返回宋体</returns>
        internal static Font GetFontByFamily(string FontFamilyName, float FontSize)
        {
            // This delegates with FontStyle.Regular, so the result is never bold, italic or
            // underlined.
            return GetFontByFamily(FontFamilyName, FontSize, FontStyle.Regular);
        }
        /// <summary>
        /// 获取字体：已设置好样式
        /// </summary>
        /// <param name="FontFamilyName">字体名称</param>
        /// <param name="FontSize">字体大小</param>
        /// <param name="Style">字体样式</param>
        /// <returns>返回其字体，如没指定的字体则返回宋体</returns>
        internal static Font GetFontByFamily(string FontFamilyName, float FontSize, FontStyle Style)
        {
            FontFamily SelectFontFamily=null;
            // Each installed family's name is compared exactly and case-sensitively, and the first
            // match wins.
            foreach (FontFamily tmpFamily in FontFamily.Families)
            {
                if (tmpFamily.Name == FontFamilyName)
                {
                    SelectFontFamily = tmpFamily;
                    break;
                }
            }
            // 宋体 is searched for in the same way, but only when the requested family is not
            // installed.
            if (SelectFontFamily == null)
            {
                foreach (FontFamily tmpFamily in FontFamily.Families)
                {
                    if (tmpFamily.Name == "宋体")
                    {
                        SelectFontFamily = tmpFamily;
                        break;
                    }
                }
            }
            // A new Font object is created on every call.
            return new Font(SelectFontFamily, FontSize, Style);
        }
        /// <summary>
        /// 将DataGridView的列的单元格的对齐方式 转换成ContentAlignment
        /// </summary>
        /// <param name="dgvColumnAlign">DataGridView的列的单元格的对齐方式</param>
        /// <returns></returns>
        internal static ContentAlignment ConvertToTextAlign(DataGridViewContentAlignment dgvColumnAlign)
        {
            // Nine named values map to the ContentAlignment of the same name; any other value,
            // such as NotSet, falls through to MiddleLeft.
            switch (dgvColumnAlign)
            {
                case DataGridViewContentAlignment.TopLeft:
                    return ContentAlignment.TopLeft;
                case DataGridViewContentAlignment.TopCenter:
                    return ContentAlignment.TopCenter;
                case DataGridViewContentAlignment.TopRight:
                    return ContentAlignment.TopRight;
                case DataGridViewContentAlignment.MiddleLeft:
                    return ContentAlignment.MiddleLeft;
                case DataGridViewContentAlignment.MiddleCenter:
                    return ContentAlignment.MiddleCenter;
                case DataGridViewContentAlignment.MiddleRight:
                    return ContentAlignment.MiddleRight;
                case DataGridViewContentAlignment.BottomLeft:
                    return ContentAlignment.BottomLeft;
                case DataGridViewContentAlignment.BottomCenter:
                    return ContentAlignment.BottomCenter;
                case DataGridViewContentAlignment.BottomRight:
                    return ContentAlignment.BottomRight;
            }
            return ContentAlignment.MiddleLeft;
        }
        
        /// <summary>
        /// 根据对齐方式，获取文本水平的对齐方式
        /// </summary>
        /// <param name="CurAlign">区域对齐方式</param>
        internal static string GetTextHorizontalAlignString(ContentAlignment CurAlign)
        {
            //水平方式:
            //左(Left)、中(Center)、右(Right)、General默认
            switch (CurAlign)
            {
                // The nine alignments are grouped by column into left, centre or right; a value
                // outside the nine, such as two flags combined, gives "General".
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return "Left";          //左
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return "Center";        //中
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return "Right";        //右
                default:
                    return "General";       //默认
            }
        }

        /// <summary>
        /// 根据对齐方式，获取文本垂直的对齐方式
        /// </summary>
        /// <param name="CurAlign">区域对齐方式</param>
        internal static string GetTextVerticalAlignString(ContentAlignment CurAlign)
        {
            //垂直方式:
            //上(Top)、中(Middle)、下(Bottom)、General默认
            switch (CurAlign)
            {
                // The alignments are grouped by row; unlike the horizontal version, the fallback
                // is "Middle", so every input gets a concrete vertical alignment.
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return "Top";         //上
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return "Middle";      //中
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return "Bottom";      //下
                default:
                    return "Middle";      //中
            }
        }
    }
}
