/*
 * Edits either the sign rulership table or the house significator table in a twelve-row grid that
 * runs in virtual mode, so no cell stores data. CellValueNeeded reads each value from the held
 * rulers object on demand, and CellValuePushed writes edits straight back to it. The constructor
 * that runs decides the layout: the sign version keeps every column and the checkbox panel, while
 * the house version keeps only the two significator columns. Changes through the checkbox bindings
 * or ApplyChanges end in Invalidate, so the grid asks for fresh values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class FrmRulersSgn : FrmFileBased
    {
        /// <summary>
        /// Holds either a RulersSgn or a RulersHou. The two casting properties below give null for
        /// a type that is not held, and the cell handlers test them to pick the data source.
        /// </summary>
        private FlatFileBased _rulers;

        private RulersSgn Rulers => _rulers as RulersSgn;

        private RulersHou HouseSign => _rulers as RulersHou;

        protected override IFlatFileBased FileBasedObj => _rulers;

        /// <summary>
        /// Shared as the DataSource of every combo column, so all of them offer the same bodies.
        /// </summary>
        private List<BodyItem> bodies;

        public FrmRulersSgn()
        {
            InitializeComponent();
        }

        public FrmRulersSgn(RulersSgn rulers, IList<string> fileList) : this()
        {
            Tag = "Rulers";
            _rulers = rulers;
            FileList = fileList;

            bodies = new List<BodyItem>();
            foreach (var obj in BodyGroup.CanBeARuler.Concat(Config.customObj.GetBodies()))
                bodies.Add(new BodyItem(obj));

            for (var i = 0; i < 3; i++)
            {
                var bd = (DataGridViewComboBoxColumn)dgvRulers.Columns[i];
                bd.CellTemplate = new ListComboCell();
                bd.DataSource = bodies;
                // Only the second ruler column switches to the retrograde glyphs, and only while
                // R2Retro is set. Rulers_PropertyChanged applies this choice again later.
                bd.DisplayMember = (i == 1) && (Rulers?.R2Retro ?? false) ? "GlyphRetro" : "Glyph";
                bd.ValueMember = "Obj";
            }

            // There is one row per sign. Row index i is the sign index passed to the indexer and
            // the Get methods, and its header is the enum value i steps after Body.Aries.
            dgvRulers.Rows.Add(12);
            for (byte i = 0; i < 12; i++)
                dgvRulers.Rows[i].HeaderCell.Value = EnumItem<Body>.GetEnumDescription(Body.Aries + i);
            dgvRulers.TopLeftHeaderCell.Value = string.Format("{0}:", Str.GetResourceString("Signs"));

            dgvRulers.DefaultCellStyle.Font = AstroFontMap.Font;

            // With OnPropertyChanged, toggling a box writes R2Retro or R2Night to the object at
            // once.
            chkSecondRetrograde.DataBindings.Add("Checked", Rulers, "R2Retro", false, DataSourceUpdateMode.OnPropertyChanged);
            chkSecondNocturnal.DataBindings.Add("Checked", Rulers, "R2Night", false, DataSourceUpdateMode.OnPropertyChanged);
            Rulers.PropertyChanged += Rulers_PropertyChanged;
        }

        public FrmRulersSgn(RulersHou rulers, IList<string> fileList) : this()
        {
            Tag = "HouseSign";
            _rulers = rulers;
            FileList = fileList;

            bodies = new List<BodyItem>();
            foreach (var obj in BodyGroup.CanBeARuler.Concat(Config.customObj.GetBodies()))
                bodies.Add(new BodyItem(obj));

            for (var i = 0; i < 2; i++)
            {
                var bd = (DataGridViewComboBoxColumn)dgvRulers.Columns[i];
                bd.CellTemplate = new ListComboCell();
                bd.DataSource = bodies;
                bd.DisplayMember = "GlyphedName"; 
                bd.ValueMember = "Obj";
                if (i == 0) bd.HeaderText = Str.GetResourceString("HouseSignificator");
                if (i == 1) bd.HeaderText = Str.GetResourceString("HouseSignificator2");
            }

            dgvRulers.Rows.Add(12);
            for (byte i = 0; i < 12; i++)
                dgvRulers.Rows[i].HeaderCell.Value = Str.IntToRoman(i + 1);
            dgvRulers.TopLeftHeaderCell.Value = string.Format("{0}:", Str.GetResourceString("Houses"));

            dgvRulers.DefaultCellStyle.Font = AstroFontMap.Font;
            
            // Columns from index 2 on read data from Rulers only, so they are hidden along with
            // the retrograde panel.
            for (var i = 2; i < dgvRulers.Columns.Count; i++)
                dgvRulers.Columns[i].Visible = false;
            pnlRetro.Visible = false;
        }

        /// <summary>
        /// Virtual mode keeps no cell values, so invalidating makes the grid read everything again.
        /// </summary>
        protected override void ApplyChanges()
        {
            dgvRulers.Invalidate();
        }

        /// <summary>
        /// Runs on any property change, not just R2Retro: it resets the second column's display
        /// member and repaints.
        /// </summary>
        private void Rulers_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ((DataGridViewComboBoxColumn)dgvRulers.Columns[1]).DisplayMember = Rulers?.R2Retro ?? false ? "GlyphRetro" : "Glyph";
            dgvRulers.Invalidate();
        }

        private void dgvRulers_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // rulingSign is the opposite sign, six places on and wrapped: row 3 gives 9, and row 8
            // gives (8 + 6) % 12 = 2. Columns 5 to 7 describe that sign.
            int signIndex = e.RowIndex, columnIndex = e.ColumnIndex, rulingSign = (e.RowIndex + 6) % 12;

            switch (columnIndex)
            {
                case 0:
                    // HouseSign is tried first, then Rulers. A null at any step yields Body.None.
                    e.Value = HouseSign?[signIndex]?.Ruler1 ?? Rulers?[signIndex]?.Ruler1 ?? Body.None;
                    break;
                case 1:
                    e.Value = HouseSign?[signIndex]?.Ruler2 ?? Rulers?[signIndex]?.Ruler2 ?? Body.None;
                    break;
                case 2:
                    e.Value = Rulers?[signIndex]?.Exaltation ?? Body.None;
                    break;
                case 3:
                    // Passes the retrograde-marked friends as well, so they can be shown apart
                    // from the rest.
                    e.Value = Rulers == null ? null : Str.ToStringList(Rulers.GetFriends(signIndex), true, "", Rulers?.GetFriendsRetro(signIndex));
                    break;
                case 4:
                    e.Value = Rulers == null ? null : Str.ToStringList(Rulers.GetNeutral(signIndex), true);
                    break;
                case 5:
                    e.Value = Rulers == null ? null : Str.ToStringList(Rulers.GetFriends(rulingSign), true, "", Rulers?.GetFriendsRetro(rulingSign));
                    break;
                case 6:
                    // Shows the opposite sign's exaltation as text; Body.None gives an empty
                    // string.
                    e.Value = BodyItem.BodyName(Rulers?[rulingSign].Exaltation ?? Body.None);
                    break;
                default:
                    // Covers the Detriment column and any higher index: it lists the opposite
                    // sign's rulers, with the second ruler marked retrograde when R2Retro is set.
                    e.Value = Rulers?.GetRulers(rulingSign).ToStringList(true, "", Rulers?.R2Retro ?? false ? new[] { Rulers?[rulingSign]?.Ruler2 ?? Body.None } : null);
                    break;
            }
        }

        private void dgvRulers_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only the three combo columns are written back, and a null value is stored as
            // Body.None.
            switch (e.ColumnIndex)
            {
                case 0:
                    if (HouseSign == null)
                        Rulers[e.RowIndex].Ruler1 = (Body)(e.Value ?? (int)Body.None);
                    else
                        HouseSign[e.RowIndex].Ruler1 = (Body)(e.Value ?? (int)Body.None);
                    break;
                case 1:
                    if (HouseSign == null)
                        Rulers[e.RowIndex].Ruler2 = (Body)(e.Value ?? (int)Body.None);
                    else
                        HouseSign[e.RowIndex].Ruler2 = (Body)(e.Value ?? (int)Body.None);
                    break;
                case 2:
                    Rulers[e.RowIndex].Exaltation = (Body)(e.Value ?? (int)Body.None);
                    break;
            }
        }

        private void FrmRulersSgn_Load(object sender, System.EventArgs e)
        {
            Misc.ResizeToFitDgv(this, dgvRulers);
        }

        private void DgvRulers_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps the grid from showing its default error dialog, for
            // example when a stored body is missing from the combo list.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here fixes the indices 0 to 7 that the constructors and cell
        /// handlers rely on.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmRulersSgn));
            dgvRulers = new DataGridView();
            Ruler1 = new DataGridViewComboBoxColumn();
            Ruler2 = new DataGridViewComboBoxColumn();
            Exaltation = new DataGridViewComboBoxColumn();
            Friendship = new DataGridViewTextBoxColumn();
            Neutral = new DataGridViewTextBoxColumn();
            Enmity = new DataGridViewTextBoxColumn();
            Fall = new DataGridViewTextBoxColumn();
            Detriment = new DataGridViewTextBoxColumn();
            pnlRetro = new Panel();
            chkSecondNocturnal = new CheckBox();
            chkSecondRetrograde = new CheckBox();
            ((ISupportInitialize)dgvRulers).BeginInit();
            pnlRetro.SuspendLayout();
            SuspendLayout();
            // 
            // dgvRulers
            // 
            dgvRulers.AllowUserToAddRows = false;
            dgvRulers.AllowUserToDeleteRows = false;
            dgvRulers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRulers.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvRulers.BackgroundColor = SystemColors.Window;
            dgvRulers.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dgvRulers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRulers.Columns.AddRange(new DataGridViewColumn[] { Ruler1, Ruler2, Exaltation, Friendship, Neutral, Enmity, Fall, Detriment });
            resources.ApplyResources(dgvRulers, "dgvRulers");
            dgvRulers.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvRulers.Name = "dgvRulers";
            dgvRulers.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dgvRulers.RowTemplate.Height = 24;
            dgvRulers.VirtualMode = true;
            dgvRulers.CellValueNeeded += dgvRulers_CellValueNeeded;
            dgvRulers.CellValuePushed += dgvRulers_CellValuePushed;
            dgvRulers.DataError += DgvRulers_DataError;
            // 
            // Ruler1
            // 
            resources.ApplyResources(Ruler1, "Ruler1");
            Ruler1.Name = "Ruler1";
            Ruler1.Resizable = DataGridViewTriState.True;
            // 
            // Ruler2
            // 
            resources.ApplyResources(Ruler2, "Ruler2");
            Ruler2.Name = "Ruler2";
            // 
            // Exaltation
            // 
            resources.ApplyResources(Exaltation, "Exaltation");
            Exaltation.Name = "Exaltation";
            // 
            // Friendship
            // 
            resources.ApplyResources(Friendship, "Friendship");
            Friendship.Name = "Friendship";
            Friendship.ReadOnly = true;
            // 
            // Neutral
            // 
            resources.ApplyResources(Neutral, "Neutral");
            Neutral.Name = "Neutral";
            Neutral.ReadOnly = true;
            // 
            // Enmity
            // 
            resources.ApplyResources(Enmity, "Enmity");
            Enmity.Name = "Enmity";
            Enmity.ReadOnly = true;
            // 
            // Fall
            // 
            resources.ApplyResources(Fall, "Fall");
            Fall.Name = "Fall";
            Fall.ReadOnly = true;
            // 
            // Detriment
            // 
            resources.ApplyResources(Detriment, "Detriment");
            Detriment.Name = "Detriment";
            Detriment.ReadOnly = true;
            // 
            // pnlRetro
            // 
            pnlRetro.Controls.Add(chkSecondNocturnal);
            pnlRetro.Controls.Add(chkSecondRetrograde);
            resources.ApplyResources(pnlRetro, "pnlRetro");
            pnlRetro.Name = "pnlRetro";
            // 
            // chkSecondNocturnal
            // 
            resources.ApplyResources(chkSecondNocturnal, "chkSecondNocturnal");
            chkSecondNocturnal.Name = "chkSecondNocturnal";
            chkSecondNocturnal.UseVisualStyleBackColor = true;
            // 
            // chkSecondRetrograde
            // 
            resources.ApplyResources(chkSecondRetrograde, "chkSecondRetrograde");
            chkSecondRetrograde.Name = "chkSecondRetrograde";
            chkSecondRetrograde.UseVisualStyleBackColor = true;
            // 
            // FrmRulersSgn
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(dgvRulers);
            Controls.Add(pnlRetro);
            Name = "FrmRulersSgn";
            Load += FrmRulersSgn_Load;
            Controls.SetChildIndex(pnlRetro, 0);
            Controls.SetChildIndex(dgvRulers, 0);
            ((ISupportInitialize)dgvRulers).EndInit();
            pnlRetro.ResumeLayout(false);
            pnlRetro.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;
        private DataGridView dgvRulers;
        private Panel pnlRetro;
        private CheckBox chkSecondRetrograde;
        private DataGridViewComboBoxColumn Ruler1;
        private DataGridViewComboBoxColumn Ruler2;
        private DataGridViewComboBoxColumn Exaltation;
        private DataGridViewTextBoxColumn Friendship;
        private DataGridViewTextBoxColumn Neutral;
        private DataGridViewTextBoxColumn Enmity;
        private DataGridViewTextBoxColumn Fall;
        private DataGridViewTextBoxColumn Detriment;
        private CheckBox chkSecondNocturnal;

        /// <summary>
        /// Combo list entry for one body: Obj is the value member, and Glyph, GlyphRetro or
        /// GlyphedName is the display member, depending on the column.
        /// </summary>
        private class BodyItem
        {
            public Body Obj { get; set; }

            public string Glyph { get; set; }

            public string GlyphedName { get; set; }

            /// <summary>
            /// Leaves the bare glyph for Sun, Moon, None and the lunar nodes.
            /// </summary>
            public string GlyphRetro => string.Format("{0}{1}", Glyph, (Obj == Body.Sun || Obj == Body.Moon || Obj == Body.None || BodyGroup.LunarNodes.Contains(Obj)) ? "" : Str.SpeedKindGlyph(PlanetSpeed.Retro));

            internal BodyItem(Body obj)
            {
                Obj = obj;
                Glyph = BodyName(obj);
                // GlyphedName stays null when the glyph is empty, as it is for Body.None.
                if (Glyph != "")
                    GlyphedName = string.Format("{0} {1}", Glyph, Str.BodyName(obj));
            }

            internal static string BodyName(Body obj)
            {
                if (obj != Body.None)
                    return Str.BodyName(obj, true);
                return "";
            }
        }
    }
}
