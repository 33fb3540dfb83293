/*
 * Shows a print preview of grid data and lets the form's controls shape how it prints. The
 * constructor that takes a grid binds the form's own designer-built grid to that grid's data
 * source, fills the zoom list and opens the preview modally. When the print document asks the grid
 * to set up printing, SetupPrint reads the text boxes and check boxes into the page layout and
 * printer settings. When the preview dialog loads, it reads the zoom and title controls. Closing
 * the form hides it instead of closing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
 
namespace FindInMidi
{
	public class PrintFrm : System.Windows.Forms.Form
	{
		 
		internal System.Windows.Forms.Label lblDescription;
		internal System.Windows.Forms.Button btnTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkPageHeaderImage;
		private System.Windows.Forms.CheckBox chkPortrait;
		private System.Windows.Forms.ComboBox cboZoomFactor;
		private System.Windows.Forms.TextBox txtPreviewWindowTitle;
		private System.Windows.Forms.TextBox txtFitWidthToPages;
		 
		 
		private System.Windows.Forms.Button cmdPrintPreview;
		/// <summary>
		/// Grid that gets printed; the print document below is bound to it.
		/// </summary>
		private UltraGrid gridPrint;
		private System.Windows.Forms.TextBox txtPageRangeStart;
		private System.Windows.Forms.TextBox txtPageRangeEnd;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
		private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
		private System.ComponentModel.IContainer components;

		public PrintFrm()
		{
			//
			// Required designer defaults
			//
			InitializeComponent();
		}

		public PrintFrm(UltraGrid uGrid)
		{
	 gridPrint = uGrid;
			//
			// Required designer defaults
			//
			InitializeComponent();
			// InitializeComponent has just put a new grid into gridPrint, so only the data source
			// of the passed grid carries over to the printed grid.
			this.gridPrint.DataSource = uGrid.DataSource;
			// The preview opens modally before the constructor returns, so the caller waits here
			// until the dialog closes. Its Load reads the zoom combo, which the form's Load has not
			// filled yet.
			PopulateZoomCombo();
			this.ultraPrintPreviewDialog1.ShowDialog(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblDescription = new System.Windows.Forms.Label();
			this.btnTitle = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkPageHeaderImage = new System.Windows.Forms.CheckBox();
			this.chkPortrait = new System.Windows.Forms.CheckBox();
			this.cboZoomFactor = new System.Windows.Forms.ComboBox();
			this.txtPreviewWindowTitle = new System.Windows.Forms.TextBox();
			this.txtFitWidthToPages = new System.Windows.Forms.TextBox();
			this.txtPageRangeStart = new System.Windows.Forms.TextBox();
			this.cmdPrintPreview = new System.Windows.Forms.Button();
			this.gridPrint = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.txtPageRangeEnd = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
			this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridPrint)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(0, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(100, 23);
			this.lblDescription.TabIndex = 34;
			// 
			// btnTitle
			// 
			this.btnTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTitle.Location = new System.Drawing.Point(0, 0);
			this.btnTitle.Name = "btnTitle";
			this.btnTitle.Size = new System.Drawing.Size(725, 32);
			this.btnTitle.TabIndex = 15;
			this.btnTitle.Text = "Drucken / Druckvorschau";
			this.btnTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "Vorschau Zoom";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 18;
			this.label2.Text = "Vorschau";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(192, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 19;
			this.label3.Text = "Auf Seiten einpassen";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(192, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 20;
			this.label4.Text = "Page Ranges";
			// 
			// chkPageHeaderImage
			// 
			this.chkPageHeaderImage.Location = new System.Drawing.Point(0, 0);
			this.chkPageHeaderImage.Name = "chkPageHeaderImage";
			this.chkPageHeaderImage.Size = new System.Drawing.Size(104, 24);
			this.chkPageHeaderImage.TabIndex = 33;
			// 
			// chkPortrait
			// 
			this.chkPortrait.Checked = true;
			this.chkPortrait.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPortrait.Location = new System.Drawing.Point(488, 56);
			this.chkPortrait.Name = "chkPortrait";
			this.chkPortrait.Size = new System.Drawing.Size(72, 16);
			this.chkPortrait.TabIndex = 23;
			this.chkPortrait.Text = "Portrait";
			// 
			// cboZoomFactor
			// 
			this.cboZoomFactor.Location = new System.Drawing.Point(96, 56);
			this.cboZoomFactor.Name = "cboZoomFactor";
			this.cboZoomFactor.Size = new System.Drawing.Size(88, 21);
			this.cboZoomFactor.TabIndex = 24;
			this.cboZoomFactor.Text = "comboBox1";
			this.cboZoomFactor.SelectedIndexChanged += new System.EventHandler(this.cboZoomFactor_SelectedIndexChanged);
			// 
			// txtPreviewWindowTitle
			// 
			this.txtPreviewWindowTitle.Location = new System.Drawing.Point(96, 80);
			this.txtPreviewWindowTitle.Name = "txtPreviewWindowTitle";
			this.txtPreviewWindowTitle.Size = new System.Drawing.Size(88, 20);
			this.txtPreviewWindowTitle.TabIndex = 25;
			this.txtPreviewWindowTitle.Text = "Preview";
			// 
			// txtFitWidthToPages
			// 
			this.txtFitWidthToPages.Location = new System.Drawing.Point(272, 56);
			this.txtFitWidthToPages.Name = "txtFitWidthToPages";
			this.txtFitWidthToPages.Size = new System.Drawing.Size(56, 20);
			this.txtFitWidthToPages.TabIndex = 26;
			// 
			// txtPageRangeStart
			// 
			this.txtPageRangeStart.Location = new System.Drawing.Point(272, 80);
			this.txtPageRangeStart.Name = "txtPageRangeStart";
			this.txtPageRangeStart.Size = new System.Drawing.Size(24, 20);
			this.txtPageRangeStart.TabIndex = 27;
			// 
			// cmdPrintPreview
			// 
			this.cmdPrintPreview.Location = new System.Drawing.Point(488, 78);
			this.cmdPrintPreview.Name = "cmdPrintPreview";
			this.cmdPrintPreview.Size = new System.Drawing.Size(120, 23);
			this.cmdPrintPreview.TabIndex = 28;
			this.cmdPrintPreview.Text = "&Print Preview";
			this.cmdPrintPreview.Click += new System.EventHandler(this.cmdPrintPreview_Click);
			// 
			// gridPrint
			// 
			this.gridPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right))));
			this.gridPrint.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridPrint.Location = new System.Drawing.Point(0, 128);
			this.gridPrint.Name = "gridPrint";
			this.gridPrint.Size = new System.Drawing.Size(725, 373);
			this.gridPrint.TabIndex = 30;
			this.gridPrint.Text = "gridPrint";
			this.gridPrint.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPrint_InitializeRow);
			this.gridPrint.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.gridPrint_InitializePrint);
			this.gridPrint.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPrint_InitializeLayout);
			// 
			// txtPageRangeEnd
			// 
			this.txtPageRangeEnd.Location = new System.Drawing.Point(304, 80);
			this.txtPageRangeEnd.Name = "txtPageRangeEnd";
			this.txtPageRangeEnd.Size = new System.Drawing.Size(24, 20);
			this.txtPageRangeEnd.TabIndex = 31;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(296, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(8, 16);
			this.label5.TabIndex = 32;
			this.label5.Text = "-";
			// 
			// ultraGridPrintDocument1
			// 
			this.ultraGridPrintDocument1.Grid = this.gridPrint;
			// 
			// ultraPrintPreviewDialog1
			// 
			this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
			this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
			this.ultraPrintPreviewDialog1.Load += new System.EventHandler(this.ultraPrintPreviewDialog1_Load);
			// 
			// PrintFrm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(725, 506);
			this.Controls.Add(this.gridPrint);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtPageRangeEnd);
			this.Controls.Add(this.cmdPrintPreview);
			this.Controls.Add(this.txtPageRangeStart);
			this.Controls.Add(this.txtFitWidthToPages);
			this.Controls.Add(this.txtPreviewWindowTitle);
			this.Controls.Add(this.cboZoomFactor);
			this.Controls.Add(this.chkPortrait);
			this.Controls.Add(this.chkPageHeaderImage);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btnTitle);
			this.Name = "PrintFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PrintDemo";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PrintFrm_Closing);
			this.Load += new System.EventHandler(this.PrintFrm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridPrint)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		private void cmdPrintPreview_Click(object sender, System.EventArgs e)
		{
			// Each opening raises the dialog's Load again, so the zoom and title are read fresh
			// from the controls every time.
			this.ultraPrintPreviewDialog1.ShowDialog(this);
		}

		private void PrintFrm_Load(object sender, System.EventArgs e)
		{
			PopulateZoomCombo();	 
			
		}

		

		 

		 

		/// <summary>
		/// Clearing the list first lets this run from both the constructor and the form's Load
		/// without doubling the entries; index 4 is "100" only because of this order.
		/// </summary>
		private void PopulateZoomCombo()
		{
			// add zoom values
			cboZoomFactor.Items.Clear();
			cboZoomFactor.Items.Add("10");
			cboZoomFactor.Items.Add("25");
			cboZoomFactor.Items.Add("50");
			cboZoomFactor.Items.Add("75");
			cboZoomFactor.Items.Add("100");
			cboZoomFactor.Items.Add("150");
			cboZoomFactor.Items.Add("200");
			// make 100 a default
			cboZoomFactor.SelectedIndex = 4;
		}

		 
		 
		 
		 

		private void gridPrint_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Lets rows take different heights and turns on the auto-preview area for the top
			// band.
			e.Layout.Override.RowSizing = RowSizing.Free;
			e.Layout.Bands[0].AutoPreviewEnabled = true;
		}

		private void gridPrint_InitializePrint(object sender, Infragistics.Win.UltraWinGrid.CancelablePrintEventArgs e)
		{
			SetupPrint(e);
		}

		private void gridPrint_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
		}
		private void PrintFrm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps the form and its controls alive, so the same instance can
			// be shown again.
			e.Cancel = true;
			this.Visible = false;
		}

		private void SetupPrint(CancelablePrintEventArgs e)
		{
			// set FitWidthToPages
			try 
			{
 
				// An empty box or a value of 0 or less leaves FitWidthToPages at its default. Text
				// that is not a number throws and jumps to the catch. For example, "2" fits the
				// grid's width onto two pages.
				int fitWidth = 0;
				if (txtFitWidthToPages.Text.Trim() != "")
				{
					fitWidth = int.Parse(txtFitWidthToPages.Text.Trim());
				}
				if (fitWidth > 0)
				{
					// this is an example of how you can adjust a layout property
					// (FitWidthToPages) on the documents default
					// UltraGridPrintLogicalPageLayoutInfo object. 
					e.DefaultLogicalPageLayoutInfo.FitWidthToPages = fitWidth;
				}

				if (chkPageHeaderImage.Checked)
				{
					// this is an example of how you can adjust a layout appearance property
					// (ImageBackgroundStyle) on the documents default
					// UltraGridPrintLogicalPageLayoutInfo object. 
					e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
					e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.ForeColor = Color.White;
				}

				// Both bounds must be filled; if only one is, all pages print. For example, "3"
				// and "5" print pages 3 to 5.
				if (txtPageRangeStart.Text.Trim() != "" && txtPageRangeEnd.Text.Trim() != "")
				{
					// this is an example of how you can adjust a PrintDocument property
					// on the documents PrintDocument object (TheDocument)
					e.PrintDocument.PrinterSettings.PrintRange = PrintRange.SomePages;
					e.PrintDocument.PrinterSettings.FromPage = int.Parse(txtPageRangeStart.Text.Trim());
					e.PrintDocument.PrinterSettings.ToPage = int.Parse(txtPageRangeEnd.Text.Trim());
				}
				else
				{
					e.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

				}
			}
			catch
			{
				// Any failed parse lands here and prints all pages. Settings made before the
				// failing line stay in place, and later steps in the try block are skipped.
				e.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
			}

			// this is an example of how you can adjust a PrintDocument property
			// on the documents PrintDocument object (TheDocument)
			e.PrintDocument.DefaultPageSettings.Landscape = !(chkPortrait.Checked);

			// this is an example of a couple more PrintDocument properties
			e.PrintDocument.DefaultPageSettings.Margins.Left = 20;
			// Margins are in hundredths of an inch, so 20 is 0.2 inch on each side.
			e.PrintDocument.DefaultPageSettings.Margins.Right = 20;

			// These header settings are applied on every print, whatever the controls hold.
			e.DefaultLogicalPageLayoutInfo.PageHeader = "Midi Dateien";
			e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 30;
			e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
			e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
			e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 15;

		}

		private void ultraPrintPreviewDialog1_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The combo text is a percentage, so "150" gives a zoom of 1.5. Text that is not a
				// number throws before the title lines run, so the zoom and title stay as they
				// were.
				ultraPrintPreviewDialog1.PreviewSettings.Zoom = int.Parse(cboZoomFactor.Text) * 0.01 ;
				ultraPrintPreviewDialog1.Document.DocumentName = txtPreviewWindowTitle.Text;
				this.ultraPrintPreviewDialog1.Text = txtPreviewWindowTitle.Text;
			}
			catch
			{
			}
		}

		private void cboZoomFactor_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
 
	}
}
