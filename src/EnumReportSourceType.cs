/*
 * Kinds of control a report can be read from, or none.
 */
namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表源类型
    /// </summary>
    internal enum EnumReportSourceType
    {
        None,
        DataGridView,
        ListView
    }
}
