/*
 * Renders every page of Document through a PreviewPrintController into _pages when the form is
 * first shown, then shows one page at a time in picPage while the toolbar tracks the page number.
 * Rendering, navigation and closing all share _pages and _page, and the page images are disposed
 * before each new render and when the form closes. Page setup renders again so the preview follows
 * the new settings. Printing goes through a PrintDialog and the document's own controller.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    /// <summary>
    /// Print preview window: renders the pages of Document into a PageImageList, shows one page
    /// at a time fitted to the window or at full size, and prints unless GetPrintingDisabled says
    /// no.
    /// </summary>
    public partial class CoolPrintPreviewDialog : Form
    {
        private PageImageList _pages = new PageImageList();
        private int _page;

        public PrintDocument Document { get; set; }

        /// <summary>Asked before printing; true stops it.</summary>
        public Func<bool> GetPrintingDisabled { get; set; }

        public CoolPrintPreviewDialog()
        {
            InitializeComponent();
        }

        private void CoolPrintPreviewDialog_Shown(object sender, EventArgs e)
        {
            RenderPages();
        }

        private void RenderPages()
        {
            foreach (Image img in _pages)
                img.Dispose();
            _pages.Clear();
            if (Document == null)
                return;
            // The document's controller is put back in finally, so that a later Print from the
            // toolbar goes to the printer and not into the preview.
            PrintController saved = Document.PrintController;
            var preview = new PreviewPrintController();
            Document.PrintController = preview;
            Cursor = Cursors.WaitCursor;
            try
            {
                Document.Print();
            }
            catch (InvalidPrinterException ex)
            {
                // Without an installed printer there are no page settings to preview (Mono).
                MessageBox.Show(this, ex.Message, Text);
                // Close is posted through BeginInvoke, so it runs after the Shown handler has
                // returned.
                BeginInvoke(new Action(Close));
            }
            finally
            {
                Document.PrintController = saved;
                Cursor = Cursors.Default;
            }
            // The images now belong to _pages until the next render or the form closes.
            foreach (PreviewPageInfo info in preview.GetPreviewPageInfo())
                _pages.Add(info.Image);
            ShowPage(0);
        }

        private void ShowPage(int page)
        {
            if (_pages.Count == 0)
            {
                tslPage.Text = "";
                return;
            }
            // The index is clamped to the rendered pages; e.g. with 3 pages, ShowPage(5) gives
            // _page 2, the label "3 / 3" and a disabled Next button.
            _page = Math.Max(0, Math.Min(page, _pages.Count - 1));
            picPage.Image = _pages[_page];
            tslPage.Text = string.Format("{0} / {1}", _page + 1, _pages.Count);
            tsbPrev.Enabled = _page > 0;
            tsbNext.Enabled = _page < _pages.Count - 1;
            FitPage();
        }

        private void FitPage()
        {
            if (picPage.Image == null)
                return;
            // With no docking, AutoSize gives the picture the page's full pixel size, so pnlPage's
            // AutoScroll adds scrollbars; Zoom with Fill fits the page to the panel and keeps its
            // proportions.
            if (tsbActualSize.Checked)
            {
                picPage.SizeMode = PictureBoxSizeMode.AutoSize;
                picPage.Dock = DockStyle.None;
            }
            else
            {
                picPage.SizeMode = PictureBoxSizeMode.Zoom;
                picPage.Dock = DockStyle.Fill;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // With no GetPrintingDisabled set, printing is allowed.
            if (Document == null || (GetPrintingDisabled?.Invoke() ?? false))
                return;
            using (var dlg = new PrintDialog { Document = Document, UseEXDialog = true })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Document.Print();
            }
        }

        private void tsbPageSetup_Click(object sender, EventArgs e)
        {
            using (var dlg = new PageSetupDialog { Document = Document })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    RenderPages();
            }
        }

        private void tsbPrev_Click(object sender, EventArgs e)
        {
            ShowPage(_page - 1);
        }

        private void tsbNext_Click(object sender, EventArgs e)
        {
            ShowPage(_page + 1);
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked by the time Click is raised, so FitPage sees
        /// the new state.
        /// </summary>
        private void tsbActualSize_Click(object sender, EventArgs e)
        {
            FitPage();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The picture is cleared first so that it never paints an image that has been
            // disposed.
            picPage.Image = null;
            foreach (Image img in _pages)
                img.Dispose();
            _pages.Clear();
            base.OnFormClosed(e);
        }
    }
}
