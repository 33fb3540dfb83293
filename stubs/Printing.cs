// Stand-in for the grid printing of Infragistics (served by no registry), on Windows Forms'
// PrintDocument and PrintPreviewDialog: the grid's rows are printed under a page header and the
// column titles, over as many pages as they need. Before the pages are made the grid raises
// InitializePrint, whose handler sets the header, the page settings and the page range.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinGrid
{
    public class LogicalPageLayoutInfo
    {
        private Appearance pageHeaderAppearance = new Appearance();

        /// <summary>
        /// FitWidthToPages is never read in this stub, and the columns are always shrunk to one
        /// page's width; the library spreads a wide grid over that number of pages.
        /// </summary>
        public int FitWidthToPages { get; set; }
        public string PageHeader { get; set; }
        public int PageHeaderHeight { get; set; }
        public Appearance PageHeaderAppearance { get { return pageHeaderAppearance; } }
    }

    public class CancelablePrintEventArgs : CancelEventArgs
    {
        public CancelablePrintEventArgs(PrintDocument printDocument, LogicalPageLayoutInfo layoutInfo)
        {
            PrintDocument = printDocument;
            DefaultLogicalPageLayoutInfo = layoutInfo;
        }

        public PrintDocument PrintDocument { get; private set; }
        public LogicalPageLayoutInfo DefaultLogicalPageLayoutInfo { get; private set; }
    }

    public class UltraGridPrintDocument : PrintDocument
    {
        private LogicalPageLayoutInfo info;
        private int nextRow;
        private int page;

        public UltraGridPrintDocument(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public UltraGrid Grid { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            info = new LogicalPageLayoutInfo();
            CancelablePrintEventArgs args = new CancelablePrintEventArgs(this, info);
            Grid.OnInitializePrint(args);
            e.Cancel = args.Cancel;
            nextRow = 0;
            page = 1;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            bool somePages = PrinterSettings.PrintRange == PrintRange.SomePages;
            Rectangle bounds = e.PageBounds;
            // Mono's printer surfaces scale text unlike lines, so the page is drawn on a bitmap first.
            using (Bitmap bitmap = new Bitmap(bounds.Width * 2, bounds.Height * 2))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.ScaleTransform(2, 2);
                // Pages before the range are laid out without being printed.
                while (somePages && page < PrinterSettings.FromPage && nextRow < Grid.Rows.Count)
                {
                    PrintRows(g, e.MarginBounds);
                    page++;
                }
                g.Clear(Color.White);
                PrintRows(g, e.MarginBounds);
                e.Graphics.DrawImage(bitmap, bounds);
            }
            page++;
            e.HasMorePages = nextRow < Grid.Rows.Count && (!somePages || page <= PrinterSettings.ToPage);
        }

        private void PrintRows(Graphics g, Rectangle bounds)
        {
            // Every cell is drawn in one fixed 8-point sans-serif font with gray borders, whatever
            // the grid's appearances say, unlike the library, which prints with the grid's own
            // fonts and colours.
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                float y = bounds.Top;
                if (!string.IsNullOrEmpty(info.PageHeader))
                {
                    float size = info.PageHeaderAppearance.FontData.SizeInPoints > 0 ? info.PageHeaderAppearance.FontData.SizeInPoints : 10;
                    FontStyle style = info.PageHeaderAppearance.FontData.Bold == DefaultableBoolean.True ? FontStyle.Bold : FontStyle.Regular;
                    using (Font headerFont = new Font(FontFamily.GenericSansSerif, size, style))
                    using (StringFormat format = new StringFormat())
                    {
                        // Only Center is honoured here, so a right-aligned header is drawn at the
                        // left, unlike the library, where HAlign.Right puts it at the right edge.
                        format.Alignment = info.PageHeaderAppearance.TextHAlign == HAlign.Center ? StringAlignment.Center : StringAlignment.Near;
                        float height = Math.Max(info.PageHeaderHeight, headerFont.GetHeight(g));
                        g.DrawString(info.PageHeader, headerFont, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, height), format);
                        y += height;
                    }
                }

                // The columns are scaled to fit the page's width.
                ColumnsCollection columns = Grid.DisplayLayout.Bands[0].Columns;
                float total = 0;
                foreach (UltraGridColumn column in columns) total += column.Width;
                float scale = total > bounds.Width ? bounds.Width / total : 1;
                float lineHeight = font.GetHeight(g) + 4;

                DrawLine(g, bold, bounds.Left, y, scale, lineHeight, columns, null);
                y += lineHeight;
                // Group headings are not printed: the data rows follow one another in the grid's
                // order, while the library prints the group-by rows too.
                while (nextRow < Grid.Rows.Count && y + lineHeight <= bounds.Bottom)
                {
                    DrawLine(g, font, bounds.Left, y, scale, lineHeight, columns, Grid.Rows[nextRow++]);
                    y += lineHeight;
                }
            }
        }

        private static void DrawLine(Graphics g, Font font, float x, float y, float scale, float height,
                                     ColumnsCollection columns, UltraGridRow row)
        {
            int i = 0;
            foreach (UltraGridColumn column in columns)
            {
                RectangleF cell = new RectangleF(x, y, column.Width * scale, height);
                string text = row == null ? column.Key : Convert.ToString(row.Cells[i].Value);
                g.DrawString(text, font, Brushes.Black, cell);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                x += cell.Width;
                i++;
            }
        }
    }
}

namespace Infragistics.Win.Printing
{
    public class PreviewSettings
    {
        public double Zoom { get; set; } = 1;
    }

    public class UltraPrintPreviewDialog : Component
    {
        private readonly PreviewSettings previewSettings = new PreviewSettings();

        public event EventHandler Load;

        public UltraPrintPreviewDialog(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public PrintDocument Document { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public PreviewSettings PreviewSettings { get { return previewSettings; } }

        /// <summary>Prints to the printer of the document's settings, the default printer unless set.</summary>
        private void Print()
        {
            // The preview leaves its own controller on the document, which makes no printout.
            PrintController preview = Document.PrintController;
            Document.PrintController = new StandardPrintController();
            try
            {
                Document.Print();
            }
            finally
            {
                Document.PrintController = preview;
            }
        }

        /// <summary>Shows the document's pages; the dialog's print button prints them to the default printer.</summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = Document;
                dialog.WindowState = FormWindowState.Maximized;
                // Mono's preview dialog only writes a line when its print button is pressed.
                foreach (Control control in dialog.Controls)
                {
                    ToolBar toolBar = control as ToolBar;
                    if (toolBar != null)
                        toolBar.ButtonClick += delegate (object sender, ToolBarButtonClickEventArgs e)
                        {
                            if (toolBar.Buttons.IndexOf(e.Button) == 0) Print();
                        };
                }
                dialog.Load += delegate
                {
                    if (Load != null) Load(this, EventArgs.Empty);
                    if (Text != null) dialog.Text = Text;
                    dialog.PrintPreviewControl.Zoom = previewSettings.Zoom;
                };
                return dialog.ShowDialog(owner);
            }
        }
    }
}
