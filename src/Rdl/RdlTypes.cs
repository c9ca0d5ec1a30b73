/*
 * Classes that XmlSerializer turns into a report definition in the 2005 RDL namespace, covering
 * the data source, data set, body, table, text boxes, styles and page header and footer. Most
 * classes keep their child elements in an object array named Items. Where two children share a CLR
 * type, such as several string elements, a parallel enum array named ItemsElementName tells the
 * serializer which element name to write for each entry, so both arrays must have the same length
 * and matching order. Where the children differ by type alone, the type picks the element name and
 * no enum array exists.
 */
using System.Xml.Serialization;

// 报表定义(RDL 2005)的序列化类,形状同xsd.exe由RDL架构生成的类,只含报表用到的元素
namespace IXVOTEC.MSRP.SimpleReport.Rdl
{
    internal static class RdlSchema
    {
        /// <summary>
        /// Every XmlType and XmlRoot below uses this namespace, so the Report root and all its
        /// children are written in it; the viewer stub reads the namespace back from the root
        /// element.
        /// </summary>
        internal const string Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
    }

    /// <summary>
    /// Root Report element. PageHeader and PageFooter share one CLR type and Width is a plain
    /// string, so only the ItemsChoiceType37 array can tell these entries apart.
    /// </summary>
    [XmlType(Namespace = RdlSchema.Namespace)]
    [XmlRoot("Report", Namespace = RdlSchema.Namespace, IsNullable = false)]
    public class ReportType
    {
        [XmlElement("DataSources", typeof(DataSourcesType))]
        [XmlElement("DataSets", typeof(DataSetsType))]
        [XmlElement("Body", typeof(BodyType))]
        [XmlElement("Width", typeof(string))]
        [XmlElement("PageHeader", typeof(PageHeaderFooterType))]
        [XmlElement("PageFooter", typeof(PageHeaderFooterType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps the choice array out of the XML; the serializer only reads it to name
        /// the Items entries, and an Items entry without a matching valid choice value makes
        /// serialization throw.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType37[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// IncludeInSchema = false keeps these choice enums out of any generated schema; each member
    /// name must equal an XmlElement name on the Items array it labels.
    /// </summary>
    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType37
    {
        DataSources,
        DataSets,
        Body,
        Width,
        PageHeader,
        PageFooter
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class DataSourcesType
    {
        [XmlElement("DataSource")]
        public DataSourceType[] DataSource { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class DataSourceType
    {
        /// <summary>
        /// Only ConnectionProperties is mapped, so its type alone names the element and no choice
        /// array is needed.
        /// </summary>
        [XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType))]
        public object[] Items { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class ConnectionPropertiesType
    {
        /// <summary>
        /// DataProvider and ConnectString are both strings, so ItemsChoiceType supplies the element
        /// name for each entry.
        /// </summary>
        [XmlElement("DataProvider", typeof(string))]
        [XmlElement("ConnectString", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        DataProvider,
        ConnectString
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class DataSetsType
    {
        [XmlElement("DataSet")]
        public DataSetType[] DataSet { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class DataSetType
    {
        /// <summary>
        /// Fields and Query differ by type, so plain Items works; the array order is the element
        /// order, and the generator puts Fields before Query.
        /// </summary>
        [XmlElement("Fields", typeof(FieldsType))]
        [XmlElement("Query", typeof(QueryType))]
        public object[] Items { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class QueryType
    {
        [XmlElement("DataSourceName", typeof(string))]
        [XmlElement("CommandText", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        DataSourceName,
        CommandText
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class FieldsType
    {
        [XmlElement("Field")]
        public FieldType[] Field { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class FieldType
    {
        /// <summary>
        /// The single string entry becomes the DataField element, which names the source column
        /// this field reads.
        /// </summary>
        [XmlElement("DataField", typeof(string))]
        public object[] Items { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class BodyType
    {
        /// <summary>
        /// ReportItems and the Height string differ by type, so no choice array is needed; the
        /// generator puts ReportItems first.
        /// </summary>
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Height", typeof(string))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class PageHeaderFooterType
    {
        /// <summary>
        /// PrintOnFirstPage and PrintOnLastPage are both bool, so ItemsChoiceType34 names each
        /// entry; Height is the only string.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("PrintOnFirstPage", typeof(bool))]
        [XmlElement("PrintOnLastPage", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType34[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType34
    {
        Height,
        ReportItems,
        PrintOnFirstPage,
        PrintOnLastPage
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableType
    {
        /// <summary>
        /// Top and Width are both strings, so the ItemsChoiceType21 array is required even though
        /// the other children have types of their own.
        /// </summary>
        [XmlElement("TableColumns", typeof(TableColumnsType))]
        [XmlElement("Header", typeof(HeaderType))]
        [XmlElement("Details", typeof(DetailsType))]
        [XmlElement("Footer", typeof(FooterType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType21[] ItemsElementName { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType21
    {
        TableColumns,
        Header,
        Details,
        Footer,
        Top,
        Width
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class HeaderType
    {
        [XmlElement("TableRows", typeof(TableRowsType))]
        [XmlElement("RepeatOnNewPage", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType20[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType20
    {
        TableRows,
        RepeatOnNewPage
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class DetailsType
    {
        /// <summary>
        /// In RDL the detail rows repeat once for each data row, while header and footer rows
        /// appear around them.
        /// </summary>
        [XmlElement("TableRows", typeof(TableRowsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class FooterType
    {
        [XmlElement("TableRows", typeof(TableRowsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableRowsType
    {
        [XmlElement("TableRow")]
        public TableRowType[] TableRow { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableRowType
    {
        /// <summary>
        /// TableCells and the Height string differ by type; in RDL each row carries one TableCell
        /// per TableColumn.
        /// </summary>
        [XmlElement("TableCells", typeof(TableCellsType))]
        [XmlElement("Height", typeof(string))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableCellsType
    {
        [XmlElement("TableCell")]
        public TableCellType[] TableCell { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableCellType
    {
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableColumnsType
    {
        [XmlElement("TableColumn")]
        public TableColumnType[] TableColumn { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TableColumnType
    {
        [XmlElement("Width", typeof(string))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class ReportItemsType
    {
        /// <summary>
        /// Textbox and Table are told apart by type; the generator puts the title text box and the
        /// table in the body, and only text boxes in page headers and footers.
        /// </summary>
        [XmlElement("Textbox", typeof(TextboxType))]
        [XmlElement("Table", typeof(TableType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class TextboxType
    {
        /// <summary>
        /// Value, Height, Top, Left and Width are all strings, so ItemsChoiceType14 is what keeps,
        /// for example, Top from being written as Left.
        /// </summary>
        [XmlElement("Value", typeof(string))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("CanGrow", typeof(bool))]
        [XmlElement("Height", typeof(string))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName { get; set; }

        [XmlAttribute(DataType = "normalizedString")]
        public string Name { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType14
    {
        Value,
        Style,
        CanGrow,
        Height,
        Top,
        Left,
        Width
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class StyleType
    {
        /// <summary>
        /// Every entry except BorderStyle is a string, so the twelve members of ItemsChoiceType5
        /// name each one; the generator writes font size with a pt suffix and paddings as unit
        /// strings.
        /// </summary>
        [XmlElement("TextAlign", typeof(string))]
        [XmlElement("VerticalAlign", typeof(string))]
        [XmlElement("TextDecoration", typeof(string))]
        [XmlElement("PaddingLeft", typeof(string))]
        [XmlElement("PaddingTop", typeof(string))]
        [XmlElement("PaddingRight", typeof(string))]
        [XmlElement("PaddingBottom", typeof(string))]
        [XmlElement("FontFamily", typeof(string))]
        [XmlElement("FontSize", typeof(string))]
        [XmlElement("FontStyle", typeof(string))]
        [XmlElement("FontWeight", typeof(string))]
        [XmlElement("BorderStyle", typeof(BorderColorStyleWidthType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType5
    {
        TextAlign,
        VerticalAlign,
        TextDecoration,
        PaddingLeft,
        PaddingTop,
        PaddingRight,
        PaddingBottom,
        FontFamily,
        FontSize,
        FontStyle,
        FontWeight,
        BorderStyle
    }

    [XmlType(Namespace = RdlSchema.Namespace)]
    public class BorderColorStyleWidthType
    {
        /// <summary>
        /// Per-side border values, all strings, named through ItemsChoiceType3; under a Style's
        /// BorderStyle element they carry style names such as Solid or None.
        /// </summary>
        [XmlElement("Left", typeof(string))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Right", typeof(string))]
        [XmlElement("Bottom", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName { get; set; }
    }

    [XmlType(Namespace = RdlSchema.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType3
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
