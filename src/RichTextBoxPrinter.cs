using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Garvevia
{
    /// <summary>
    /// Printing content of RichTextBox control
    /// For printing of RichTextBox control, Win32 API will be used
    /// </summary>
    public class RichTextBoxPrinter
    {
        /// <summary>
        /// PrintPageEventArgs bounds are in hundredths of an inch and EM_FORMATRANGE takes twips
        /// (1440 per inch), so each bound is multiplied by 14.4; a one-inch margin of 100 becomes
        /// 1440 twips.
        /// </summary>
        const double anInch = 14.4; // 0.1 of an inch, the number of twips per unit 

        [DllImport("USER32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        const int WM_USER = 0x0400;
        const int EM_FORMATRANGE = (WM_USER + 57);

        private struct CHARRANGE
        {
            public int cpMin;        //First character of range (0 for start of doc)
            public int cpMax;        //Last character of range (-1 for end of doc)
        }

        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        private struct FORMATRANGE
        {
            public IntPtr hdc;             //Actual DC to draw on/
            public IntPtr hdcTarget;       //Target DC for determining text formatting.
            public RECT rc;                //Region of the DC to draw to (in twips).
            public RECT rcPage;            //Region of the whole DC (page size) (in twips).
            public CHARRANGE chrg;         //Range of text to draw (see earlier declaration).
        }

        /// <summary>
        /// Print some range of RichTextBox
        /// </summary>
        /// <param name="richTextBoxHandle"></param>
        /// <param name="charFrom"></param>
        /// <param name="charTo"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public static int Print(IntPtr richTextBoxHandle, int charFrom, int charTo, PrintPageEventArgs e)
        {
            //Calculate the area to render and print
            RECT rectToPrint;
            rectToPrint.Top = (int)(e.MarginBounds.Top * anInch);
            rectToPrint.Bottom = (int)(e.MarginBounds.Bottom * anInch);
            rectToPrint.Left = (int)(e.MarginBounds.Left * anInch);
            rectToPrint.Right = (int)(e.MarginBounds.Right * anInch);

            //Calculate the size of the page
            RECT rectPage;
            rectPage.Top = (int)(e.PageBounds.Top * anInch);
            rectPage.Bottom = (int)(e.PageBounds.Bottom * anInch);
            rectPage.Left = (int)(e.PageBounds.Left * anInch);
            rectPage.Right = (int)(e.PageBounds.Right * anInch);

            // GetHdc locks the Graphics object, so it must not be drawn on until ReleaseHdc is
            // called below.
            IntPtr hdc = e.Graphics.GetHdc();

            FORMATRANGE fmtRange;
            fmtRange.chrg.cpMax = charTo;				//Indicate character from to character to 
            fmtRange.chrg.cpMin = charFrom;
            fmtRange.hdc = hdc;                    //Use the same DC for measuring and rendering
            fmtRange.hdcTarget = hdc;              //Point at printer hDC
            fmtRange.rc = rectToPrint;             //Indicate the area on page to print
            fmtRange.rcPage = rectPage;            //Indicate size of page

            IntPtr res = IntPtr.Zero;

            // A nonzero wParam makes the control render the text; zero would only measure it.
            IntPtr wparam = new IntPtr(1);
            IntPtr lparam = IntPtr.Zero;

            //Get the pointer to the FORMATRANGE structure in memory
            IntPtr lpwParam = IntPtr.Zero;
            // The structure is copied into unmanaged memory because the message takes a pointer;
            // this block is freed right after the send.
            lpwParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
            Marshal.StructureToPtr(fmtRange, lpwParam, false);

            lparam = lpwParam;

            //Send the rendered data for printing 
            res = SendMessage(richTextBoxHandle, EM_FORMATRANGE, wparam, lparam);

            //Free the block of memory allocated
            Marshal.FreeCoTaskMem(lpwParam);

            //Release the device context handle obtained by a previous call
            e.Graphics.ReleaseHdc(hdc);

            //Tell the control to release the cached information
            SendMessage(richTextBoxHandle, EM_FORMATRANGE, IntPtr.Zero, IntPtr.Zero);

            // EM_FORMATRANGE returns the index of the first character that did not fit, so a
            // caller can pass it as charFrom for the next page.
            return res.ToInt32();
        }

        /// <summary>
        /// Rich TextBox Printing
        /// </summary>
        /// <param name="ctl">Rich TextBox Control</param>
        /// <param name="width">image width</param>
        /// <param name="height">image height</param>
        /// <returns>Bitmap of RichTextBox Content</returns>
        public static Image Print(RichTextBox ctl, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bmp);

            try
            {
                // Pixels are converted to hundredths of an inch using the bitmap DPI, e.g. 960 px
                // at 96 DPI gives 1000, which Print then turns into 14400 twips.
                width = (int) (width * 100 / bmp.HorizontalResolution);
                height = (int) (height * 100 / bmp.VerticalResolution);

                Rectangle resolution = new Rectangle(0, 0, width, height);
                Rectangle pageSettings = new Rectangle(0, 0, width, height);

                PrintPageEventArgs e = new PrintPageEventArgs(graphics, resolution, pageSettings, null);

                // The return value is not used, so only the text that fits within one bitmap-sized
                // page is drawn.
                Print(ctl.Handle, 0 , ctl.Text.Length, e);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }

            // The caller owns the returned bitmap and must dispose it.
            return bmp;
        } 
    }
}
