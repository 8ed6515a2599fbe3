/*
 * A WinForms user control that shows a row of up to five labels with period information taken from
 * an AstroCycles object, each with a tooltip and a right-click menu. Assigning Acal subscribes to
 * its DataChanged event and calls Reset. Reset hides the whole control when no label is enabled;
 * otherwise it fills each visible label's text and tooltip from the ObjInfo kept in its Tag. Font
 * and ForeColor changes are passed down to the labels, and BackColor changes to the inner flow
 * panel. On right-click, ChartNum picks the Config.ilChart entry handed to the ObjInfo before its
 * menu is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class AstroCalendarPanel : UserControl
    {
        /// <summary>
        /// Used as an index into Config.ilChart when a label is right-clicked, so it must be a
        /// valid index by then.
        /// </summary>
        public int ChartNum { get; set; }

        public AstroCalendarPanel()
        {
            InitializeComponent();
            DoubleBuffered = true;
            Font = AstroFontMap.Font; //fonts are not inherited!
            FontChanged += AstroCalendarPanel_FontChanged;
            ForeColorChanged += AstroCalendarPanel_ForeColorChanged;
            BackColorChanged += AstroCalendarPanel_BackColorChanged;
        }

        private void AstroCalendarPanel_BackColorChanged(object sender, EventArgs e)
        {
            flpCalendar.BackColor = BackColor;
        }

        private void AstroCalendarPanel_ForeColorChanged(object sender, EventArgs e)
        {
            foreach (Control item in flpCalendar.Controls)
                item.ForeColor = ForeColor;
        }

        private void AstroCalendarPanel_FontChanged(object sender, EventArgs e)
        {
            foreach (Control item in flpCalendar.Controls)
                item.Font = Font;
        }


        private AstroCycles acal;

        public AstroCycles Acal
        {
            get { return acal; }
            set
            {
                // Assigning the same object again does nothing. Unsubscribing the old object first
                // keeps a replaced one from still calling Reset on this panel.
                if (acal != value)
                {
                    if (acal != null)
                        acal.DataChanged -= new EventHandler(Acal_DataChanged);
                    acal = value;
                    if (acal != null)
                        acal.DataChanged += new EventHandler(Acal_DataChanged);
                    Reset();
                }
            }
        }

        /// <summary>
        /// A label shows only if its display flag is set and, for all but the year, its calculation
        /// flag is also set. For example, clearing DailyHT hides both the planetary hour and the
        /// tattva labels. The return value lets Reset skip filling the labels when none is shown.
        /// </summary>
        private bool UpdateLabelsVisible()
        {
            bool yv = Acal != null && Acal.DisplayItemsFlags.HasFlag(AstroCycles.DisplayFlags.Year);
            bool sv = Acal != null && Acal.DisplayItemsFlags.HasFlag(AstroCycles.DisplayFlags.SolarDayMonth) && Acal.CalculationFlags.HasFlag(AstroCycles.CalcFlags.SolarDM);
            bool mv = Acal != null && Acal.DisplayItemsFlags.HasFlag(AstroCycles.DisplayFlags.LunarDayPhase) && Acal.CalculationFlags.HasFlag(AstroCycles.CalcFlags.LunarD);
            bool phv = Acal != null && Acal.DisplayItemsFlags.HasFlag(AstroCycles.DisplayFlags.PlanetaryHour) && Acal.CalculationFlags.HasFlag(AstroCycles.CalcFlags.DailyHT);
            bool ttvv = Acal != null && Acal.DisplayItemsFlags.HasFlag(AstroCycles.DisplayFlags.Tattva) && Acal.CalculationFlags.HasFlag(AstroCycles.CalcFlags.DailyHT);
            bool anyVisible = yv || sv || mv || phv || ttvv;
            Visible = anyVisible;

            lblYear.Visible = yv;
            lblSun.Visible = sv;
            lblMoon.Visible = mv;
            lblPH.Visible = phv;
            lblTtv.Visible = ttvv;
            return anyVisible;
        }

        public void Reset()
        {
            if (Acal == null)
            {
                Visible = false;
                return;
            }
            // Batches the text and size changes of the auto-sizing labels into one layout pass.
            SuspendLayout();
            if (UpdateLabelsVisible())
            {
                // The Tags are refreshed on every Reset, so lbl_MouseDown reads the current
                // ObjInfo.
                lblSun.Tag = Acal.GetObjInfo(AstroCycles.PeriodID.SolarDay);
                lblYear.Tag = Acal.GetObjInfo(AstroCycles.PeriodID.Year);
                lblMoon.Tag = Acal.GetObjInfo(AstroCycles.PeriodID.LunarDay);
                lblPH.Tag = Acal.GetObjInfo(AstroCycles.PeriodID.PlanetaryHour);
                lblTtv.Tag = Acal.GetObjInfo(AstroCycles.PeriodID.Tattva);
                // Labels that are hidden or have no ObjInfo keep their old text. The tooltip is
                // set only when its hint differs from the current one.
                foreach (Control lbl in flpCalendar.Controls)
                {
                    ObjInfo oi = lbl.Tag as ObjInfo;
                    if (oi != null && lbl.Visible)
                    {
                        lbl.Text = oi.Label;
                        if (lbl is TransparentLabel)
                            (lbl as TransparentLabel).AutoResize();
                        if (toolTip.GetToolTip(lbl) != oi.Hint)
                            toolTip.SetToolTip(lbl, oi.Hint);
                    }
                }
            }
            ResumeLayout();
        }

        private void Acal_DataChanged(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Only the right button opens a menu. If GetMenu returns null, no menu is shown.
        /// </summary>
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Control lbl = sender as Control;
                if (lbl != null && lbl.Tag is ObjInfo)
                {
                    ObjInfo oi = lbl.Tag as ObjInfo;
                    if (oi != null)
                    {
                        oi.ILib = Config.ilChart[ChartNum];
                        ContextMenuStrip m = oi.GetMenu(true);
                        if (m != null)
                            m.Show(lbl, e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// The components container also owns toolTip, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            flpCalendar = new FlowLayoutPanelEx();
            lblSun = new TransparentLabel();
            lblYear = new TransparentLabel();
            lblMoon = new TransparentLabel();
            lblPH = new TransparentLabel();
            lblTtv = new TransparentLabel();
            toolTip = new ToolTip(components);
            flpCalendar.SuspendLayout();
            SuspendLayout();
            // 
            // flpCalendar
            // 
            flpCalendar.AutoSize = true;
            flpCalendar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpCalendar.BackColor = Color.Transparent;
            flpCalendar.Controls.Add(lblSun);
            flpCalendar.Controls.Add(lblYear);
            flpCalendar.Controls.Add(lblMoon);
            flpCalendar.Controls.Add(lblPH);
            flpCalendar.Controls.Add(lblTtv);
            flpCalendar.Location = new Point(0, 0);
            flpCalendar.Margin = new Padding(0);
            flpCalendar.Name = "flpCalendar";
            flpCalendar.Size = new Size(94, 13);
            flpCalendar.TabIndex = 0;
            flpCalendar.WrapContents = false;
            // 
            // lblSun
            // 
            lblSun.ImeMode = ImeMode.NoControl;
            lblSun.Location = new Point(14, 0);
            lblSun.Margin = new Padding(0);
            lblSun.Name = "lblSun";
            lblSun.Size = new Size(14, 13);
            lblSun.TabIndex = 4;
            lblSun.TabStop = false;
            lblSun.Text = "S";
            lblSun.TextAlign = ContentAlignment.TopLeft;
            lblSun.UseAntiAlias = false;
            lblSun.UseCompatibleTextRendering = true;
            lblSun.MouseDown += lbl_MouseDown;
            // 
            // lblYear
            // 
            lblYear.ImeMode = ImeMode.NoControl;
            lblYear.Location = new Point(0, 0);
            lblYear.Margin = new Padding(0);
            lblYear.Name = "lblYear";
            lblYear.Size = new Size(14, 13);
            lblYear.TabIndex = 8;
            lblYear.TabStop = false;
            lblYear.Text = "Y";
            lblYear.TextAlign = ContentAlignment.TopLeft;
            lblYear.UseAntiAlias = false;
            lblYear.UseCompatibleTextRendering = true;
            lblYear.MouseDown += lbl_MouseDown;
            // 
            // lblMoon
            // 
            lblMoon.ImeMode = ImeMode.NoControl;
            lblMoon.Location = new Point(28, 0);
            lblMoon.Margin = new Padding(0);
            lblMoon.Name = "lblMoon";
            lblMoon.Size = new Size(16, 13);
            lblMoon.TabIndex = 5;
            lblMoon.TabStop = false;
            lblMoon.Text = "M";
            lblMoon.TextAlign = ContentAlignment.TopLeft;
            lblMoon.UseAntiAlias = false;
            lblMoon.UseCompatibleTextRendering = true;
            lblMoon.MouseDown += lbl_MouseDown;
            // 
            // lblPH
            // 
            lblPH.ImeMode = ImeMode.NoControl;
            lblPH.Location = new Point(44, 0);
            lblPH.Margin = new Padding(0);
            lblPH.Name = "lblPH";
            lblPH.Size = new Size(22, 13);
            lblPH.TabIndex = 6;
            lblPH.TabStop = false;
            lblPH.Text = "PH";
            lblPH.TextAlign = ContentAlignment.TopLeft;
            lblPH.UseAntiAlias = false;
            lblPH.UseCompatibleTextRendering = true;
            lblPH.MouseDown += lbl_MouseDown;
            // 
            // lblTtv
            // 
            lblTtv.ImeMode = ImeMode.NoControl;
            lblTtv.Location = new Point(66, 0);
            lblTtv.Margin = new Padding(0);
            lblTtv.Name = "lblTtv";
            lblTtv.Size = new Size(28, 13);
            lblTtv.TabIndex = 7;
            lblTtv.TabStop = false;
            lblTtv.Text = "TTV";
            lblTtv.TextAlign = ContentAlignment.TopLeft;
            lblTtv.UseAntiAlias = false;
            lblTtv.UseCompatibleTextRendering = true;
            lblTtv.MouseDown += lbl_MouseDown;
            // 
            // AstroCalendarPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(flpCalendar);
            Margin = new Padding(3, 0, 3, 0);
            Name = "AstroCalendarPanel";
            Size = new Size(94, 13);
            flpCalendar.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        private TransparentLabel lblMoon;
        private TransparentLabel lblPH;
        private TransparentLabel lblTtv;
        /// <summary>
        /// Public, so code outside the control can reach the tooltips set in Reset.
        /// </summary>
        public ToolTip toolTip;
        private FlowLayoutPanelEx flpCalendar;

        #endregion


        private TransparentLabel lblSun;
        private TransparentLabel lblYear;
    }
}
