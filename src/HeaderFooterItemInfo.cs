/*
 * Immutable record of one page header or footer item: its name, text, left offset within its
 * alignment group, width and height, all fixed at construction and only read afterwards.
 */
namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 表头或表尾中一个输出项的信息:名称、文本、左偏移、宽度和高度
    /// </summary>
    internal class HeaderFooterItemInfo
    {
        private string m_ItemName = string.Empty;//项目名称
        private string m_ItemText = string.Empty;//项目文本
        private int m_ItemLeft = 0;//项目在同对齐方式组中的左偏移
        private int m_ItemWidth = 0;//项目宽度
        private int m_ItemHeight = 0;//项目高度

        /// <summary>
        /// The generator multiplies left, width and height by SimpleReportUtil.CPageConvertScale,
        /// and takes the last item's left plus width as the width of its group.
        /// </summary>
        internal HeaderFooterItemInfo(string ItemName, string ItemText, int ItemLeft, int ItemWidth, int ItemHeight)
        {
            m_ItemName = ItemName;
            m_ItemText = ItemText;
            m_ItemLeft = ItemLeft;
            m_ItemWidth = ItemWidth;
            m_ItemHeight = ItemHeight;
        }

        internal string ItemName
        {
            get { return m_ItemName; }
        }

        internal string ItemText
        {
            get { return m_ItemText; }
        }

        internal int ItemLeft
        {
            get { return m_ItemLeft; }
        }

        internal int ItemWidth
        {
            get { return m_ItemWidth; }
        }

        internal int ItemHeight
        {
            get { return m_ItemHeight; }
        }
    }
}
