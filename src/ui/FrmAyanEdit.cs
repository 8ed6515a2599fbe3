/*
 * Edits one ayanamsa entry of a ZodiacCollection at a time, chosen with the nudIndex spinner.
 * OpenCurrentAyan copies the stored entry into _ayanSource's working copy _ayan, which bsAyan
 * binds to the controls, so edits touch only the copy. Leaving an entry by OK, New or changing the
 * index first runs bntOK_Click: it compares copy and source, asks to save, then copies the edits
 * back or appends a new entry and saves the collection. CheckCustom runs after each rebind so the
 * buttons match the entry.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvevia.Properties;

namespace Garvevia.ui
{
	/// <summary>
	/// Dialog form to edit Ayanamsa fields
	/// </summary>
	public class FrmAyanEdit : Form
	{
		/// <summary>
		/// Working copy bound to the controls; replaced on every rebind.
		/// </summary>
		private Ayanamsa _ayan;
		/// <summary>
		/// Entry the copy is compared against and, on save, copied into.
		/// </summary>
		private Ayanamsa _ayanSource;
		private ZodiacCollection _zc;
		/// <summary>
		/// Index of the open entry in _zc; -1 marks a new entry not yet added.
		/// </summary>
		private int _currentIndex;

		private IContainer components;
		private Label label1;
		private TextBox txtName;
		private Label label2;
		private Label label3;
		private NumericUpDown nudPrecession;
		private Label label4;
		private CheckBox chkNoNutations;
		private Button btnDelete;
		private Button btnOK;
		private AMS.TextBox.DateTextBox usrInitDate;
		private DegreeTextBox usrInitValue;
		private Button btnNew;
		private NumericUpDown nudIndex;
		private BindingSource bsAyan;
		private TextBox txbStar;
		private Label lblStar;
		private TabControl tcnModel;
		private TabPage tabPrecession;
		private TabPage tabStar;
		private Label lblPosition;
		private DegreeTextBox dtbInitValue;
		private Label lblStarName;
		private Button btnCheck;
		private ToolTip toolTip1;
		private TabPage tabBirth;
		private Label lblBirth;
		private CheckBox chkBC;
		private CheckBox chkAtDate;
		private CheckBox chkBC1;
		private AMS.TextBox.DateTextBox dtbInitDate;
		private CheckBox chkNaturalPrecession;
		private Button btnDefault;
		private Label label5;
		private TabPage tabFormula;
		private Button btnFormulaCheck;
		private TextBox txbFormula;
		private Label label6;
	
		/// <summary>
		/// Read after closing; stays -1 if a new entry was never saved.
		/// </summary>
		public int CurrentIndex { get { return _currentIndex; } }
	
		public FrmAyanEdit(ZodiacCollection zc, int index)
		{
			InitializeComponent();

			_zc = zc;
			// Clamps the start index so it is never below the first sidereal entry.
			_currentIndex = Math.Max(index, _zc.FirstSiderealIndex);

			OpenCurrentAyan();

			nudIndex.Minimum = _zc.FirstSiderealIndex;
		}

		private void FrmAyanEdit_Load(object sender, EventArgs e)
		{
			nudIndex.Maximum = _zc.Count - 1;

			if (_currentIndex > 0)
			{
				nudIndex.Value = _currentIndex;
			}

			btnDelete.Left = btnDefault.Left;

			// Several pairs of controls share one property (BC, InitDate, InitVal, StarName), so
			// each model tab shows the same values.
			txtName.DataBindings.Add("Text", bsAyan, "DisplayName");
			chkAtDate.DataBindings.Add("Checked", bsAyan, "StarOnDate");
			chkBC.DataBindings.Add("Checked", bsAyan, "BC");
			chkBC1.DataBindings.Add("Checked", bsAyan, "BC");
			chkNaturalPrecession.DataBindings.Add("Checked", bsAyan, "NaturalPrecession");
			chkNoNutations.DataBindings.Add("Checked", bsAyan, "NoNutation");
			dtbInitDate.DataBindings.Add("Value", bsAyan, "InitDate");
			dtbInitValue.DataBindings.Add("Value", bsAyan, "InitVal");
			nudPrecession.DataBindings.Add("Value", bsAyan, "Precession");
			txbFormula.DataBindings.Add("Text", bsAyan, "StarName");
			txbStar.DataBindings.Add("Text", bsAyan, "StarName");
			usrInitDate.DataBindings.Add("Value", bsAyan, "InitDate");
			usrInitValue.DataBindings.Add("Value", bsAyan, "InitVal");

			// OnPropertyChanged writes ModelInd as soon as the tab changes, not on validation.
			tcnModel.DataBindings.Add("SelectedIndex", bsAyan, "ModelInd", false, DataSourceUpdateMode.OnPropertyChanged);
		}

		private void bntOK_Click(object sender, EventArgs e)
		{
			// Commits pending control edits into _ayan before the comparison below.
			BindingContext[this].EndCurrentEdit();

			if (!_ayanSource.Equals(_ayan))
			{
				if (MessageBox.Show(Str.RES_fileSaveConfirm, Str.RES_dlgConfirm, MessageBoxButtons.YesNo) ==
					DialogResult.Yes)
				{
					// An index of 0 or more means the source is the collection's own entry, so
					// copying into it updates the collection.
					if (_currentIndex >= 0)
					{
						_ayanSource.CopyFrom(_ayan);
					}
					else
					{
						_zc.Add(new Zodiac(_ayan));
						// The appended entry becomes current and the spinner's range grows to
						// reach it.
						_currentIndex = _zc.Count - 1;
						nudIndex.Maximum = _currentIndex;
					}
					_zc.Save();
				}
			}
		}

		private void CheckCustom()
		{
			btnDefault.Enabled = btnDefault.Visible = !_ayan.IsCustom;

			txtName.Enabled = _ayan.IsCustom;
			btnDelete.Visible = _ayan.IsCustom;
			btnDelete.Enabled = _ayan.IsCustom;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			// Offers to save the entry being left before replacing it.
			bntOK_Click(sender, e);

			_ayanSource = new Ayanamsa(true);
			_currentIndex = -1;

			_ayan = new Ayanamsa(true);
			bsAyan.DataSource = _ayan;
			bsAyan.ResetBindings(false);
			lblStarName.Text = "";

			CheckCustom();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(
					String.Format("{0} '{1}'?", Str.GetResourceString("stDeleteItem", "Are you sure to delete"),
					              Str.GetResourceString(_ayan.Name)),
					Str.GetResourceString("stDeleteCaption", "Delete"),
					MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Removal happens only for indexes above 0; the form then opens the last entry.
				if (_currentIndex > 0)
				{
					_zc.RemoveAt(_currentIndex);
					_zc.Save();
				}
				_currentIndex = _zc.Count - 1;
				nudIndex.Maximum = _zc.Count - 1;
				OpenCurrentAyan();
			}
		}

		private void OpenCurrentAyan()
		{
			if (_currentIndex > 0)
			{
				_ayanSource = _zc[_currentIndex].Ayan;
			}

			_ayan = new Ayanamsa(_ayanSource);
			bsAyan.DataSource = _ayan;
			bsAyan.ResetBindings(false);
			lblStarName.Text = _ayan.FindStar() ?? "???";

			CheckCustom();
		}

		/// <summary>
		/// Ignores changes made while the form is hidden, such as setting the range or value before
		/// showing it.
		/// </summary>
		private void nudIndex_ValueChanged(object sender, EventArgs e)
		{
			if (!Visible)
			{
				return;
			}

			bntOK_Click(sender, e);

			_currentIndex = (int) nudIndex.Value;
			OpenCurrentAyan();
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			// Pushes the tab and star text straight into _ayan so FindStar sees them before any
			// binding commit.
			_ayan.ModelInd = tcnModel.SelectedIndex;
			_ayan.StarName = txbStar.Text;
			lblStarName.Text = _ayan.FindStar() ?? "???";
		}

		private void txbStar_Validated(object sender, EventArgs e)
		{
		}

		private void chkNaturalPrecession_CheckedChanged(object sender, EventArgs e)
		{
			nudPrecession.Enabled = !chkNaturalPrecession.Checked;
		}

		private void tabModel_SelectedIndexChanged(object sender, EventArgs e)
		{ }

		private void btnDefault_Click(object sender, EventArgs e)
		{
			Ayanamsa ayan;
			// Only the working copy is reset, so the next OK sees a difference and asks to save.
			if (AyanamsaCollection.DefaultValues.TryGetValue(_ayan.Name, out ayan))
			{
				_ayan = new Ayanamsa(ayan);
				bsAyan.DataSource = _ayan;
				bsAyan.ResetBindings(false);

				CheckCustom();
			}
		}

		private void btnFormulaCheck_Click(object sender, EventArgs e)
		{
			string text = AstroFormula.CheckSyntaxDtx(txbFormula.Text);
			// A null or empty result from the syntax check means no errors.
			if (String.IsNullOrEmpty(text))
			{
				MessageBox.Show(Str.GetResourceString("exprNoErrors", "No errors found"));
			}
			else
			{
				MessageBox.Show(text);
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

		/// <summary>
		/// In the decimal arrays the fourth int holds scale and sign: {1,0,0,65536} gives 0.1 and
		/// int.MinValue makes 100000 negative, so nudPrecession steps by 0.1 within ±100000.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAyanEdit));
			label1 = new Label();
			txtName = new TextBox();
			label2 = new Label();
			label3 = new Label();
			nudPrecession = new NumericUpDown();
			label4 = new Label();
			chkNoNutations = new CheckBox();
			btnDelete = new Button();
			btnOK = new Button();
			nudIndex = new NumericUpDown();
			btnNew = new Button();
			usrInitDate = new AMS.TextBox.DateTextBox();
			usrInitValue = new DegreeTextBox();
			bsAyan = new BindingSource(components);
			txbStar = new TextBox();
			lblStar = new Label();
			tcnModel = new TabControl();
			tabPrecession = new TabPage();
			chkNaturalPrecession = new CheckBox();
			chkBC = new CheckBox();
			tabStar = new TabPage();
			chkAtDate = new CheckBox();
			chkBC1 = new CheckBox();
			lblPosition = new Label();
			lblStarName = new Label();
			btnCheck = new Button();
			dtbInitDate = new AMS.TextBox.DateTextBox();
			dtbInitValue = new DegreeTextBox();
			tabFormula = new TabPage();
			btnFormulaCheck = new Button();
			txbFormula = new TextBox();
			label6 = new Label();
			tabBirth = new TabPage();
			lblBirth = new Label();
			toolTip1 = new ToolTip(components);
			btnDefault = new Button();
			label5 = new Label();
			((ISupportInitialize)nudPrecession).BeginInit();
			((ISupportInitialize)nudIndex).BeginInit();
			((ISupportInitialize)bsAyan).BeginInit();
			tcnModel.SuspendLayout();
			tabPrecession.SuspendLayout();
			tabStar.SuspendLayout();
			tabFormula.SuspendLayout();
			tabBirth.SuspendLayout();
			SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// txtName
			// 
			resources.ApplyResources(txtName, "txtName");
			txtName.Name = "txtName";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// nudPrecession
			// 
			nudPrecession.DecimalPlaces = 7;
			nudPrecession.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			resources.ApplyResources(nudPrecession, "nudPrecession");
			nudPrecession.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			nudPrecession.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
			nudPrecession.Name = "nudPrecession";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// chkNoNutations
			// 
			resources.ApplyResources(chkNoNutations, "chkNoNutations");
			chkNoNutations.Name = "chkNoNutations";
			toolTip1.SetToolTip(chkNoNutations, resources.GetString("chkNoNutations.ToolTip"));
			chkNoNutations.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			resources.ApplyResources(btnDelete, "btnDelete");
			btnDelete.Image = Resources.DeleteHS;
			btnDelete.Name = "btnDelete";
			btnDelete.UseVisualStyleBackColor = true;
			btnDelete.Click += new EventHandler(btnDelete_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Name = "btnOK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(bntOK_Click);
			// 
			// nudIndex
			// 
			resources.ApplyResources(nudIndex, "nudIndex");
			nudIndex.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			nudIndex.Name = "nudIndex";
			nudIndex.ValueChanged += new EventHandler(nudIndex_ValueChanged);
			// 
			// btnNew
			// 
			resources.ApplyResources(btnNew, "btnNew");
			btnNew.Image = Resources.NewDocumentHS;
			btnNew.Name = "btnNew";
			btnNew.UseVisualStyleBackColor = true;
			btnNew.Click += new EventHandler(btnNew_Click);
			// 
			// usrInitDate
			// 
			usrInitDate.Flags = 65536;
			resources.ApplyResources(usrInitDate, "usrInitDate");
			usrInitDate.Name = "usrInitDate";
			usrInitDate.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			usrInitDate.RangeMin = new DateTime(0L);
			// 
			// usrInitValue
			// 
			resources.ApplyResources(usrInitValue, "usrInitValue");
			usrInitValue.EditMode = DegreeEditMode.Normal;
			usrInitValue.Flags = 262144;
			usrInitValue.Name = "usrInitValue";
			usrInitValue.ShowSeconds = true;
			// 
			// bsAyan
			// 
			bsAyan.DataSource = typeof(Ayanamsa);
			// 
			// txbStar
			// 
			resources.ApplyResources(txbStar, "txbStar");
			txbStar.Name = "txbStar";
			txbStar.Validated += new EventHandler(txbStar_Validated);
			// 
			// lblStar
			// 
			resources.ApplyResources(lblStar, "lblStar");
			lblStar.Name = "lblStar";
			// 
			// tcnModel
			// 
			resources.ApplyResources(tcnModel, "tcnModel");
			tcnModel.Controls.Add(tabPrecession);
			tcnModel.Controls.Add(tabStar);
			tcnModel.Controls.Add(tabFormula);
			tcnModel.Controls.Add(tabBirth);
			tcnModel.Name = "tcnModel";
			tcnModel.SelectedIndex = 0;
			tcnModel.SelectedIndexChanged += new EventHandler(tabModel_SelectedIndexChanged);
			// 
			// tabPrecession
			// 
			tabPrecession.Controls.Add(chkNaturalPrecession);
			tabPrecession.Controls.Add(chkBC);
			tabPrecession.Controls.Add(nudPrecession);
			tabPrecession.Controls.Add(label2);
			tabPrecession.Controls.Add(label3);
			tabPrecession.Controls.Add(label4);
			tabPrecession.Controls.Add(usrInitDate);
			tabPrecession.Controls.Add(usrInitValue);
			resources.ApplyResources(tabPrecession, "tabPrecession");
			tabPrecession.Name = "tabPrecession";
			tabPrecession.UseVisualStyleBackColor = true;
			// 
			// chkNaturalPrecession
			// 
			resources.ApplyResources(chkNaturalPrecession, "chkNaturalPrecession");
			chkNaturalPrecession.Name = "chkNaturalPrecession";
			chkNaturalPrecession.UseVisualStyleBackColor = true;
			chkNaturalPrecession.CheckedChanged += new EventHandler(chkNaturalPrecession_CheckedChanged);
			// 
			// chkBC
			// 
			resources.ApplyResources(chkBC, "chkBC");
			chkBC.Name = "chkBC";
			chkBC.UseVisualStyleBackColor = true;
			// 
			// tabStar
			// 
			tabStar.Controls.Add(chkAtDate);
			tabStar.Controls.Add(chkBC1);
			tabStar.Controls.Add(lblPosition);
			tabStar.Controls.Add(lblStarName);
			tabStar.Controls.Add(btnCheck);
			tabStar.Controls.Add(dtbInitDate);
			tabStar.Controls.Add(dtbInitValue);
			tabStar.Controls.Add(lblStar);
			tabStar.Controls.Add(txbStar);
			resources.ApplyResources(tabStar, "tabStar");
			tabStar.Name = "tabStar";
			tabStar.UseVisualStyleBackColor = true;
			// 
			// chkAtDate
			// 
			resources.ApplyResources(chkAtDate, "chkAtDate");
			chkAtDate.Name = "chkAtDate";
			chkAtDate.UseVisualStyleBackColor = true;
			// 
			// chkBC1
			// 
			resources.ApplyResources(chkBC1, "chkBC1");
			chkBC1.Name = "chkBC1";
			chkBC1.UseVisualStyleBackColor = true;
			// 
			// lblPosition
			// 
			resources.ApplyResources(lblPosition, "lblPosition");
			lblPosition.Name = "lblPosition";
			// 
			// lblStarName
			// 
			resources.ApplyResources(lblStarName, "lblStarName");
			lblStarName.Name = "lblStarName";
			// 
			// btnCheck
			// 
			resources.ApplyResources(btnCheck, "btnCheck");
			btnCheck.Image = Resources.Search_16xMD;
			btnCheck.Name = "btnCheck";
			toolTip1.SetToolTip(btnCheck, resources.GetString("btnCheck.ToolTip"));
			btnCheck.UseVisualStyleBackColor = true;
			btnCheck.Click += new EventHandler(btnCheck_Click);
			// 
			// dtbInitDate
			// 
			dtbInitDate.Flags = 65536;
			resources.ApplyResources(dtbInitDate, "dtbInitDate");
			dtbInitDate.Name = "dtbInitDate";
			dtbInitDate.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			dtbInitDate.RangeMin = new DateTime(0L);
			// 
			// dtbInitValue
			// 
			resources.ApplyResources(dtbInitValue, "dtbInitValue");
			dtbInitValue.EditMode = DegreeEditMode.ZodiacSign;
			dtbInitValue.Flags = 393216;
			dtbInitValue.Name = "dtbInitValue";
			dtbInitValue.ShowSeconds = true;
			// 
			// tabFormula
			// 
			tabFormula.Controls.Add(btnFormulaCheck);
			tabFormula.Controls.Add(label6);
			tabFormula.Controls.Add(txbFormula);
			resources.ApplyResources(tabFormula, "tabFormula");
			tabFormula.Name = "tabFormula";
			tabFormula.UseVisualStyleBackColor = true;
			// 
			// btnFormulaCheck
			// 
			resources.ApplyResources(btnFormulaCheck, "btnFormulaCheck");
			btnFormulaCheck.Name = "btnFormulaCheck";
			btnFormulaCheck.UseVisualStyleBackColor = true;
			btnFormulaCheck.Click += new EventHandler(btnFormulaCheck_Click);
			// 
			// txbFormula
			// 
			resources.ApplyResources(txbFormula, "txbFormula");
			txbFormula.Name = "txbFormula";
			toolTip1.SetToolTip(txbFormula, resources.GetString("txbFormula.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// tabBirth
			// 
			tabBirth.Controls.Add(lblBirth);
			resources.ApplyResources(tabBirth, "tabBirth");
			tabBirth.Name = "tabBirth";
			tabBirth.UseVisualStyleBackColor = true;
			// 
			// lblBirth
			// 
			resources.ApplyResources(lblBirth, "lblBirth");
			lblBirth.Name = "lblBirth";
			// 
			// btnDefault
			// 
			resources.ApplyResources(btnDefault, "btnDefault");
			btnDefault.Image = Resources.RestoreDefaultView_16x;
			btnDefault.Name = "btnDefault";
			toolTip1.SetToolTip(btnDefault, resources.GetString("btnDefault.ToolTip"));
			btnDefault.UseVisualStyleBackColor = true;
			btnDefault.Click += new EventHandler(btnDefault_Click);
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			toolTip1.SetToolTip(label5, resources.GetString("label5.ToolTip"));
			// 
			// FrmAyanEdit
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(label5);
			Controls.Add(btnDefault);
			Controls.Add(tcnModel);
			Controls.Add(nudIndex);
			Controls.Add(btnNew);
			Controls.Add(btnOK);
			Controls.Add(btnDelete);
			Controls.Add(chkNoNutations);
			Controls.Add(txtName);
			Controls.Add(label1);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmAyanEdit";
			Load += new EventHandler(FrmAyanEdit_Load);
			((ISupportInitialize)nudPrecession).EndInit();
			((ISupportInitialize)nudIndex).EndInit();
			((ISupportInitialize)bsAyan).EndInit();
			tcnModel.ResumeLayout(false);
			tabPrecession.ResumeLayout(false);
			tabPrecession.PerformLayout();
			tabStar.ResumeLayout(false);
			tabStar.PerformLayout();
			tabFormula.ResumeLayout(false);
			tabFormula.PerformLayout();
			tabBirth.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
