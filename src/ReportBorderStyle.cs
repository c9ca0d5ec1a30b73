/*
 * Border style names for report cells and text boxes, None meaning no border.
 */
namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表边框样式:成员名即报表定义中BorderStyle的取值
    /// </summary>
    public enum ReportBorderStyle
    {
        None,
        Dotted,
        Dashed,
        Solid,
        Double,
        Groove,
        Ridge,
        Inset,
        WindowInset,
        Outset
    }
}
