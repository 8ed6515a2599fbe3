/*
 * Shows the BMP characters that the AstroFontMap font maps as a grid of 32-pixel buttons, with an
 * enlarged preview and the hex code of the focused one. The constructor finds the font file, reads
 * its code points with FontCodes and adds one button per code to flpMap. Focusing a button runs
 * Lbl_Enter, which updates the preview, the code label and ActiveLabel. OK replaces, and Add
 * appends to, the text of the caller-set textBox and pushes it through its data bindings. A close
 * by the user only hides the form, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using Garvevia.Properties;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;

namespace Garvevia.ui
{
    public class FrmCharMap : Form
    {
        /// <summary>
        /// Set by the caller; while it is null, OK and Add do nothing.
        /// </summary>
        public Control textBox;
        /// <summary>
        /// Last focused glyph button, kept by Lbl_Enter as the starting point for Up and Down
        /// moves.
        /// </summary>
        private Control ActiveLabel;

        private IContainer components;
        private FlowLayoutPanel flpMap;
        private Panel panel1;
        private Button btnOK;
        private Label lblZoom;
        private Label lblCode;
        private Button btnAdd;

        public FrmCharMap()
        {
            InitializeComponent();

            lblZoom.Font = new Font(AstroFontMap.FontFamily, 28);
            // The glyph table is read straight from the font file's cmap (WPF's GlyphTypeface is
            // not there on Mono).
            // An installed font has no file beside the program: fontconfig names its file.
            string fontFile = AstroFontMap.FontInstalled ? InstalledFontFile(AstroFontMap.FontFamily.Name) : AstroFontMap.FontFileName;
            // If the file is missing or has no usable cmap, the set is empty: no buttons are made
            // and no glyph is preselected.
            SortedSet<int> codes = FontCodes(fontFile);
            if (codes.Count > 0)
            {
                Button lbl;
                // One Font instance is shared by every button.
                Font f = new Font(AstroFontMap.FontFamily, 12);
                foreach (int code in codes)
                {
                    lbl = new Button();
                    lbl.FlatStyle = FlatStyle.Standard;
                    lbl.Font = f;
                    lbl.Height = 32;
                    lbl.Width = 32;
                    lbl.Margin = new Padding(0);
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.BackColor = SystemColors.Window;
                    lbl.Enter += Lbl_Enter;
                    lbl.PreviewKeyDown += Lbl_PreviewKeyDown;
                    lbl.Text = char.ConvertFromUtf32(code);
                    // Lbl_Enter reads the code point back from Tag to show its hex value.
                    lbl.Tag = code;
                    flpMap.Controls.Add(lbl);
                }

                // Going through the property selects the matching button, if the font maps this
                // character.
                SelectedGlyph = "♈";
            }
        }

        /// <summary> File of an installed font family as fontconfig matches it; empty when fc-match is not there. </summary>
        private static string InstalledFontFile(string family)
        {
            try
            {
                // With -f %{file}, fc-match prints only the path of the best-matching font file.
                var psi = new System.Diagnostics.ProcessStartInfo("fc-match", "-f %{file} \"" + family + "\"")
                    { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
                using (var p = System.Diagnostics.Process.Start(psi))
                    return p.StandardOutput.ReadToEnd().Trim();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Raised when fc-match cannot be started. The empty path then fails File.Exists in
                // FontCodes.
                return "";
            }
        }

        /// <summary> Code points of the BMP that a TrueType/OpenType font maps (cmap format 4). </summary>
        private static SortedSet<int> FontCodes(string path)
        {
            var codes = new SortedSet<int>();
            if (!File.Exists(path))
                return codes;
            byte[] b = File.ReadAllBytes(path);
            // Font data is big-endian: U16 joins two bytes high-first, and U32 joins two U16
            // values.
            int U16(int o) => (b[o] << 8) | b[o + 1];
            int U32(int o) => (U16(o) << 16) | U16(o + 2);
            int cmap = 0;
            // The table directory holds the table count at offset 4 and 16-byte records from
            // offset 12. Each record has its tag first and its offset at +8. If no 'cmap' tag is
            // found, cmap stays 0 and the next loop never runs.
            for (int i = 0, n = U16(4); i < n; i++)
                if (U32(12 + 16 * i) == 0x636D6170) // 'cmap'
                    cmap = U32(12 + 16 * i + 8);
            // Encoding records are 8 bytes each, starting at cmap+4: platform ID, encoding ID,
            // then the subtable offset at +4.
            for (int i = 0, n = U16(cmap + 2); cmap > 0 && i < n; i++)
            {
                int sub = cmap + U32(cmap + 4 + 8 * i + 4);
                // Only platform 3 subtables in format 4 are read. The first one found ends the
                // search through break.
                if (U16(cmap + 4 + 8 * i) != 3 || U16(sub) != 4)
                    continue;
                // Format 4 stores segment count times two at +6, end codes from +14, then a 2-byte
                // pad, then start codes. For example, a value of 8 gives 4 segments, and a segment
                // from 0x20 to 0x7E adds 95 codes. Code 0xFFFF is skipped.
                int segs = U16(sub + 6) / 2, ends = sub + 14, starts = ends + 2 * segs + 2;
                for (int s = 0; s < segs; s++)
                    for (int c = U16(starts + 2 * s); c <= U16(ends + 2 * s) && c < 0xFFFF; c++)
                        codes.Add(c);
                break;
            }
            return codes;
        }

        private void Lbl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Buttons are 32 pixels wide with zero margin, so this is the number per row. For
            // example, 320 pixels gives 10, and each key press then makes 9 SelectNextControl
            // steps. Each step starts from ActiveLabel as Lbl_Enter last set it.
            int intLabelsPerRow = flpMap.ClientSize.Width / 32;
            if (e.KeyCode == Keys.Up)
                for (int i = 1; i < intLabelsPerRow; i++)
                    flpMap.SelectNextControl(ActiveLabel, false, false, false, false);
            else if (e.KeyCode == Keys.Down)
                for (int i = 1; i < intLabelsPerRow; i++)
                    flpMap.SelectNextControl(ActiveLabel, true, false, false, false);
        }

        public string SelectedGlyph
        {
            get { return lblZoom.Text; }
            set
            {
                // Only a changed value searches the buttons. When none has this text, only the
                // preview changes.
                if (lblZoom.Text != value)
                {
                    lblZoom.Text = value;
                    foreach (Control c in flpMap.Controls)
                        if (c.Text == lblZoom.Text)
                        {
                            c.Select();
                            return;
                        }
                }
            }
        }

        private void Lbl_Enter(object sender, EventArgs e)
        {
            Button lbl = sender as Button;
            if (lbl != null)
            {
                lblZoom.Text = lbl.Text;
                int code = (int)lbl.Tag;
                // The code is shown as at least four hex digits: 0x41 becomes "0041".
                lblCode.Text = string.Format("{0:X4}", code);
                ActiveLabel = lbl;
            }
        }

        private void flpMap_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (textBox != null)
            {
                textBox.Text = SelectedGlyph;
                // WriteValue pushes the new text to each bound data source at once.
                foreach (Binding binding in textBox.DataBindings)
                    binding.WriteValue();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (textBox != null)
            {
                // Appends to the existing text rather than replacing it.
                textBox.Text = string.Format("{0}{1}",textBox.Text, SelectedGlyph); ;
                foreach (Binding binding in textBox.DataBindings)
                    binding.WriteValue();
            }
        }

        private void FrmCharMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved before the close is cancelled, so the window state is kept on every kind of
            // close.
            Misc.SaveFormSettings(this);
            // When the user closes it, cancelling the close and hiding keeps this instance alive for
            // reuse, so its position is saved on every close, not only when disposed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void FrmCharMap_Load(object sender, EventArgs e)
        {
            Misc.RestoreFormSettings(this, true, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every resource has been applied, so the controls are
        /// arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCharMap));
            flpMap = new FlowLayoutPanel();
            panel1 = new Panel();
            btnAdd = new Button();
            lblCode = new Label();
            lblZoom = new Label();
            btnOK = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // flpMap
            // 
            resources.ApplyResources(flpMap, "flpMap");
            flpMap.Name = "flpMap";
            flpMap.PreviewKeyDown += flpMap_PreviewKeyDown;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnAdd);
            panel1.Controls.Add(lblCode);
            panel1.Controls.Add(lblZoom);
            panel1.Controls.Add(btnOK);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(btnAdd, "btnAdd");
            btnAdd.Name = "btnAdd";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // lblCode
            // 
            resources.ApplyResources(lblCode, "lblCode");
            lblCode.Name = "lblCode";
            // 
            // lblZoom
            // 
            lblZoom.BackColor = SystemColors.Window;
            lblZoom.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(lblZoom, "lblZoom");
            lblZoom.Name = "lblZoom";
            lblZoom.UseCompatibleTextRendering = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // FrmCharMap
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flpMap);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "FrmCharMap";
            FormClosing += FrmCharMap_FormClosing;
            Load += FrmCharMap_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
