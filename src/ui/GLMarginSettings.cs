/*
 * A user control for editing print margins: four numeric boxes show the margins in a chosen unit,
 * and a picture box draws a scaled page with dashed margin lines. Margins are stored in hundredths
 * of an inch in m_PageMargins. The PageMargins and ShowUnit setters push them into the boxes
 * through RefreshUnit, and editing a box runs nud_ValueChanged, which converts the values back and
 * stores them. The PageSize, PageMargins and Landscape setters redraw through RefreshPreview,
 * which draws nothing until the page size has a nonzero width and height.
 */
using System;


using System.ComponentModel;

using System.Drawing;


using System.Linq;

using System.Text;

using System.Windows.Forms;

using System.Drawing.Printing;



namespace Garvevia.ui

{
    /// <summary>

    /// Предоставляет графический интерфейс для редактирования полей печати.

    /// </summary>

    public class GLMarginSettings : UserControl

    {
        /// <summary>

        /// Наименование единиц измерения расстояния, в которых поля будут отображены для пользователя.

        /// </summary>

        PrinterUnit m_UnitForShow;

        /// <summary>

        /// Отображать ли поля для печати с учетом альбомной ориентации? Если false, то с учетом книжной.

        /// </summary>

        bool m_Landscape;

        /// <summary>

        /// Реальные значения полей в 1/100 дюйма.

        /// </summary>

        Margins m_PageMargins = new Margins(0, 0, 0, 0);

        /// <summary>

        /// Размер бумаги в 1/100 дюйма.

        /// </summary>

        PaperSize m_PageSize = new PaperSize();

        /// <summary>

        /// Конструктор

        /// </summary>

        public GLMarginSettings()
        {
            // InitializeComponent creates the boxes and the picture box and wires their events, so
            // it must run before any property setter touches them.
            InitializeComponent();
        }

        /// <summary>

        /// Устанавливает размер бумаги.

        /// </summary>

        public PaperSize PageSize

        {

            set

            {

                m_PageSize = value;

                // Only the preview depends on the paper size; the boxes show margins alone, so
                // RefreshUnit is not needed here.
                RefreshPreview();

            }

            get

            {

                return this.m_PageSize;

            }

        }

        /// <summary>

        /// Устанавливает поля печати.

        /// </summary>

        public Margins PageMargins

        {

            set

            {

                m_PageMargins = value;

                RefreshPreview();

                // The preview draws from the stored values first. Then RefreshUnit writes the
                // converted values into the boxes, and each box that changes raises ValueChanged,
                // which rebuilds m_PageMargins from the boxes and redraws again.
                RefreshUnit();

            }

            get

            {

                return m_PageMargins;

            }

        }

        /// <summary>

        /// Устанавливает наименование единиц измерения расстояния, в которых поля будут отображены для пользователя.

        /// </summary>

        public PrinterUnit ShowUnit

        {

            set

            {

                m_UnitForShow = value;

                // A new unit changes only how the stored margins are shown, so the boxes are
                // rewritten but the preview is left as it is.
                RefreshUnit();

            }

            get

            {

                return this.m_UnitForShow;

            }

        }

        /// <summary>

        /// Устанавливает, будут ли поля для печати отображены с учетом альбомной ориентации. Если значение равно false, то с учетом книжной.

        /// </summary>

        public bool Landscape

        {

            set

            {

                m_Landscape = value;

                // Orientation swaps the page's width and height in the preview; the margin values
                // themselves are not swapped.
                RefreshPreview();

            }

            get

            {

                return m_Landscape;

            }

        }

        /// <summary>

        /// Отображает размер и расположение полей

        /// </summary>

        private void RefreshPreview()

