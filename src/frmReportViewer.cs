/*
 * Shows a report definition held in a MemoryStream, together with a DataSet, in a maximized
 * preview window. The constructor stores both and writes a copy of the definition to a temporary
 * file. The Load handler then feeds the stream and the first table to the ReportViewer, and closes
 * the form if that fails.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Xml.Schema;
using System.Data;
namespace IXVOTEC.MSRP.SimpleReport
{
    public class frmReportViewer : Form
    {
        private ReportViewer SimpleReportViewer;
        private IContainer components = null;
        private MemoryStream m_CurReportDefine = null;
        private DataSet m_CurSourceDataset = null;
        public frmReportViewer(MemoryStream CurReportDefine, DataSet CurSourceDataset, string ReportTitle)
        {
            InitializeComponent();
            try
            {
                this.m_CurReportDefine = CurReportDefine;
                this.m_CurSourceDataset = CurSourceDataset;
                this.Text = "打印预览-" + ReportTitle;

                // FileMode.Create overwrites the same temp file on every preview, and
                // MemoryStream.WriteTo copies the whole buffer regardless of Position.
                using (FileStream currReport = new FileStream(Path.Combine(Path.GetTempPath(), "TwoFieldReport.rdlc"), FileMode.Create))
                {
                    m_CurReportDefine.WriteTo(currReport);
                }
            }
            catch (Exception ex)
            {
                // The error is only reported; construction continues, and Load still tries to show
                // the report.
                MessageBox.Show("在打印预览报表过程中发生错误:" + ex.Message + "请与开发商联系", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReportViewer));
            this.SimpleReportViewer = new ReportViewer();
            this.SuspendLayout();
            // 
            // SimpleReportViewer
            // 
            this.SimpleReportViewer.Dock = DockStyle.Fill;
            this.SimpleReportViewer.Location = new System.Drawing.Point(0, 0);
            this.SimpleReportViewer.Name = "SimpleReportViewer";
            this.SimpleReportViewer.ShowCredentialPrompts = false;
            this.SimpleReportViewer.Size = new System.Drawing.Size(607, 393);
            this.SimpleReportViewer.TabIndex = 0;
            // 
            // frmReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 393);
            this.Controls.Add(this.SimpleReportViewer);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmReportViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmSimpleReport";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmReportViewer_Load);
            this.ResumeLayout(false);
        }

        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            // When loading fails, the window closes right after the error message.
            if (!ShowRdlReport()) Close();
        }

        private bool ShowRdlReport()
        {
            try
            {
                this.SimpleReportViewer.Reset();

                this.SimpleReportViewer.LocalReport.LoadReportDefinition(m_CurReportDefine);
                // This name must match the dataset name inside the report definition, and only the
                // first table of the DataSet is bound.
                ReportDataSource rptDataset = new ReportDataSource("SimpleRDLTable", m_CurSourceDataset.Tables[0]);
                this.SimpleReportViewer.LocalReport.DataSources.Add(rptDataset);
                this.SimpleReportViewer.LocalReport.GetDefaultPageSettings();
                this.SimpleReportViewer.RefreshReport();
                return true;       
            }
            catch (Exception ex)
            {
                MessageBox.Show("在打印预览报表过程中发生错误:" + ex.Message + "请与开发商联系", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
    }
}
