/*
 * Describes which items a report header or footer shows and how each is aligned, and turns the
 * shown items into measured, positioned entries. Each enabled item has a key in m_ItemAlignList:
 * the Show* and name setters add that key with a default alignment or remove it, and the
 * constructors then override those defaults. The *Align properties read and write that list, so an
 * alignment can only be set after its item is enabled. GetItemsOutInfoList asks one width helper
 * per item, and a helper measures text only when the item is shown and matches the requested
 * alignment, so one call per alignment splits the items into groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 报表表头或表尾里的项目设置类
    /// </summary>
    internal class HeaderFooterSettings
    {
        private bool m_ShowDate = false;//是否显示日期
        private bool m_ShowTime = false;//是否显示时间
        /// <summary>
        /// This is a .NET custom format string passed to DateTime.ToString for both measuring and
        /// output, so changing it also changes the item's width.
        /// </summary>
        private string m_DateFormat = "yyyy-MM-dd";//日期格式化字符串
        private string m_TimeFormat = "HH:mm:ss";//时间格式化字符串
        private bool m_ShowTotalPage = false;//是否显示总页码
        private bool m_ShowCurrentPage = false;//是否显示当前页码
        /// <summary>
        /// An empty name means there is no company item, and the CompanyName setter decides whether
        /// the key exists by comparing against "".
        /// </summary>
        private string m_CompanyName = string.Empty;//公司名称
        private bool m_ShowComputerName = false;//是否显示计算机名
        private string m_ReportMaker = string.Empty;//报表创建人
        /// <summary>
        /// Every width helper measures with this font, so replacing it through Font changes all
        /// item widths on the next layout call.
        /// </summary>
        private Font m_Font = SimpleReportUtil.GetFontByFamily("新宋体", 10);//文本的字体
        /// <summary>
        /// Keys are item names such as "ShowDate" or "CompanyName", and each value is that item's
        /// alignment; a key normally exists only while its item is enabled.
        /// </summary>
        private SortedList<string, ContentAlignment> m_ItemAlignList = new SortedList<string, ContentAlignment>();//各子项的文字对齐方式


        /// <summary>
        /// 构造函数:只显示当前页码
        /// </summary>
        /// <param name="ShowCurrentPage">是否显示当前页码</param>
        public HeaderFooterSettings(bool ShowCurrentPage)
        {
            // With true, the setter adds the key with MiddleCenter and the next line only
            // reassigns it. With false, the setter adds nothing, but the indexer below still
            // creates the key; GetCurrentPageOutWidth also checks the flag, so the item stays
            // hidden.
            this.ShowCurrentPage = ShowCurrentPage;
            this.m_ItemAlignList["ShowCurrentPage"] = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 构造函数:显示当前页码和总页码
        /// </summary>
        /// <param name="ShowCurrentPage">是否显示当前页码</param>
        /// <param name="ShowTotalPage">是否显示总页码</param>
        public HeaderFooterSettings(bool ShowCurrentPage, bool ShowTotalPage)
        {
            // Both setters register their keys first, and the indexer lines then pin both
            // alignments to MiddleCenter, so the two page items fall into the same group.
            this.ShowCurrentPage = ShowCurrentPage;
            this.ShowTotalPage = ShowTotalPage;
            this.m_ItemAlignList["ShowCurrentPage"] = ContentAlignment.MiddleCenter;
            this.m_ItemAlignList["ShowTotalPage"] = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 构造函数:显示公司名称、日期和当前页码
        /// </summary>
        /// <param name="CompanyName">公司名称</param>
        /// <param name="ShowDate">是否显示日期</param>
        /// <param name="ShowCurrentPage">是否显示当前页码</param>
        public HeaderFooterSettings(string CompanyName, bool ShowDate, bool ShowCurrentPage)
        {
            // Each setter adds its key with a default alignment, which the indexer assignments
            // below replace: company left, date centre, page right.
            this.CompanyName = CompanyName;
            this.ShowDate = ShowDate;
            this.ShowCurrentPage = ShowCurrentPage;
            this.m_ItemAlignList["CompanyName"] = ContentAlignment.MiddleLeft;
            this.m_ItemAlignList["ShowDate"] = ContentAlignment.MiddleCenter;
            this.m_ItemAlignList["ShowCurrentPage"] = ContentAlignment.MiddleRight;
        }
        /// <summary>
        /// 显示表尾:制表人、日期和当前页码
        /// </summary>
        /// <param name="ShowDate">是否显示日期</param>
        /// <param name="ReportMaker">报表创建人</param>
        /// <param name="ShowCurrentPage">是否显示当前页码</param>
        public HeaderFooterSettings(bool ShowDate, string ReportMaker, bool ShowCurrentPage)
        {
            // Because of the label prefix, the stored text is never empty, even for an empty or
            // null name, so the setter always registers the key and the maker line is always
            // measured.
            this.ReportMaker = "制表人:" + ReportMaker;
            this.ShowDate = ShowDate;
            this.ShowCurrentPage = ShowCurrentPage;
            // This replaces the BottomRight default that the ReportMaker setter assigned.
            this.m_ItemAlignList["ReportMaker"] = ContentAlignment.MiddleLeft;
            this.m_ItemAlignList["ShowDate"] = ContentAlignment.MiddleCenter;
            this.m_ItemAlignList["ShowCurrentPage"] = ContentAlignment.MiddleRight;
        }


        /// <summary>
        /// 获取需要显示的项信息列表
        /// </summary>
        /// <param name="ItemNameTitle">项目命名前缀</param>
        /// <param name="ItemAlign">项目数据对齐方式</param>
        public List<HeaderFooterItemInfo> GetItemsOutInfoList(string ItemNameTitle, ContentAlignment ItemAlign)
        {
            // Returns only the items whose alignment equals ItemAlign, in a fixed order: date,
            // time, current page, total pages, company, computer, maker. X offsets grow from 0 by
            // each width plus the split width. For example, widths 60, 40 and 50 give offsets 0,
            // 62 and 104. An empty list means no shown item uses that alignment.
            List<HeaderFooterItemInfo> ItemsOutInfoList = new List<HeaderFooterItemInfo>();

            Size ItemOutSize = new Size();

            // This is the running x offset within the requested alignment group; it restarts at 0
            // on every call, so each group is laid out from its own origin.
            int currWidth = 0;
            HeaderFooterItemInfo ItemOutInfo = null;

            //日期
            ItemOutSize = GetDateItemWidth(ItemAlign);
            // Inclusion depends only on the width: a zero-size result means the date is off or
            // belongs to another alignment group.
            if (ItemOutSize.Width > 0)
            {
                // Item names are ItemNameTitle followed by the item key; for example, prefix "P_"
                // gives "P_ShowDate".
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "ShowDate", DateTime.Now.ToString(this.m_DateFormat), currWidth, ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            //时间
            ItemOutSize = GetTimeItemWidth(ItemAlign);
            if (ItemOutSize.Width > 0)
            {
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "ShowTime", DateTime.Now.ToString(this.m_TimeFormat), currWidth, ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            //当前页
            ItemOutSize = GetCurrentPageOutWidth(ItemAlign);
            if (ItemOutSize.Width > 0)
            {
                // The text is a report expression that yields the page number with its label; its
                // reserved width comes from the fixed sample in GetCurrentPageOutWidth, not from
                // this string.
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "ShowCurrentPage", "=\"第\" & Globals!PageNumber & \"页\"", currWidth,  ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            //总页
            ItemOutSize = GetTotalPageOutWidth(ItemAlign);
            if (ItemOutSize.Width > 0)
            {
                // This uses the same scheme as the current page, but built on the total page
                // count.
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "ShowTotalPage", "=\"共\" & Globals!TotalPages & \"页\"",  currWidth,  ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            //公司名称
            ItemOutSize = GetCompanyNameOutWidth(ItemAlign);
            if (ItemOutSize.Width > 0)
            {
                // The name is shown raw, without the 制表人 label that the fourth constructor adds to
                // the maker.
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "CompanyName", m_CompanyName, currWidth, ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            //操作机器名
            ItemOutSize = GetComputerNameOutWidth(ItemAlign); 
            if (ItemOutSize.Width > 0)
            {
                // The local machine name is read again here, after GetComputerNameOutWidth
                // measured it.
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "ShowComputerName", SystemInformation.ComputerName, currWidth, ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            //报表打印人
            ItemOutSize = GetReportMakerOutWidth(ItemAlign);
            if (ItemOutSize.Width > 0)
            {
                ItemOutInfo = new HeaderFooterItemInfo(ItemNameTitle + "ReportMaker", m_ReportMaker, currWidth, ItemOutSize.Width, ItemOutSize.Height);
                ItemsOutInfoList.Add(ItemOutInfo);
                currWidth += ItemOutSize.Width + SimpleReportUtil.CItemSplitWidth;
            }
            return ItemsOutInfoList;
        }

        /// <summary>
        /// 获取日期项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetDateItemWidth(ContentAlignment ItemAlign)
        {
            // The flag and the alignment test are both needed: without the alignment test, an
            // enabled date would be returned for every group the caller asks for.
            if (m_ShowDate && DateAlign == ItemAlign)
            {
                // The text to measure is the current time formatted with m_DateFormat, and
                // TextRenderer returns its size in pixels.
                return TextRenderer.MeasureText(DateTime.Now.ToString(m_DateFormat), m_Font);
            }
            else return new Size();
        }

        /// <summary>
        /// 获取时间项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetTimeItemWidth(ContentAlignment ItemAlign)
        {
            if (m_ShowTime && TimeAlign == ItemAlign)
            {
                // This follows the same rule as the date, but uses the time format string.
                return TextRenderer.MeasureText(DateTime.Now.ToString(m_TimeFormat), m_Font);
            }
            else return new Size();
        }

        /// <summary>
        /// 获取当前页项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetCurrentPageOutWidth(ContentAlignment ItemAlign)
        {
            if (m_ShowCurrentPage && CurrentPageAlign == ItemAlign)
            {
                // A fixed sample is measured instead of the real page text, so the same width is
                // reserved whatever the actual page number is.
                return TextRenderer.MeasureText("第000页", m_Font);
            }
            else return new Size();
        }

        /// <summary>
        /// 获取总页项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetTotalPageOutWidth(ContentAlignment ItemAlign)
        {
            if (m_ShowTotalPage && TotalPageAlign == ItemAlign)
            {
                // This uses the same fixed-sample measurement as the current page.
                return TextRenderer.MeasureText("共000页", m_Font);
            }
            else return new Size();
        }

        /// <summary>
        /// 获取计算机名项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetComputerNameOutWidth(ContentAlignment ItemAlign)
        {
            if (m_ShowComputerName && ComputerNameAlign == ItemAlign)
            {
                return TextRenderer.MeasureText(SystemInformation.ComputerName, m_Font);
            }
            else return new Size();
        }

        /// <summary>
        /// 获取公司名称项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetCompanyNameOutWidth(ContentAlignment ItemAlign)
        {
            // This uses IsNullOrEmpty, while the CompanyName setter tests only against "", so a
            // null name keeps its key but is never measured or laid out.
            if (!string.IsNullOrEmpty(m_CompanyName) && CompanyNameAlign == ItemAlign)
            {
                return TextRenderer.MeasureText(m_CompanyName, m_Font);
            }
            else return new Size();
        }

        /// <summary>
        /// 获取报表创建人项的宽度:若不显示返回0
        /// </summary>
        /// <param name="ItemAlign">项目的对齐方式</param>
        private Size GetReportMakerOutWidth(ContentAlignment ItemAlign)
        {
            // Any non-empty maker text is measured whole, including the 制表人 label when the fourth
            // constructor supplied it.
            if (!string.IsNullOrEmpty(m_ReportMaker) && ReportMakerAlign == ItemAlign)
            {
                return TextRenderer.MeasureText(m_ReportMaker, m_Font);
            }
            else return new Size();
        }
        #region 属性
        /// <summary>
        /// 是否显示日期
        /// </summary>
        public bool ShowDate 
        {
            get { return m_ShowDate; }
            set {
                // Adding only when absent keeps an alignment chosen earlier when the flag is set
                // to true again, and avoids the exception SortedList.Add throws on a duplicate
                // key.
                m_ShowDate = value;
                if (m_ShowDate)
                {
                    if (!this.m_ItemAlignList.ContainsKey("ShowDate"))
                        this.m_ItemAlignList.Add("ShowDate", ContentAlignment.MiddleCenter);
                }
                else
                {
                    // Once the key is removed, DateAlign falls back to MiddleLeft and ignores
                    // writes until the date is enabled again.
                    if (this.m_ItemAlignList.ContainsKey("ShowDate"))
                        this.m_ItemAlignList.Remove("ShowDate");
                }
            }
        }

        /// <summary>
        /// 是否显示时间
        /// </summary>
        public bool ShowTime 
        {
            get { return m_ShowTime; }
            set {
                // This is the same add-or-remove bookkeeping as ShowDate, keyed "ShowTime".
                m_ShowTime = value;
                if (m_ShowTime)
                {
                    if (!this.m_ItemAlignList.ContainsKey("ShowTime"))
                        this.m_ItemAlignList.Add("ShowTime", ContentAlignment.MiddleCenter);
                }
                else
                {
                    if (this.m_ItemAlignList.ContainsKey("ShowTime"))//移除已有的
                        this.m_ItemAlignList.Remove("ShowTime");
                }
            }
        }

        /// <summary>
        /// 日期格式化字符串
        /// </summary>
        public string DateFormat
        {
            get { return m_DateFormat; }
            // No check is made here; the string reaches DateTime.ToString unchanged each time the
            // date is measured or output.
            set { m_DateFormat = value; }
        }

        /// <summary>
        /// 时间格式化字符串
        /// </summary>
        public string TimeFormat 
        {
            get { return m_TimeFormat; }
            set { m_TimeFormat = value; }
        }

        /// <summary>
        /// 是否显示总页数
        /// </summary>
        public bool ShowTotalPage 
        {
            get { return m_ShowTotalPage; }
            set {
                // The same pattern applies: the key "ShowTotalPage" exists only while the flag is
                // true, unless it was written directly through ItemAlignList.
                m_ShowTotalPage = value;
                if (m_ShowTotalPage)
                {
                    if (!this.m_ItemAlignList.ContainsKey("ShowTotalPage"))
                        this.m_ItemAlignList.Add("ShowTotalPage", ContentAlignment.MiddleCenter);
                }
                else
                {
                    if (this.m_ItemAlignList.ContainsKey("ShowTotalPage"))
                        this.m_ItemAlignList.Remove("ShowTotalPage");
                }
            }
        }

        /// <summary>
        /// 是否显示当前页数
        /// </summary>
        public bool ShowCurrentPage 
        {
            get { return m_ShowCurrentPage; }
            set {
                // The constructors rely on this setter to create the key before they overwrite its
                // alignment.
                m_ShowCurrentPage = value;
                if (m_ShowCurrentPage)
                {
                    if (!this.m_ItemAlignList.ContainsKey("ShowCurrentPage"))
                        this.m_ItemAlignList.Add("ShowCurrentPage", ContentAlignment.MiddleCenter);
                }
                else
                {
                    if (this.m_ItemAlignList.ContainsKey("ShowCurrentPage"))
                        this.m_ItemAlignList.Remove("ShowCurrentPage");
                }
            }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName 
        {
            get { return m_CompanyName; }
            set {
                m_CompanyName = value;
                // The test compares against "" only: null or any non-empty name registers the key
                // with MiddleCenter, and only an empty string removes it.
                if (m_CompanyName != "")
                {
                    if (!this.m_ItemAlignList.ContainsKey("CompanyName"))
                        this.m_ItemAlignList.Add("CompanyName", ContentAlignment.MiddleCenter);
                }
                else
                {
                    if (this.m_ItemAlignList.ContainsKey("CompanyName"))
                        this.m_ItemAlignList.Remove("CompanyName");
                }
            } 
        }

        /// <summary>
        /// 是否显示计算机名
        /// </summary>
        public bool ShowComputerName 
        {
            get { return m_ShowComputerName; }
            set {
                m_ShowComputerName = value;
                // This follows the ShowDate pattern; the computer name itself is read from the
                // system when measured, not stored here.
                if (m_ShowComputerName)
                {
                    if (!this.m_ItemAlignList.ContainsKey("ShowComputerName"))
                        this.m_ItemAlignList.Add("ShowComputerName", ContentAlignment.MiddleCenter);
                }
                else
                {
                    if (this.m_ItemAlignList.ContainsKey("ShowComputerName"))
                        this.m_ItemAlignList.Remove("ShowComputerName");
                }
            } 
        }

        /// <summary>
        /// 报表制作人
        /// </summary>
        public string ReportMaker 
        { 
            get { return m_ReportMaker; }
            set {
                m_ReportMaker = value;
                // Unlike the other items, the default alignment here is BottomRight, so a maker
                // set only through this property lands in the BottomRight group.
                if (m_ReportMaker != "")
                {
                    if (!this.m_ItemAlignList.ContainsKey("ReportMaker"))
                        this.m_ItemAlignList.Add("ReportMaker", ContentAlignment.BottomRight);
                }
                else
                {
                    if (this.m_ItemAlignList.ContainsKey("ReportMaker"))
                        this.m_ItemAlignList.Remove("ReportMaker");
                }
            } 
        }

        /// <summary>
        /// 表头或表尾文本的字体
        /// </summary>
        public Font Font
        {
            get { return m_Font; }
            // No copy is made; the stored Font object is used for every later measurement.
            set { m_Font = value; }
        }

        /// <summary>
        /// 获取各子项的文字对齐方式
        /// </summary>
        public SortedList<string, ContentAlignment> ItemAlignList
        {
            // The live list itself is returned, so callers can change or add alignments directly
            // and bypass the Show* bookkeeping.
            get { return m_ItemAlignList; }
        }
        /// <summary>
        /// 日期的对齐方式
        /// </summary>
        public ContentAlignment DateAlign 
        { 
            get
            {
                // A missing key means the item was never enabled or was turned off; MiddleLeft is
                // then only a placeholder, and the width helper's flag test keeps the item out.
                if (this.m_ItemAlignList.ContainsKey("ShowDate"))
                    return this.m_ItemAlignList["ShowDate"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                // Writes are ignored while the key is absent, so enable the date before setting
                // its alignment; in the reverse order the alignment is lost without any error.
                if (this.m_ItemAlignList.ContainsKey("ShowDate"))
                    this.m_ItemAlignList["ShowDate"] = value;
            }
        }

        /// <summary>
        /// 时间的对齐方式
        /// </summary>
        public ContentAlignment TimeAlign 
        {
            get
            {
                // This uses the same lookup and placeholder rule as DateAlign, keyed "ShowTime".
                if (this.m_ItemAlignList.ContainsKey("ShowTime"))
                    return this.m_ItemAlignList["ShowTime"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                // Set ShowTime to true first, or this write is dropped.
                if (this.m_ItemAlignList.ContainsKey("ShowTime"))
                    this.m_ItemAlignList["ShowTime"] = value;
            }
        }

        /// <summary>
        /// 总页数的对齐方式
        /// </summary>
        public ContentAlignment TotalPageAlign 
        {
            get
            {
                // The key exists only while the total page count is shown.
                if (this.m_ItemAlignList.ContainsKey("ShowTotalPage"))
                    return this.m_ItemAlignList["ShowTotalPage"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                if (this.m_ItemAlignList.ContainsKey("ShowTotalPage"))
                    this.m_ItemAlignList["ShowTotalPage"] = value;
            }
        }

        /// <summary>
        /// 当前页码的对齐方式
        /// </summary>
        public ContentAlignment CurrentPageAlign
        {
            get
            {
                if (this.m_ItemAlignList.ContainsKey("ShowCurrentPage"))
                    return this.m_ItemAlignList["ShowCurrentPage"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                // The constructors set this key through the indexer instead, which also works when
                // the key is missing.
                if (this.m_ItemAlignList.ContainsKey("ShowCurrentPage"))
                    this.m_ItemAlignList["ShowCurrentPage"] = value;
            }
        }

        /// <summary>
        /// 公司名称的对齐方式
        /// </summary>
        public ContentAlignment CompanyNameAlign 
        {
            get
            {
                // A null company name still has a key here, so its alignment can be read and set
                // even though it is never laid out.
                if (this.m_ItemAlignList.ContainsKey("CompanyName"))
                    return this.m_ItemAlignList["CompanyName"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                if (this.m_ItemAlignList.ContainsKey("CompanyName"))
                    this.m_ItemAlignList["CompanyName"] = value;
            }
        }

        /// <summary>
        /// 报表创建计算机的对齐方式
        /// </summary>
        public ContentAlignment ComputerNameAlign 
        {
            get
            {
                if (this.m_ItemAlignList.ContainsKey("ShowComputerName"))
                    return this.m_ItemAlignList["ShowComputerName"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                // Enable ShowComputerName first, or this write is dropped.
                if (this.m_ItemAlignList.ContainsKey("ShowComputerName"))
                    this.m_ItemAlignList["ShowComputerName"] = value;
            }
        }

        /// <summary>
        /// 报表创建人的对齐方式
        /// </summary>
        public ContentAlignment ReportMakerAlign 
        {
            get
            {
                // The fourth constructor stores MiddleLeft under this key, replacing the setter's
                // BottomRight.
                if (this.m_ItemAlignList.ContainsKey("ReportMaker"))
                    return this.m_ItemAlignList["ReportMaker"];
                else return ContentAlignment.MiddleLeft;
            }
            set
            {
                // Assigning ReportMaker a non-empty value first is required for this write to take
                // effect.
                if (this.m_ItemAlignList.ContainsKey("ReportMaker"))
                    this.m_ItemAlignList["ReportMaker"] = value;
            }
        }
        #endregion

    }
}