        {

            // Both dimensions are divisors in the scale calculation below, so nothing is drawn
            // while either is zero.
            if (m_PageSize.Width != 0 && m_PageSize.Height != 0)

            {

                if (pbPage.Image == null)

                {

                    // The bitmap is created once, at the picture box's size at that moment, and
                    // reused by every later redraw.
                    Image img = new Bitmap(pbPage.Width, pbPage.Height);

                    pbPage.Image = img;

                }

                using (Graphics mg = Graphics.FromImage(pbPage.Image))

                {

                    float pw = m_Landscape ? m_PageSize.Height : m_PageSize.Width;

                    float ph = m_Landscape ? m_PageSize.Width : m_PageSize.Height;

                    float cm  = pbPage.Width / pw;

                    float cm1 = pbPage.Height / ph;

                    // The smaller scale factor fits the whole page in the box while keeping its
                    // aspect ratio. Example: a 200x300 box and an 850x1100 portrait page give
                    // 0.235 and 0.273, so min is 0.235 and the page is drawn at 200 by about 259.
                    float min = Math.Min(cm , cm1);

                    SizeF pgsize = new SizeF(pw * min, ph * min);

                    // Leftover space is split evenly to center the page; in the example startx is
                    // 0 and starty is about 20.6.
                    float startx = (pbPage.Width - pgsize.Width) / 2;

                    float starty = (pbPage.Height - pgsize.Height) / 2;

                    // The gray fill over the whole bitmap erases the previous drawing before the
                    // page and lines are drawn again.
                    mg.FillRectangle(Brushes.Gray, 0, 0, pbPage.Width, pbPage.Height);

                    mg.FillRectangle(Brushes.White, startx, starty, pgsize.Width, pgsize.Height);

                    Pen p = new Pen(Color.Black, 1);

                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                    float cx, cy, cxr, cyb;

                    // Left and top lines are measured from the page's near edge, right and bottom
                    // from its far edge, and each spans the whole box. In the example a left
                    // margin of 100 lands at x = 23.5.
                    cx  = m_PageMargins.Left   * min + startx;

                    mg.DrawLine(p, cx, 0, cx, pbPage.Height);

                    cxr = startx + pgsize.Width - m_PageMargins.Right * min;

                    mg.DrawLine(p, cxr, 0, cxr, pbPage.Height);

                    cy  = m_PageMargins.Top    * min + starty;

                    mg.DrawLine(p, 0, cy, pbPage.Width, cy);

                    cyb = starty + pgsize.Height - m_PageMargins.Bottom  * min;

                    mg.DrawLine(p, 0, cyb, pbPage.Width, cyb);

                }

                // Drawing into the Image does not repaint the control by itself, so Refresh is
                // needed to show the new bitmap.
                pbPage.Refresh();

            }

        }

        /// <summary>

        /// Отображает числовые значения полей.

        /// </summary>

        private void RefreshUnit()

        {

            // The Display unit is hundredths of an inch, the same unit m_PageMargins is kept in.
            Margins newusemargins = PrinterUnitConvert.Convert(m_PageMargins, PrinterUnit.Display, m_UnitForShow);

            // A value outside a box's Minimum–Maximum range (Maximum is 999) makes the assignment
            // throw.
            nudLeft.Value   = newusemargins.Left;

            nudTop.Value    = newusemargins.Top;

            nudRight.Value  = newusemargins.Right;

            nudBottom.Value = newusemargins.Bottom;

        }

        /// <summary>

        /// Обработчки события NumericUpDown.

        /// </summary>

        /// <param name="sender">NumericUpDown.</param>

        /// <param name="e">Параметры события.</param>

        private void nud_ValueChanged(object sender, EventArgs e)

        {

            // Decimal box values are truncated to int, and Margins takes them in left, right, top,
            // bottom order.
            Margins margins = new Margins((int)nudLeft.Value, (int)nudRight.Value, (int)nudTop.Value, (int)nudBottom.Value);

            // The values are converted back from the shown unit so that the stored margins stay in
            // hundredths of an inch.
            this.m_PageMargins = PrinterUnitConvert.Convert(margins, this.m_UnitForShow, PrinterUnit.Display);

            RefreshPreview();

        }
        /// <summary>

        /// Any resources being used.

        /// </summary>

        protected override void Dispose(bool disposing)

        {

            // Owned components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)

            {

                if (components != null) components.Dispose();

            }

            base.Dispose(disposing);

        }


