/*
 * Builds the RDL table element of a report from a list of display fields and a set of row
 * settings. CreateTable is the only public entry point; it assembles the column widths, a header
 * row of captions, a detail row bound to data fields and a footer row. Each part is built by a
 * chain of small factories that descend from rows to cells, report items, a textbox and its style.
 * Every element uses two parallel arrays, ItemsElementName and Items, whose order and length must
 * match. Every row walks the same display list, so all rows have as many cells as the table has
 * columns.
 */
using IXVOTEC.MSRP.SimpleReport.Rdl;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.SimpleReport
{
    internal class RdlTableGenerator
    {
        /// <summary>
        /// Fields to show, in column order. One column and one cell per row are produced for each
        /// entry, so the list's order is the left-to-right order of the table.
        /// </summary>
        private List<ReportFieldInfo> m_DisplayFieldInfoList;
        /// <summary>
        /// Row and title settings read by CreateTable; the one-argument constructor fills it with a
        /// fresh ReportSettings.
        /// </summary>
        private ReportSettings m_ReportSettings = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="DisplayFieldInfoList"></param>
        public RdlTableGenerator(List<ReportFieldInfo> DisplayFieldInfoList)
        {
            m_DisplayFieldInfoList = DisplayFieldInfoList;
            m_ReportSettings = new ReportSettings();
        }

        public RdlTableGenerator(List<ReportFieldInfo> DisplayFieldInfoList,ReportSettings CurReportSettings)
        {
            m_DisplayFieldInfoList = DisplayFieldInfoList;
            m_ReportSettings = CurReportSettings;
        }

        /// <summary>
        /// The ItemsElementName entries name each Items value by position. Top is the title height
        /// truncated to whole points, so 30.7 becomes "30pt" and the table starts just below the
        /// title. The width is fixed at 21cm regardless of the column widths.
        /// </summary>
        public TableType CreateTable()
        {
            //将标题高度赋给表格Top属性
            int TableTopPosition = (int)m_ReportSettings.TitleSetting.Height;

            TableType Table1 = new TableType()
            {
                Name = "Table1",
                ItemsElementName = new ItemsChoiceType21[]{
                    ItemsChoiceType21.TableColumns,ItemsChoiceType21.Header,ItemsChoiceType21.Details,ItemsChoiceType21.Footer,
                    ItemsChoiceType21.Top,ItemsChoiceType21.Width
                },
                Items = new object[]{
                    CreateTableColumns(),CreateHeader(m_ReportSettings.FixedRowSettings),CreateDetails(m_ReportSettings.DetailsRowSettings),
                    CreateTableFooter(m_ReportSettings.TableFooterRowSettings),TableTopPosition.ToString() + "pt","21cm"
                }
            };

            return Table1;
        }

        //1.构建列标题相对应的Header对象
        private HeaderType CreateHeader(ReportRowSettings FixedRowSettings)
        {
            // RepeatOnNewPage set to true repeats the caption row at the top of every rendered
            // page.
            HeaderType Header = new HeaderType()
            {
                ItemsElementName = new ItemsChoiceType20[] { ItemsChoiceType20.TableRows, ItemsChoiceType20.RepeatOnNewPage },
                Items = new object[] { CreateFixedRows(FixedRowSettings), true }
            };

            return Header;
        }

        private TableRowsType CreateFixedRows(ReportRowSettings FixedRowSettings)
        {
            TableRowsType TableRows = new TableRowsType()
            {
                TableRow = new TableRowType[] { 
                    CreateFixedRow(FixedRowSettings)
                }
            };

            return TableRows;
        }

        private TableRowType CreateFixedRow(ReportRowSettings FixedRowSettings)
        {
            // The row's Items hold the cell collection followed by the row height in points.
            TableRowType TableRow = new TableRowType()
            {
                Items = new object[] { 
                    CreateFixedRowCells(FixedRowSettings),
                    FixedRowSettings.RowHeight.ToString() + "pt"
                }
            };

            return TableRow;
        }

        private TableCellsType CreateFixedRowCells(ReportRowSettings FixedRowSettings)
        {
            // The array is sized to the display list. With an empty list the row gets zero cells,
            // matching the zero columns from CreateTableColumns.
            TableCellsType TableCells = new TableCellsType()
            {
                TableCell = new TableCellType[m_DisplayFieldInfoList.Count],
            };
            for (int i = 0; i < m_DisplayFieldInfoList.Count; i++)
            {
                ReportFieldInfo CurFieldInfo = m_DisplayFieldInfoList[i];
                TableCells.TableCell[i] = CreateFixedRowCell(FixedRowSettings,CurFieldInfo.FieldName, CurFieldInfo.FieldCaption);
            }

            return TableCells;
        }

        private TableCellType CreateFixedRowCell(ReportRowSettings FixedRowSettings,string fieldName, string fieldCaption)
        {
            TableCellType TableCell = new TableCellType()
            {
                Items = new object[] {
                    CreateFixedRowCellReportItems(FixedRowSettings,fieldName, fieldCaption)
                }
            };

            return TableCell;
        }

        private ReportItemsType CreateFixedRowCellReportItems(ReportRowSettings FixedRowSettings, string fieldName, string fieldCaption)
        {
            ReportItemsType ReportItems = new ReportItemsType()
            {
                Items = new object[]{
                    CreateFixedRowCellTextbox(FixedRowSettings,fieldName, fieldCaption)
                }
            };
            return ReportItems;
        }

        private TextboxType CreateFixedRowCellTextbox(ReportRowSettings FixedRowSettings, string fieldName, string fieldCaption)
        {
            // The name is the field name with a fixed prefix. RDL needs report item names to be
            // unique, and the detail textbox for the same field uses the bare field name. The
            // value is the caption as literal text, not an expression.
            TextboxType TextBox = new TextboxType()
            {
                Name = SimpleReportUtil.CTableFixedRowPrefix + fieldName,
                ItemsElementName = new ItemsChoiceType14[]
                {
                    ItemsChoiceType14.Value,ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow
                },
                Items = new object[] { 
                    fieldCaption,
                    CreateFixedRowCellTextboxStyle(FixedRowSettings,fieldName),
                    true
                }
            };
            return TextBox;
        }

        private StyleType CreateFixedRowCellTextboxStyle(ReportRowSettings FixedRowSettings,string fieldName)
        {
            string CurFontWeight = SimpleReportUtil.GetFontWeightByFont(FixedRowSettings.RowFont);
            string CurTextDecoration = SimpleReportUtil.GetTextDecorationByFont(FixedRowSettings.RowFont);
            string CurFontStyle = SimpleReportUtil.GetFontStyleByFont(FixedRowSettings.RowFont);
            // A per-field entry in CellTextAlign overrides the row-wide alignment. For example, if
            // only "Amount" maps to MiddleRight, that header cell is right-aligned and every other
            // cell uses RowTextAlign.
            ContentAlignment CurTextAlign;
            if (FixedRowSettings.CellTextAlign.ContainsKey(fieldName))
                CurTextAlign = FixedRowSettings.CellTextAlign[fieldName];
            else
                CurTextAlign = FixedRowSettings.RowTextAlign;
            // One ContentAlignment value is split into the two RDL properties, a horizontal
            // TextAlign and a VerticalAlign.
            string CurHorizonAlign = SimpleReportUtil.GetTextHorizontalAlignString(CurTextAlign);
            string CurVerticalAlign = SimpleReportUtil.GetTextVerticalAlignString(CurTextAlign);

            // Padding values are written in points. The font size uses SizeInPoints so that fonts
            // created in other units still produce a point size. The position of each value in
            // Items must match its name in ItemsElementName.
            StyleType Style = new StyleType()
            {
                ItemsElementName = new ItemsChoiceType5[]
                    {
                        ItemsChoiceType5.TextAlign,ItemsChoiceType5.VerticalAlign,ItemsChoiceType5.TextDecoration,
                        ItemsChoiceType5.PaddingLeft,ItemsChoiceType5.PaddingTop,ItemsChoiceType5.PaddingRight,ItemsChoiceType5.PaddingBottom,
                        ItemsChoiceType5.FontFamily,ItemsChoiceType5.FontSize,ItemsChoiceType5.FontStyle,ItemsChoiceType5.FontWeight,
                        ItemsChoiceType5.BorderStyle
                    },
                Items = new object[] {
                        CurHorizonAlign,CurVerticalAlign,CurTextDecoration,
                        FixedRowSettings.Padding.Left.ToString()+"pt" ,FixedRowSettings.Padding.Top.ToString()+"pt" ,FixedRowSettings.Padding.Right.ToString()+"pt" ,FixedRowSettings.Padding.Bottom.ToString()+"pt" ,
                        FixedRowSettings.RowFont.Name,FixedRowSettings.RowFont.SizeInPoints.ToString() + "pt",CurFontStyle, CurFontWeight,
                        CreateCellBorderStyle(FixedRowSettings.RowBorderStyle)
                }
            };

            return Style;
        }

        //2.构建明细数据行对象
        private DetailsType CreateDetails(ReportRowSettings DetailsRowsSettings)
        {
            DetailsType Details = new DetailsType()
            {
                Items = new object[] { CreateDetailsRows(DetailsRowsSettings) }
            };

            return Details;
        }

        private TableRowsType CreateDetailsRows(ReportRowSettings DetailsRowSettings)
        {
            TableRowsType TableRows = new TableRowsType()
            {
                TableRow = new TableRowType[] { CreateDetailsRow(DetailsRowSettings) }
            };

            return TableRows;
        }

        /// <summary>
        /// The detail row holds one row template. The renderer repeats it for each data row, so its
        /// height applies to every record.
        /// </summary>
        private TableRowType CreateDetailsRow(ReportRowSettings DetailsRowSettings)
        {
            TableRowType TableRow = new TableRowType()
            {
                Items = new object[] { CreateDetailsRowCells(DetailsRowSettings), DetailsRowSettings.RowHeight.ToString() + "pt" }//Item[0],Item[1]
            };


            return TableRow;
        }

        private TableCellsType CreateDetailsRowCells(ReportRowSettings DetailsRowSettings)
        {
            TableCellsType TableCells = new TableCellsType()
            {
                TableCell = new TableCellType[m_DisplayFieldInfoList.Count],
            };
            for (int i = 0; i < m_DisplayFieldInfoList.Count; i++)
            {
                // Only the field name is passed. The caption is not needed here because the detail
                // cell shows the bound value.
                TableCells.TableCell[i] = CreateDetailsRowCell(DetailsRowSettings, m_DisplayFieldInfoList[i].FieldName);
            }

            return TableCells;
        }

        private TableCellType CreateDetailsRowCell(ReportRowSettings DetailsRowSettings,string fieldName)
        {
            TableCellType TableCell = new TableCellType()
            {
                Items = new object[] { CreateDetailsRowCellReportItems(DetailsRowSettings, fieldName) }
            };

            return TableCell;
        }

        private ReportItemsType CreateDetailsRowCellReportItems(ReportRowSettings DetailsRowSettings, string fieldName)
        {
            ReportItemsType ReportItems = new ReportItemsType()
            {
                Items = new object[]{
                    CreateDetailsRowCellTextbox(DetailsRowSettings, fieldName)
                }
            };
            return ReportItems;
        }

        private TextboxType CreateDetailsRowCellTextbox(ReportRowSettings DetailsRowSettings, string fieldName)
        {
            // The textbox is named by the bare field name. Its value is the expression
            // "=Fields!<name>.Value", so the field name must match a field of the report's
            // dataset. A name with spaces or other characters not allowed in that expression
            // syntax would make the expression invalid.
            TextboxType TextBox = new TextboxType()
            {
                Name = fieldName,
                ItemsElementName = new ItemsChoiceType14[] 
                    {
                        ItemsChoiceType14.Value,ItemsChoiceType14.Style,ItemsChoiceType14.CanGrow
                    },
                Items = new object[]{
                        "=Fields!" + fieldName+".Value",
                        CreateDetailsRowCellTextboxStyle(DetailsRowSettings, fieldName),
                        true
                    },
            };
            return TextBox;
        }

        private StyleType CreateDetailsRowCellTextboxStyle(ReportRowSettings DetailsRowSettings, string fieldName)
        {
            string CurFontWeight = SimpleReportUtil.GetFontWeightByFont(DetailsRowSettings.RowFont);
            string CurTextDecoration = SimpleReportUtil.GetTextDecorationByFont(DetailsRowSettings.RowFont);
            string CurFontStyle = SimpleReportUtil.GetFontStyleByFont(DetailsRowSettings.RowFont);
            ContentAlignment CurTextAlign;
            // The per-field alignment override works as in the header style, but it reads the
            // detail row's own CellTextAlign dictionary.
            if (DetailsRowSettings.CellTextAlign.ContainsKey(fieldName))
                CurTextAlign = DetailsRowSettings.CellTextAlign[fieldName];
            else
                CurTextAlign = DetailsRowSettings.RowTextAlign;
            string CurHorizonAlign = SimpleReportUtil.GetTextHorizontalAlignString(CurTextAlign);
            string CurVerticalAlign = SimpleReportUtil.GetTextVerticalAlignString(CurTextAlign);

            StyleType Style = new StyleType()
            {
                ItemsElementName = new ItemsChoiceType5[]
                    {
                        ItemsChoiceType5.TextAlign,ItemsChoiceType5.VerticalAlign,ItemsChoiceType5.TextDecoration,
                        ItemsChoiceType5.PaddingLeft,ItemsChoiceType5.PaddingTop,ItemsChoiceType5.PaddingRight,ItemsChoiceType5.PaddingBottom,
                        ItemsChoiceType5.FontFamily,ItemsChoiceType5.FontSize,ItemsChoiceType5.FontStyle,ItemsChoiceType5.FontWeight,
                        ItemsChoiceType5.BorderStyle
                    },
                Items = new object[] {
                        CurHorizonAlign,CurVerticalAlign,CurTextDecoration,
                        DetailsRowSettings.Padding.Left.ToString()+"pt" ,DetailsRowSettings.Padding.Top.ToString()+"pt" ,DetailsRowSettings.Padding.Right.ToString()+"pt" ,DetailsRowSettings.Padding.Bottom.ToString()+"pt" ,
                        DetailsRowSettings.RowFont.Name,DetailsRowSettings.RowFont.SizeInPoints.ToString() + "pt",CurFontStyle,CurFontWeight,
                        CreateCellBorderStyle(DetailsRowSettings.RowBorderStyle)
                }
            };

            return Style;
        }

        /// <summary>
        /// Converts each of the four sides of a CellBorderStyle to its string form, in the order
        /// Left, Top, Right, Bottom. The method is internal and static, so other builders can share
        /// it without an instance.
        /// </summary>
        internal static BorderColorStyleWidthType CreateCellBorderStyle(CellBorderStyle cellBorderStyle)
        {
            BorderColorStyleWidthType borderStyle = new BorderColorStyleWidthType()
            {
                ItemsElementName = new ItemsChoiceType3[]
                    {
                        ItemsChoiceType3.Left,ItemsChoiceType3.Top,ItemsChoiceType3.Right,ItemsChoiceType3.Bottom
                    },
                Items = new object[] { cellBorderStyle.Left.ToString(), cellBorderStyle.Top.ToString(), cellBorderStyle.Right.ToString(), cellBorderStyle.Bottom.ToString() }
            };
            return borderStyle;
        }

        private TableColumnsType CreateTableColumns()
        {
            // There is one column per display field. This count must equal the cell count of every
            // row, and each row builder uses the same list to achieve that.
            TableColumnsType TableColumns = new TableColumnsType()
            {
                TableColumn = new TableColumnType[m_DisplayFieldInfoList.Count],
            };
            for (int i = 0; i < m_DisplayFieldInfoList.Count; i++)
            {
                TableColumns.TableColumn[i] = CreateTableColumn(m_DisplayFieldInfoList[i].DisplayWidth);
            }

            return TableColumns;
        }

        /// <summary>
        /// DisplayWidth is written as-is in points. For example, 72.5 becomes "72.5pt".
        /// </summary>
        private TableColumnType CreateTableColumn(double FieldWidthPoint)
        {
            TableColumnType TableColumn = new TableColumnType()
            {
                Items = new object[] { FieldWidthPoint.ToString() + "pt" }
            };

            return TableColumn;
        }

        //3.创建页脚对象
        private FooterType CreateTableFooter(ReportRowSettings TableFooterSettings)
        {
            FooterType Footer = new FooterType()
            {
                Items = new object[] { CreateTableFooterRows(TableFooterSettings) }
            };
            return Footer;
        }

        private TableRowsType CreateTableFooterRows(ReportRowSettings TableFooterSettings)
        {
            TableRowsType TableRows = new TableRowsType()
            {
                TableRow = new TableRowType[] { 
                    CreateTableFooterRow(TableFooterSettings)
                }
            };

            return TableRows;
        }

        private TableRowType CreateTableFooterRow(ReportRowSettings TableFooterSettings)
        {
            // Like the other rows, this one stores the height in points and the cell collection,
            // but here the height is listed first.
            TableRowType TableRow = new TableRowType()
            {
                Items = new object[]{
                    TableFooterSettings.RowHeight.ToString() + "pt",
                    CreateTableFooterRowCells(TableFooterSettings)
                }
            };

            return TableRow;
        }

        private TableCellsType CreateTableFooterRowCells(ReportRowSettings TableFooterSettings)
        {
            TableCellsType TableCells = new TableCellsType()
            {
                TableCell = new TableCellType[m_DisplayFieldInfoList.Count],
            };
            // Each footer cell is built from the field name, and the builder compares that name
            // with the first display field to decide which cell carries the count.
            for (int i = 0; i < m_DisplayFieldInfoList.Count; i++)
            {
                TableCells.TableCell[i] = CreateTableFooterRowCell(TableFooterSettings, m_DisplayFieldInfoList[i].FieldName);
            }

            return TableCells;
        }

        private TableCellType CreateTableFooterRowCell(ReportRowSettings TableFooterSettings, string fieldName)
        {
            TableCellType TableCell = new TableCellType()
            {
                Items = new object[] { CreateTableFooterRowCellReportItems(TableFooterSettings,fieldName) }
            };

            return TableCell;
        }

        private ReportItemsType CreateTableFooterRowCellReportItems(ReportRowSettings TableFooterSettings, string fieldName)
        {
            ReportItemsType ReportItems = new ReportItemsType()
            {
                Items = new object[]{
                    CreateTableFooterRowCellTextbox(TableFooterSettings,fieldName)
                }
            };
            return ReportItems;
        }

        private TextboxType CreateTableFooterRowCellTextbox(ReportRowSettings TableFooterSettings, string fieldName)
        {
            // The footer prefix keeps these names apart from the header and detail textboxes of
            // the same field.
            TextboxType TextBox = new TextboxType()
            {
                Name = SimpleReportUtil.CTableFooterPrefix + fieldName,
            };
            // Only the cell whose field name equals the first display field's name gets the count.
            // Because the test compares names, a later field with the same name would also get it.
            // The loop in CreateTableFooterRowCells never reaches here with an empty list, so
            // index 0 exists when this runs.
            if (fieldName == m_DisplayFieldInfoList[0].FieldName)
            {
                // The expression joins a fixed caption with CountRows(), so a table of 42 records
                // shows the caption followed by 42. The extra Height entry sets 1cm and needs its
                // matching Height name in ItemsElementName below.
                TextBox.Items = new object[] { 
                    "=\"合计\" & CountRows()",CreateFooterRowCellTextboxStyle(TableFooterSettings),true,"1cm" 
                };
                TextBox.ItemsElementName = new ItemsChoiceType14[]
                {
                    ItemsChoiceType14.Value,ItemsChoiceType14.Style,ItemsChoiceType14.CanGrow,ItemsChoiceType14.Height
                };
            }
            else
            {
                // Other footer cells get an empty value but still take the footer style, so their
                // borders and padding line up with the first cell.
                TextBox.Items = new object[] {
                    "",CreateFooterRowCellTextboxStyle(TableFooterSettings),true
                };
                TextBox.ItemsElementName = new ItemsChoiceType14[]
                {
                    ItemsChoiceType14.Value,ItemsChoiceType14.Style,ItemsChoiceType14.CanGrow
                };
            }
            return TextBox;
        }

        private StyleType CreateFooterRowCellTextboxStyle(ReportRowSettings RowSettings)
        {
            // Footer cells ignore CellTextAlign and always use the row-wide alignment.
            string CurHorizonAlign = SimpleReportUtil.GetTextHorizontalAlignString(RowSettings.RowTextAlign);
            string CurVerticalAlign = SimpleReportUtil.GetTextVerticalAlignString(RowSettings.RowTextAlign);
            string CurFontWeight = SimpleReportUtil.GetFontWeightByFont(RowSettings.RowFont);
            string CurTextDecoration = SimpleReportUtil.GetTextDecorationByFont(RowSettings.RowFont);
            string CurFontStyle = SimpleReportUtil.GetFontStyleByFont(RowSettings.RowFont);

            // FontWeight is placed before FontSize here, unlike in the header and detail styles.
            // That is valid only because the names and values keep the same positions in both
            // arrays.
            StyleType Style = new StyleType()
            {
                ItemsElementName = new ItemsChoiceType5[]
                    {
                        ItemsChoiceType5.TextAlign,ItemsChoiceType5.VerticalAlign,ItemsChoiceType5.TextDecoration,
                        ItemsChoiceType5.PaddingLeft,ItemsChoiceType5.PaddingTop,ItemsChoiceType5.PaddingRight,ItemsChoiceType5.PaddingBottom,
                        ItemsChoiceType5.FontFamily,ItemsChoiceType5.FontWeight,ItemsChoiceType5.FontSize,ItemsChoiceType5.FontStyle,
                        ItemsChoiceType5.BorderStyle
                    },
                Items = new object[] {
                        CurHorizonAlign,CurVerticalAlign,CurTextDecoration,
                        RowSettings.Padding.Left.ToString()+"pt" ,RowSettings.Padding.Top.ToString()+"pt" ,RowSettings.Padding.Right.ToString()+"pt" ,RowSettings.Padding.Bottom.ToString()+"pt" ,
                        RowSettings.RowFont.Name,CurFontWeight,RowSettings.RowFont.SizeInPoints.ToString() + "pt",CurFontStyle,
                        CreateCellBorderStyle(RowSettings.RowBorderStyle)
                }
            };

            return Style;
        }
    }
}
