/*
 * Holds one border style per cell edge, plus a Default that is set only when every edge shares one
 * style.
 */
namespace IXVOTEC.MSRP.SimpleReport {    
    public class CellBorderStyle {
        
        public ReportBorderStyle Default;
        
        public ReportBorderStyle Left;
        
        public ReportBorderStyle Top;
        
        public ReportBorderStyle Right;
        
        public ReportBorderStyle Bottom;
        
        public CellBorderStyle(ReportBorderStyle DefaultBorderStyle) {
            this.Default = DefaultBorderStyle;
            this.Bottom = this.Top = this.Right = this.Left = DefaultBorderStyle;
        }
        
        public CellBorderStyle(ReportBorderStyle LeftStyle, ReportBorderStyle TopStyle, ReportBorderStyle RightStyle, ReportBorderStyle BottomStyle) {
            this.Left = LeftStyle;
            this.Top = TopStyle;
            this.Right = RightStyle;
            this.Bottom = BottomStyle;
            // Together the three comparisons require all four edges to match; with mixed edges
            // Default keeps its field default.
            if (this.Left == this.Right && this.Left == this.Top && this.Right == this.Bottom) {
                this.Default = this.Left;
            }
        }
    }
}