        /// <summary>
        /// Positions and texts come from the resource file, all four boxes share nud_ValueChanged,
        /// and each box's Maximum is 999.
        /// </summary>
        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GLMarginSettings));

            this.lblTop = new System.Windows.Forms.Label();

            this.nudTop = new System.Windows.Forms.NumericUpDown();

            this.nudLeft = new System.Windows.Forms.NumericUpDown();

            this.lblLeft = new System.Windows.Forms.Label();

            this.nudRight = new System.Windows.Forms.NumericUpDown();

            this.lblRight = new System.Windows.Forms.Label();

            this.nudBottom = new System.Windows.Forms.NumericUpDown();

            this.lblBottom = new System.Windows.Forms.Label();

            this.pbPage = new System.Windows.Forms.PictureBox();

            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.pbPage)).BeginInit();

            this.SuspendLayout();

            // 

            // lblTop

            // 

            resources.ApplyResources(this.lblTop, "lblTop");

            this.lblTop.Name = "lblTop";

            // 

            // nudTop

            // 

            resources.ApplyResources(this.nudTop, "nudTop");

            this.nudTop.Maximum = new decimal(new int[] {

            999,

            0,

            0,

            0});

            this.nudTop.Name = "nudTop";

            this.nudTop.ValueChanged += new System.EventHandler(this.nud_ValueChanged);

            // 

            // nudLeft

            // 

            resources.ApplyResources(this.nudLeft, "nudLeft");

            this.nudLeft.Maximum = new decimal(new int[] {

            999,

            0,

            0,

            0});

            this.nudLeft.Name = "nudLeft";

            this.nudLeft.ValueChanged += new System.EventHandler(this.nud_ValueChanged);

            // 

            // lblLeft

            // 

            resources.ApplyResources(this.lblLeft, "lblLeft");

            this.lblLeft.Name = "lblLeft";

            // 

            // nudRight

            // 

            resources.ApplyResources(this.nudRight, "nudRight");

            this.nudRight.Maximum = new decimal(new int[] {

            999,

            0,

            0,

            0});

            this.nudRight.Name = "nudRight";

            this.nudRight.ValueChanged += new System.EventHandler(this.nud_ValueChanged);

            // 

            // lblRight

            // 

            resources.ApplyResources(this.lblRight, "lblRight");

            this.lblRight.Name = "lblRight";

            // 

            // nudBottom

            // 

            resources.ApplyResources(this.nudBottom, "nudBottom");

            this.nudBottom.Maximum = new decimal(new int[] {

            999,

            0,

            0,

            0});

            this.nudBottom.Name = "nudBottom";

            this.nudBottom.ValueChanged += new System.EventHandler(this.nud_ValueChanged);

            // 

            // lblBottom

            // 

            resources.ApplyResources(this.lblBottom, "lblBottom");

            this.lblBottom.Name = "lblBottom";

            // 

            // pbPage

            // 

            resources.ApplyResources(this.pbPage, "pbPage");

            this.pbPage.Name = "pbPage";

            this.pbPage.TabStop = false;

            // 

            // GLMarginSettings

            // 

            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.pbPage);

            this.Controls.Add(this.nudBottom);

            this.Controls.Add(this.lblBottom);

            this.Controls.Add(this.nudRight);

            this.Controls.Add(this.lblRight);

            this.Controls.Add(this.nudLeft);

            this.Controls.Add(this.lblLeft);

            this.Controls.Add(this.nudTop);

            this.Controls.Add(this.lblTop);

            this.Name = "GLMarginSettings";

            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.pbPage)).EndInit();

            this.ResumeLayout(false);

            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblTop;

        private System.Windows.Forms.NumericUpDown nudTop;

        private System.Windows.Forms.NumericUpDown nudLeft;

        private System.Windows.Forms.Label lblLeft;

        private System.Windows.Forms.NumericUpDown nudRight;

        private System.Windows.Forms.Label lblRight;

        private System.Windows.Forms.NumericUpDown nudBottom;

        private System.Windows.Forms.Label lblBottom;

        private System.Windows.Forms.PictureBox pbPage;

    }
}
