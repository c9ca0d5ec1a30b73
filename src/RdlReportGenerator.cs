/*
 * Builds the whole report definition in memory. It fills the RDL classes with one local data
 * source, one data set with a field per displayed column, a body holding the title text box and
 * the table, and a page header and footer laid out from their item groups, then serializes the
 * tree into a stream. The constructor sums the column widths once, and that report width sizes the
 * title and the Width element and places right and centre header groups. The table itself comes
 * from RdlTableGenerator, and CreateReportDefine is the only public step.
 */
using IXVOTEC.MSRP.SimpleReport.Rdl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IXVOTEC.MSRP.SimpleReport
{
    /// <summary>
    /// 生成完整的报表定义:本地数据源、数据集、标题和表格组成的主体,以及页眉和页脚
    /// </summary>
    internal class RdlReportGenerator
    {
        /// <summary>
        /// The query's DataSourceName refers back to this name, which ties the data set to the data
        /// source.
        /// </summary>
        private const string CDataSourceName = "SimpleRDLDataSource";//本地数据源名称
        private const string CDataSetName = "SimpleRDLTable";//数据集名称,须与frmReportViewer绑定的名称一致

        private List<ReportFieldInfo> m_DisplayFieldInfoList;
        private ReportSettings m_ReportSettings = null;
        private string m_ReportTitle = string.Empty;
        /// <summary>
        /// Already multiplied by CPageConvertScale: columns 100 and 150 wide give 250 times that
        /// scale.
        /// </summary>
        private double m_ReportWidth = 0;//报表宽度:显示字段宽度之和

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="DisplayFieldInfoList">显示的字段信息列表</param>
        /// <param name="CurReportSettings">报表设置</param>
        /// <param name="ReportTitle">报表标题</param>
        public RdlReportGenerator(List<ReportFieldInfo> DisplayFieldInfoList, ReportSettings CurReportSettings, string ReportTitle)
        {
            m_DisplayFieldInfoList = DisplayFieldInfoList;
            m_ReportSettings = CurReportSettings;
            m_ReportTitle = ReportTitle;
            foreach (ReportFieldInfo CurFieldInfo in DisplayFieldInfoList)
            {
                m_ReportWidth += CurFieldInfo.DisplayWidth * SimpleReportUtil.CPageConvertScale;
            }
        }

        /// <summary>
        /// 生成报表定义,返回的流已回到起始位置
        /// </summary>
        public MemoryStream CreateReportDefine()
        {
            // Items must stay index-aligned with ItemsElementName: the Width string and the two
            // PageHeaderFooterType entries can only be named through this array, and the order is
            // the element order.
            ReportType Report = new ReportType()
            {
                ItemsElementName = new ItemsChoiceType37[]
                {
                    ItemsChoiceType37.DataSources,ItemsChoiceType37.DataSets,ItemsChoiceType37.Body,
                    ItemsChoiceType37.Width,ItemsChoiceType37.PageHeader,ItemsChoiceType37.PageFooter
                },
                Items = new object[]
                {
                    CreateDataSources(),CreateDataSets(),CreateBody(),ToUnit(m_ReportWidth),
                    CreatePageHeaderFooter(m_ReportSettings.HeaderSetting, SimpleReportUtil.CReportHeaderPrefix),
                    CreatePageHeaderFooter(m_ReportSettings.FooterSetting, SimpleReportUtil.CReportFooterPrefix)
                }
            };

            MemoryStream ReportDefine = new MemoryStream();
            // Serialize leaves the position at the end of the written XML; without rewinding, a
            // reader would start at the end and find no data.
            new XmlSerializer(typeof(ReportType)).Serialize(ReportDefine, Report);
            ReportDefine.Position = 0;
            return ReportDefine;
        }

        //1.本地数据源
        private DataSourcesType CreateDataSources()
        {
            // A System.Data.DataSet provider with a placeholder connect string marks a local
            // source: rows come from a data source handed to the viewer under CDataSetName, not
            // from a connection.
            ConnectionPropertiesType ConnectionProperties = new ConnectionPropertiesType()
            {
                ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.DataProvider, ItemsChoiceType.ConnectString },
                Items = new object[] { "System.Data.DataSet", "/* Local Connection */" }
            };
            DataSourceType DataSource = new DataSourceType()
            {
                Name = CDataSourceName,
                Items = new object[] { ConnectionProperties }
            };
            return new DataSourcesType() { DataSource = new DataSourceType[] { DataSource } };
        }

        //2.数据集:每个显示字段一个Field
        private DataSetsType CreateDataSets()
        {
            // Each field's name and DataField are both the column's FieldName, so every field
            // reads the table column of that exact name.
            FieldType[] Fields = new FieldType[m_DisplayFieldInfoList.Count];
            for (int i = 0; i < m_DisplayFieldInfoList.Count; i++)
            {
                Fields[i] = new FieldType()
                {
                    Name = m_DisplayFieldInfoList[i].FieldName,
                    Items = new object[] { m_DisplayFieldInfoList[i].FieldName }
                };
            }
            QueryType Query = new QueryType()
            {
                ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.DataSourceName, ItemsChoiceType2.CommandText },
                Items = new object[] { CDataSourceName, "/* Local Query */" }
            };
            DataSetType DataSet = new DataSetType()
            {
                Name = CDataSetName,
                Items = new object[] { new FieldsType() { Field = Fields }, Query }
            };
            return new DataSetsType() { DataSet = new DataSetType[] { DataSet } };
        }

        //3.主体:标题和表格
        private BodyType CreateBody()
        {
            // Room for the title plus one heading, one detail and one total row; for example, a
            // title of 1 and three rows of 0.5 give 2.5.
            double BodyHeight = m_ReportSettings.TitleSetting.Height + m_ReportSettings.FixedRowSettings.RowHeight
                + m_ReportSettings.DetailsRowSettings.RowHeight + m_ReportSettings.TableFooterRowSettings.RowHeight;
            ReportItemsType ReportItems = new ReportItemsType()
            {
                Items = new object[] { CreateTitleTextbox(), new RdlTableGenerator(m_DisplayFieldInfoList, m_ReportSettings).CreateTable() }
            };
            return new BodyType() { Items = new object[] { ReportItems, ToUnit(BodyHeight) } };
        }

        private TextboxType CreateTitleTextbox()
        {
            ReportTitleSettings TitleSetting = m_ReportSettings.TitleSetting;
            return new TextboxType()
            {
                Name = SimpleReportUtil.CReportTitlePrefix + "Text",
                ItemsElementName = new ItemsChoiceType14[]
                {
                    ItemsChoiceType14.Value,ItemsChoiceType14.Style,
                    ItemsChoiceType14.Top,ItemsChoiceType14.Left,ItemsChoiceType14.Height,ItemsChoiceType14.Width
                },
                Items = new object[]
                {
                    m_ReportTitle,CreateTextboxStyle(TitleSetting.Font, TitleSetting.TextAlign, TitleSetting.Padding, TitleSetting.BorderStyle),
                    ToUnit(0),ToUnit(0),ToUnit(TitleSetting.Height * SimpleReportUtil.CPageConvertScale),ToUnit(m_ReportWidth)
                }
            };
        }

        //4.页眉或页脚:各对齐方式的项目成组排放,左组从0开始,右组止于报表宽度,中组居中
        private PageHeaderFooterType CreatePageHeaderFooter(HeaderFooterSettings CurSetting, string ItemNamePrefix)
        {
            // Enum.GetValues visits every ContentAlignment value, so the items can fall into up to
            // nine groups; each group is placed on its own, and all text boxes collect in one
            // list.
            List<object> Textboxes = new List<object>();
            double MaxItemHeight = 0;
            foreach (ContentAlignment CurAlign in Enum.GetValues(typeof(ContentAlignment)))
            {
                List<HeaderFooterItemInfo> ItemsOutInfoList = CurSetting.GetItemsOutInfoList(ItemNamePrefix, CurAlign);
                if (ItemsOutInfoList.Count == 0) continue;

                HeaderFooterItemInfo LastItem = ItemsOutInfoList[ItemsOutInfoList.Count - 1];
                // The group width is the last item's left plus width, so the list is expected in
                // left-to-right order; items at 0 width 80 and at 80 width 60 give 140 times the
                // scale.
                double GroupWidth = (LastItem.ItemLeft + LastItem.ItemWidth) * SimpleReportUtil.CPageConvertScale;
                double GroupLeft = 0;
                string HorizontalAlign = SimpleReportUtil.GetTextHorizontalAlignString(CurAlign);
                // With report width 500 and group width 140, a right group starts at 360 and a
                // centre group at 180, while a left group stays at 0.
                if (HorizontalAlign == "Right") GroupLeft = m_ReportWidth - GroupWidth;
                else if (HorizontalAlign == "Center") GroupLeft = (m_ReportWidth - GroupWidth) / 2;

                foreach (HeaderFooterItemInfo CurItem in ItemsOutInfoList)
                {
                    // Each item becomes an unpadded, borderless text box at the shared top offset,
                    // its left being the group start plus its own scaled offset; RDL needs the
                    // item names to be unique.
                    Textboxes.Add(new TextboxType()
                    {
                        Name = CurItem.ItemName,
                        ItemsElementName = new ItemsChoiceType14[]
                        {
                            ItemsChoiceType14.Value,ItemsChoiceType14.Style,
                            ItemsChoiceType14.Top,ItemsChoiceType14.Left,ItemsChoiceType14.Height,ItemsChoiceType14.Width
                        },
                        Items = new object[]
                        {
                            CurItem.ItemText,CreateTextboxStyle(CurSetting.Font, CurAlign, Padding.Empty, new CellBorderStyle(ReportBorderStyle.None)),
                            ToUnit(SimpleReportUtil.CDefaultHeaderFooterTop),ToUnit(GroupLeft + CurItem.ItemLeft * SimpleReportUtil.CPageConvertScale),
                            ToUnit(CurItem.ItemHeight * SimpleReportUtil.CPageConvertScale),ToUnit(CurItem.ItemWidth * SimpleReportUtil.CPageConvertScale)
                        }
                    });
                    // Groups sit side by side rather than stacked, so only the tallest item sets
                    // the section height.
                    MaxItemHeight = Math.Max(MaxItemHeight, CurItem.ItemHeight * SimpleReportUtil.CPageConvertScale);
                }
            }

            // 报表定义默认不在首页和末页打印页眉页脚,这里都打印;没有项目时不写ReportItems(不能为空)
            List<ItemsChoiceType34> ElementNames = new List<ItemsChoiceType34>() { ItemsChoiceType34.Height, ItemsChoiceType34.PrintOnFirstPage, ItemsChoiceType34.PrintOnLastPage };
            // The height is the top offset plus the tallest item, which is just the top offset
            // when there are no items; the two true values line up with PrintOnFirstPage and
            // PrintOnLastPage by position.
            List<object> Items = new List<object>() { ToUnit(SimpleReportUtil.CDefaultHeaderFooterTop + MaxItemHeight), true, true };
            if (Textboxes.Count > 0)
            {
                ElementNames.Add(ItemsChoiceType34.ReportItems);
                Items.Add(new ReportItemsType() { Items = Textboxes.ToArray() });
            }
            return new PageHeaderFooterType() { ItemsElementName = ElementNames.ToArray(), Items = Items.ToArray() };
        }

        /// <summary>
        /// 文本框样式:对齐、字体、内边距和边框
        /// </summary>
        private StyleType CreateTextboxStyle(Font TextFont, ContentAlignment TextAlign, Padding TextPadding, CellBorderStyle TextBorderStyle)
        {
            // One alignment is split into a horizontal and a vertical string, and font size uses
            // SizeInPoints, so a 10.5 point font gives 10.5pt.
            return new StyleType()
            {
                ItemsElementName = new ItemsChoiceType5[]
                    {
                        ItemsChoiceType5.TextAlign,ItemsChoiceType5.VerticalAlign,ItemsChoiceType5.TextDecoration,
                        ItemsChoiceType5.PaddingLeft,ItemsChoiceType5.PaddingTop,ItemsChoiceType5.PaddingRight,ItemsChoiceType5.PaddingBottom,
                        ItemsChoiceType5.FontFamily,ItemsChoiceType5.FontSize,ItemsChoiceType5.FontStyle,ItemsChoiceType5.FontWeight,
                        ItemsChoiceType5.BorderStyle
                    },
                Items = new object[] {
                        SimpleReportUtil.GetTextHorizontalAlignString(TextAlign),SimpleReportUtil.GetTextVerticalAlignString(TextAlign),SimpleReportUtil.GetTextDecorationByFont(TextFont),
                        ToUnit(TextPadding.Left),ToUnit(TextPadding.Top),ToUnit(TextPadding.Right),ToUnit(TextPadding.Bottom),
                        TextFont.Name,TextFont.SizeInPoints.ToString() + "pt",SimpleReportUtil.GetFontStyleByFont(TextFont),SimpleReportUtil.GetFontWeightByFont(TextFont),
                        RdlTableGenerator.CreateCellBorderStyle(TextBorderStyle)
                }
            };
        }

        /// <summary>
        /// Appends CDefaultUnit to the number as double.ToString formats it, so 2.5 becomes 2.5
        /// followed by that unit.
        /// </summary>
        private static string ToUnit(double Value)
        {
            return Value.ToString() + SimpleReportUtil.CDefaultUnit;
        }
    }
}
