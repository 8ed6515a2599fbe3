/*
 * A Windows Forms dialog that edits one Aspect object through two-way data bindings created when
 * the form loads. The aspect must be supplied through a constructor or the Asp property before the
 * form is shown, because the Load handler binds every editor to it. Changes to the value spinner,
 * the kind combo or the Antis checkbox all lead into CalcAspectType. That method derives the
 * aspect type, the major/minor choice, the value label and the formatted value text. The owner
 * receives the current aspect through the AddNew delegate when the add-new button is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using Com.Windows.Forms;

namespace Garvevia.ui
{
	public class FrmEditAspect : Form
	{
		public delegate void AddNewAspect(Aspect a);

		#region Private Fields

		private IContainer components;
		private Panel panel1;
		private Label lblAspectKind;
		private ComboBox cmbAspectKind;
		private Label lblAspectName;
		private TextBox txtAspectName;
		private Label lblAspectValue;
		private NumericUpDown nudAspectValue;
		private Label lblValueDMS;
		private Label lblAspectType;
		private ComboBox cmbAspectType;
		private Label lblAspectSymbol;
		private ComboBox cmbAspectSymbol;
		private Label lblLineStyle;
		private Button btnCancel;
		private Button btnOK;
		private DashStylePicker dspLineStyle;
		private Label lblAspectColor;
		private ColorPicker clpAspectColor;
		private Label lblOrbExactDMS;
		private NumericUpDown nudOrbExact;
		private Label lblOrbExect;
		private ComboBox cmbDrawStyle;
		private Label lblDrawStyle;
		private RadioButton rdbMinor;
		private RadioButton rdbMajor;
		private CheckBox chkAntis;
		private Button btnAddNew;
		private CheckBox chkDefaultName;
		private Button btnSelectGlyph;
		private ToolTip toolTip1;
		/// <summary>
		/// The aspect being edited; all bindings and calculations read and write this instance
		/// directly, so the caller sees edits even if the dialog is cancelled.
		/// </summary>
		private Aspect _a;
		/// <summary>
		/// Label texts swapped in by CalcAspectType: the designer text for normal aspects, the
		/// resource text when Antis is set.
		/// </summary>
		private string _txtAspectValueStd;
		private string _txtAspectValueAntis;
		private bool _autoCalcType;
		/// <summary>
		/// Format used for lblValueDMS; CalcAspectType resets it to "{0:dms}" on every call and
		/// switches to "{0:Dms$}" only for an antis longitude aspect.
		/// </summary>
		private string _dmsFormat;
		private ColorPicker clpAspectColorEx;
		private Label lblAspectColorEx;
		/// <summary>
		/// Created on the first glyph button click and reused afterwards.
		/// </summary>
		private FrmCharMap frmCM = null;

		/// <summary>
		/// Starts as an empty delegate, so btnAddNew_Click can invoke it without a null check.
		/// </summary>
		public AddNewAspect AddNew;

		#endregion Private Fields

		#region Public Properties

		public Aspect Asp
		{
			get { return _a; }
			set { _a = value; }
		}

		#endregion Public Properties

		#region Public Constructors

		public FrmEditAspect()
		{
			InitializeComponent();
			// Captured before CalcAspectType can overwrite the label, so the standard text can be
			// restored later.
			_txtAspectValueStd = lblAspectValue.Text;
			_txtAspectValueAntis = Str.GetResourceString("txtAspectValueAntis",
				"Axis value in degrees");
			_dmsFormat = "{0:dms}";
			AddNew = delegate(Aspect a) { };
		}

		public FrmEditAspect(Aspect aspect)
			: this()
		{
			_a = aspect;
		}

		public FrmEditAspect(Aspect aspect, string title)
			: this(aspect)
		{
			Text = title;
		}

		#endregion Public Constructors

		#region Private Methods

		/// <summary>
		/// Bindings use OnPropertyChanged, so each edit reaches _a immediately. The ValueChanged
		/// handlers are attached only after their spinners are bound, and the initial label texts
		/// are computed by explicit calls instead.
		/// </summary>
		private void FrmEditAspect_Load(object sender, EventArgs e)
		{
			cmbAspectKind.DataSource = EnumList<AspKind>.GetEnumItemList();
			cmbAspectKind.DisplayMember = "Description";
			cmbAspectKind.ValueMember = "EnumValue";
			rdbMajor.DataBindings.Add("Checked", _a, "Major", false, DataSourceUpdateMode.OnPropertyChanged);
			cmbAspectType.DataSource = EnumList<AspType>.GetEnumItemList();
			cmbAspectType.DisplayMember = "Description";
			cmbAspectType.ValueMember = "EnumValue";
			cmbAspectType.DataBindings.Add("SelectedValue", _a, "Type", false, DataSourceUpdateMode.OnPropertyChanged);
			cmbAspectKind.DataBindings.Add("SelectedValue", _a, "Kind", false, DataSourceUpdateMode.OnPropertyChanged);
			bool autoCalcType = _autoCalcType;
			_autoCalcType = false;
			chkAntis.DataBindings.Add("Checked", _a, "Antis", false, DataSourceUpdateMode.OnPropertyChanged);
			txtAspectName.DataBindings.Add("Text", _a, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
			cmbDrawStyle.DataSource = EnumList<AspDrawStyle>.GetEnumItemList();
			cmbDrawStyle.DisplayMember = "Description";
			cmbDrawStyle.ValueMember = "EnumValue";
			cmbDrawStyle.DataBindings.Add("SelectedValue", _a, "DrawStyle", false, DataSourceUpdateMode.OnPropertyChanged);
			clpAspectColor.DataBindings.Add("Value", _a, "Color", false, DataSourceUpdateMode.OnPropertyChanged);
			// The sender here is the form, not a NumericUpDown, so RecalcValueDMS reads _a.Value;
			// the spinner is not bound yet at this point.
			RecalcValueDMS(sender, e);
			cmbAspectSymbol.Font = AstroFontMap.Font;
			cmbAspectSymbol.DataSource = AstroFontMap.AspChars;
			cmbAspectSymbol.DataBindings.Add("Text", _a, "Symbol", false, DataSourceUpdateMode.OnPropertyChanged);
			nudAspectValue.DataBindings.Add("Value", _a, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
			nudAspectValue.ValueChanged += new EventHandler(RecalcValueDMS);
			nudOrbExact.DataBindings.Add("Value", _a, "OrbExact", false, DataSourceUpdateMode.OnPropertyChanged);
			nudOrbExact.ValueChanged += new EventHandler(RecalcOrbExactDMS);
			RecalcOrbExactDMS(sender, e);
			// Setting this to true raises chkDefaultName_CheckedChanged, which clears _a.Name and
			// disables the name box.
			chkDefaultName.Checked = string.IsNullOrEmpty(_a.SavedName);
			dspLineStyle.DataBindings.Add("Value", _a, "LineStyle", false, DataSourceUpdateMode.OnPropertyChanged);
			_autoCalcType = autoCalcType;
			txtAspectName.Select();
		}

		/// <summary>
		/// Examples: a Longitude kind without Antis takes its type and major flag from
		/// Aspect.GetTypeByValue and Aspect.GetMajor. Latitude and Declination get fixed types with
		/// major false, and any other kind gets Other. Because cmbAspectType and rdbMajor are
		/// bound, these assignments also write Type and Major back to _a.
		/// </summary>
		private void CalcAspectType(Degree d)
		{
			bool majorValue = false;
			_dmsFormat = "{0:dms}";
			AspKind k = _a.Kind;
			AspType t = AspType.Other;
			switch (k)
			{
				case AspKind.Longitude:
					if (_a.Antis)
					{
						t = AspType.AntisLongitude;
						_dmsFormat = "{0:Dms$}";
					}
					else
					{
						t = Aspect.GetTypeByValue(d);
						majorValue = Aspect.GetMajor(d);
					}
					break;
				case AspKind.Latitude:
					t = AspType.Latitude;
					break;
				case AspKind.Declination:
					t = AspType.Declination;
					break;
				default:
					break;
			}

			lblAspectValue.Text = _a.Antis ? _txtAspectValueAntis : _txtAspectValueStd;
			cmbAspectType.SelectedValue = t;
			rdbMajor.Checked = majorValue;
			lblValueDMS.Text = string.Format(_dmsFormat, d);
		}

		private void RecalcValueDMS(object sender, EventArgs e)
		{
			// Values raised by the spinner are read from the control, since the binding may not
			// have pushed them into _a yet.
			double value = sender is NumericUpDown ? (double)((NumericUpDown)sender).Value : _a.Value;
			Degree d = (Degree)value;
			lblValueDMS.Text = string.Format(_dmsFormat, d);
			CalcAspectType(d);
		}

		private void RecalcOrbExactDMS(object sender, EventArgs e)
		{
			double value = sender is NumericUpDown ? (double)((NumericUpDown)sender).Value : _a.OrbExact;
			Degree d = (Degree)value;
			lblOrbExactDMS.Text = string.Format("{0:dms}", d);
		}

		/// <summary>
		/// Sets the spinner range per kind: Latitude and Declination allow 0 to 90 in steps of 1;
		/// antis longitude allows up to 170 in steps of 10; other longitude allows up to 180 in
		/// steps of 5. Lowering Maximum clamps the spinner, for example 120 becomes 90 when
		/// switching to Latitude.
		/// </summary>
		private void cmbAspectKind_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem is null while the combo's data source is being assigned.
			if (cmbAspectKind.SelectedItem == null) return;
			AspKind k = ((EnumItem<AspKind>)cmbAspectKind.SelectedItem).EnumValue;
			double value;
			Degree d;
			switch (k)
			{
				case AspKind.Latitude:
				case AspKind.Declination:
					nudAspectValue.Maximum = 90;
					nudAspectValue.Increment = 1;
					break;
				default:
					if (_a.Antis)
					{
						nudAspectValue.Maximum = 170;
						nudAspectValue.Increment = 10;
					}
					else
					{
						nudAspectValue.Maximum = 180;
						nudAspectValue.Increment = 5;
					}
					break;
			}

			// The value is read from _a rather than the spinner, so the type reflects the aspect's
			// stored value.
			value = _a.Value;
			d = (Degree)value;
			CalcAspectType(d);
		}

		private void clpAspectColor_ValueChanged(object sender, EventArgs e)
		{
			dspLineStyle.LineColor = clpAspectColor.Value;
			dspLineStyle.Refresh();
		}

		private void control_Enter(object sender, EventArgs e)
		{
			// Selects the spinner text so that typing replaces it.
			if (sender is NumericUpDown) (sender as NumericUpDown).Select(0, 10);
			else if (sender is TextBox)
			{
				TextBox txt = (TextBox)sender;
				txt.Select(0, txt.Text.Length);
			}
		}

		private void nudAspectValue_Leave(object sender, EventArgs e)
		{
		}

		private void rdbMajor_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps rdbMinor as the inverse of rdbMajor, because only rdbMajor is bound to Major.
			rdbMinor.Checked = !rdbMajor.Checked;
		}

		private void btnAddNew_Click(object sender, EventArgs e)
		{
			AddNew(_a);
		}

		private void chkAntis_CheckedChanged(object sender, EventArgs e)
		{
			// Written directly so that _a.Antis is current before the range logic reads it,
			// whatever the order of the binding update and this handler.
			_a.Antis = chkAntis.Checked;
			cmbAspectKind_SelectedIndexChanged(sender, e);
		}

		private void chkDefaultName_CheckedChanged(object sender, EventArgs e)
		{
			txtAspectName.Enabled = !chkDefaultName.Checked;
			if (chkDefaultName.Checked)
			{
				// DataBindings[0] is the Text binding added in Load; ReadValue refreshes the box
				// from whatever Name now returns.
				_a.Name = "";
				txtAspectName.DataBindings[0].ReadValue();
			}
		}

		private void btnSelectGlyph_Click(object sender, EventArgs e)
		{
			if (frmCM == null)
			{
				frmCM = new FrmCharMap();
				frmCM.TopMost = true;
			}
			frmCM.SelectedGlyph = Str.CutStr(cmbAspectSymbol.Text, 1, true);
			// The char map writes the chosen glyph into this combo, whose Text is bound to Symbol.
			frmCM.textBox = this.cmbAspectSymbol;
			if (!frmCM.Visible) frmCM.Show();
		}

		#endregion Private Methods

		#region Protected Methods

		/// <summary>
		/// Disposes the designer container, which owns toolTip1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Protected Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Layout and texts come from the form's resources; both spinners start with a maximum of
		/// 180 and four decimal places until cmbAspectKind_SelectedIndexChanged adjusts the value
		/// spinner.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditAspect));
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAddNew = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblAspectKind = new System.Windows.Forms.Label();
			this.cmbAspectKind = new System.Windows.Forms.ComboBox();
			this.lblAspectName = new System.Windows.Forms.Label();
			this.txtAspectName = new System.Windows.Forms.TextBox();
			this.lblAspectValue = new System.Windows.Forms.Label();
			this.nudAspectValue = new System.Windows.Forms.NumericUpDown();
			this.lblValueDMS = new System.Windows.Forms.Label();
			this.lblAspectType = new System.Windows.Forms.Label();
			this.cmbAspectType = new System.Windows.Forms.ComboBox();
			this.lblAspectSymbol = new System.Windows.Forms.Label();
			this.cmbAspectSymbol = new System.Windows.Forms.ComboBox();
			this.lblLineStyle = new System.Windows.Forms.Label();
			this.dspLineStyle = new Com.Windows.Forms.DashStylePicker();
			this.lblAspectColor = new System.Windows.Forms.Label();
			this.clpAspectColor = new Com.Windows.Forms.ColorPicker();
			this.lblOrbExactDMS = new System.Windows.Forms.Label();
			this.nudOrbExact = new System.Windows.Forms.NumericUpDown();
			this.lblOrbExect = new System.Windows.Forms.Label();
			this.cmbDrawStyle = new System.Windows.Forms.ComboBox();
			this.lblDrawStyle = new System.Windows.Forms.Label();
			this.rdbMinor = new System.Windows.Forms.RadioButton();
			this.rdbMajor = new System.Windows.Forms.RadioButton();
			this.chkAntis = new System.Windows.Forms.CheckBox();
			this.chkDefaultName = new System.Windows.Forms.CheckBox();
			this.btnSelectGlyph = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.clpAspectColorEx = new Com.Windows.Forms.ColorPicker();
			this.lblAspectColorEx = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAspectValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOrbExact)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.btnAddNew);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Name = "panel1";
			// 
			// btnAddNew
			// 
			resources.ApplyResources(this.btnAddNew, "btnAddNew");
			this.btnAddNew.Name = "btnAddNew";
			this.toolTip1.SetToolTip(this.btnAddNew, resources.GetString("btnAddNew.ToolTip"));
			this.btnAddNew.UseVisualStyleBackColor = true;
			this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// lblAspectKind
			// 
			resources.ApplyResources(this.lblAspectKind, "lblAspectKind");
			this.lblAspectKind.Name = "lblAspectKind";
			// 
			// cmbAspectKind
			// 
			resources.ApplyResources(this.cmbAspectKind, "cmbAspectKind");
			this.cmbAspectKind.FormattingEnabled = true;
			this.cmbAspectKind.Name = "cmbAspectKind";
			this.cmbAspectKind.SelectedIndexChanged += new System.EventHandler(this.cmbAspectKind_SelectedIndexChanged);
			// 
			// lblAspectName
			// 
			resources.ApplyResources(this.lblAspectName, "lblAspectName");
			this.lblAspectName.Name = "lblAspectName";
			// 
			// txtAspectName
			// 
			resources.ApplyResources(this.txtAspectName, "txtAspectName");
			this.txtAspectName.Name = "txtAspectName";
			this.txtAspectName.Enter += new System.EventHandler(this.control_Enter);
			// 
			// lblAspectValue
			// 
			resources.ApplyResources(this.lblAspectValue, "lblAspectValue");
			this.lblAspectValue.Name = "lblAspectValue";
			// 
			// nudAspectValue
			// 
			resources.ApplyResources(this.nudAspectValue, "nudAspectValue");
			this.nudAspectValue.DecimalPlaces = 4;
			this.nudAspectValue.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.nudAspectValue.Name = "nudAspectValue";
			this.nudAspectValue.Enter += new System.EventHandler(this.control_Enter);
			this.nudAspectValue.Leave += new System.EventHandler(this.nudAspectValue_Leave);
			// 
			// lblValueDMS
			// 
			resources.ApplyResources(this.lblValueDMS, "lblValueDMS");
			this.lblValueDMS.Name = "lblValueDMS";
			// 
			// lblAspectType
			// 
			resources.ApplyResources(this.lblAspectType, "lblAspectType");
			this.lblAspectType.Name = "lblAspectType";
			// 
			// cmbAspectType
			// 
			resources.ApplyResources(this.cmbAspectType, "cmbAspectType");
			this.cmbAspectType.FormattingEnabled = true;
			this.cmbAspectType.Name = "cmbAspectType";
			// 
			// lblAspectSymbol
			// 
			resources.ApplyResources(this.lblAspectSymbol, "lblAspectSymbol");
			this.lblAspectSymbol.Name = "lblAspectSymbol";
			// 
			// cmbAspectSymbol
			// 
			resources.ApplyResources(this.cmbAspectSymbol, "cmbAspectSymbol");
			this.cmbAspectSymbol.FormattingEnabled = true;
			this.cmbAspectSymbol.Name = "cmbAspectSymbol";
			this.toolTip1.SetToolTip(this.cmbAspectSymbol, resources.GetString("cmbAspectSymbol.ToolTip"));
			// 
			// lblLineStyle
			// 
			resources.ApplyResources(this.lblLineStyle, "lblLineStyle");
			this.lblLineStyle.Name = "lblLineStyle";
			// 
			// dspLineStyle
			// 
			resources.ApplyResources(this.dspLineStyle, "dspLineStyle");
			this.dspLineStyle.BackColor = System.Drawing.SystemColors.Window;
			this.dspLineStyle.Context = null;
			this.dspLineStyle.Name = "dspLineStyle";
			this.dspLineStyle.ReadOnly = false;
			this.dspLineStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
			this.dspLineStyle.LineColor = System.Drawing.SystemColors.WindowText;
			this.dspLineStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// lblAspectColor
			// 
			resources.ApplyResources(this.lblAspectColor, "lblAspectColor");
			this.lblAspectColor.Name = "lblAspectColor";
			// 
			// clpAspectColor
			// 
			resources.ApplyResources(this.clpAspectColor, "clpAspectColor");
			this.clpAspectColor.BackColor = System.Drawing.SystemColors.Window;
			this.clpAspectColor.Context = null;
			this.clpAspectColor.Name = "clpAspectColor";
			this.clpAspectColor.ReadOnly = false;
			this.clpAspectColor.Value = System.Drawing.Color.White;
			this.clpAspectColor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.clpAspectColor.ValueChanged += new System.EventHandler(this.clpAspectColor_ValueChanged);
			// 
			// lblOrbExactDMS
			// 
			resources.ApplyResources(this.lblOrbExactDMS, "lblOrbExactDMS");
			this.lblOrbExactDMS.Name = "lblOrbExactDMS";
			// 
			// nudOrbExact
			// 
			resources.ApplyResources(this.nudOrbExact, "nudOrbExact");
			this.nudOrbExact.DecimalPlaces = 4;
			this.nudOrbExact.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.nudOrbExact.Name = "nudOrbExact";
			this.nudOrbExact.Enter += new System.EventHandler(this.control_Enter);
			// 
			// lblOrbExect
			// 
			resources.ApplyResources(this.lblOrbExect, "lblOrbExect");
			this.lblOrbExect.Name = "lblOrbExect";
			// 
			// cmbDrawStyle
			// 
			this.cmbDrawStyle.FormattingEnabled = true;
			resources.ApplyResources(this.cmbDrawStyle, "cmbDrawStyle");
			this.cmbDrawStyle.Name = "cmbDrawStyle";
			// 
			// lblDrawStyle
			// 
			resources.ApplyResources(this.lblDrawStyle, "lblDrawStyle");
			this.lblDrawStyle.Name = "lblDrawStyle";
			// 
			// rdbMinor
			// 
			resources.ApplyResources(this.rdbMinor, "rdbMinor");
			this.rdbMinor.Name = "rdbMinor";
			this.rdbMinor.UseVisualStyleBackColor = true;
			// 
			// rdbMajor
			// 
			resources.ApplyResources(this.rdbMajor, "rdbMajor");
			this.rdbMajor.Checked = true;
			this.rdbMajor.Name = "rdbMajor";
			this.rdbMajor.TabStop = true;
			this.rdbMajor.UseVisualStyleBackColor = true;
			this.rdbMajor.CheckedChanged += new System.EventHandler(this.rdbMajor_CheckedChanged);
			// 
			// chkAntis
			// 
			resources.ApplyResources(this.chkAntis, "chkAntis");
			this.chkAntis.Name = "chkAntis";
			this.chkAntis.UseVisualStyleBackColor = true;
			this.chkAntis.CheckedChanged += new System.EventHandler(this.chkAntis_CheckedChanged);
			// 
			// chkDefaultName
			// 
			resources.ApplyResources(this.chkDefaultName, "chkDefaultName");
			this.chkDefaultName.Name = "chkDefaultName";
			this.chkDefaultName.UseVisualStyleBackColor = true;
			this.chkDefaultName.CheckedChanged += new System.EventHandler(this.chkDefaultName_CheckedChanged);
			// 
			// btnSelectGlyph
			// 
			this.btnSelectGlyph.Image = global::Garvevia.Properties.Resources.Font_16x;
			resources.ApplyResources(this.btnSelectGlyph, "btnSelectGlyph");
			this.btnSelectGlyph.Name = "btnSelectGlyph";
			this.toolTip1.SetToolTip(this.btnSelectGlyph, resources.GetString("btnSelectGlyph.ToolTip"));
			this.btnSelectGlyph.UseVisualStyleBackColor = true;
			this.btnSelectGlyph.Click += new System.EventHandler(this.btnSelectGlyph_Click);
			// 
			// clpAspectColorEx
			// 
			this.clpAspectColorEx.BackColor = System.Drawing.SystemColors.Window;
			this.clpAspectColorEx.Context = null;
			resources.ApplyResources(this.clpAspectColorEx, "clpAspectColorEx");
			this.clpAspectColorEx.Name = "clpAspectColorEx";
			this.clpAspectColorEx.ReadOnly = false;
			this.clpAspectColorEx.Value = System.Drawing.Color.White;
			this.clpAspectColorEx.ForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// lblAspectColorEx
			// 
			resources.ApplyResources(this.lblAspectColorEx, "lblAspectColorEx");
			this.lblAspectColorEx.Name = "lblAspectColorEx";
			// 
			// FrmEditAspect
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSelectGlyph);
			this.Controls.Add(this.chkDefaultName);
			this.Controls.Add(this.chkAntis);
			this.Controls.Add(this.rdbMinor);
			this.Controls.Add(this.rdbMajor);
			this.Controls.Add(this.lblDrawStyle);
			this.Controls.Add(this.cmbDrawStyle);
			this.Controls.Add(this.lblOrbExect);
			this.Controls.Add(this.nudOrbExact);
			this.Controls.Add(this.lblOrbExactDMS);
			this.Controls.Add(this.lblAspectColor);
			this.Controls.Add(this.clpAspectColor);
			this.Controls.Add(this.lblLineStyle);
			this.Controls.Add(this.dspLineStyle);
			this.Controls.Add(this.cmbAspectSymbol);
			this.Controls.Add(this.lblAspectSymbol);
			this.Controls.Add(this.cmbAspectType);
			this.Controls.Add(this.lblAspectType);
			this.Controls.Add(this.lblValueDMS);
			this.Controls.Add(this.nudAspectValue);
			this.Controls.Add(this.lblAspectValue);
			this.Controls.Add(this.txtAspectName);
			this.Controls.Add(this.lblAspectName);
			this.Controls.Add(this.cmbAspectKind);
			this.Controls.Add(this.lblAspectKind);
			this.Controls.Add(this.clpAspectColorEx);
			this.Controls.Add(this.lblAspectColorEx);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEditAspect";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.FrmEditAspect_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudAspectValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOrbExact)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code
	}
}
