/*
 * A dialog that edits one CustomBody, or a Lot, in place: designer bindings link each control to a
 * property of the object held in bsCustomBody, so edits reach the object as the bindings write
 * them. Each constructor sets the data source, hides controls according to the body's kind and the
 * configuration, then calls SetupView, which shows or hides the panels and fits the form's height
 * to what is visible. OK and Apply run CheckBodyItem, which fills in a default ID and glyph and
 * rejects a missing name or formula, before calling EndEdit. The epoch and equinox combos hold
 * Julian-date text; their Validating handlers mirror it into date boxes, and the copy buttons
 * write it back. The body's PropertyChanged event re-runs SetupView on a Kind change; FormClosed
 * unsubscribes it and disposes the glyph chooser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace Garvevia.ui
{
	public partial class FrmCustomBodyDef : Form
	{
		#region .ctor

		public FrmCustomBodyDef()
		{
			InitializeComponent();
			// Set after InitializeComponent so it replaces the designer's font, letting the box
			// show glyphs in the font that AstroFontMap maps them to.
			this.txbGlyph.Font = AstroFontMap.Font;
		}

		/// <summary>
		/// Builds one radio button's binding to BodyType. Format checks the button only when
		/// BodyType equals cbt, and Parse turns a checked state into cbt, so each of the four
		/// buttons owns exactly one type value. An unchecked button writes back the current type (Mono's
		/// Binding throws on a value it cannot convert where .NET skips the write).
		/// </summary>
		private Binding GetTypeBinding(CustomBodyType cbt)
		{
			// OnPropertyChanged writes on each click. Switching from Asteroid to Calculated runs
			// Parse on two buttons: rbtPoint gives Calculated, and rbtObject gives the current
			// BodyType. In either order the stored value ends as Calculated.
			Binding bd = new Binding("Checked", bsCustomBody, "BodyType", false, DataSourceUpdateMode.OnPropertyChanged);
			bd.Format += (s, args) => args.Value = (CustomBodyType)args.Value == cbt;
			bd.Parse += (s, args) => args.Value = (bool)args.Value ? cbt : cBody.BodyType;
			return bd;
		}

		public FrmCustomBodyDef(CustomBody cb, IList<CustomBody> list)
			: this()
		{
			// A null body means a new one with an empty ID and Fictive kind.
			if (cb == null) cBody = new CustomBody("", CustomBodyKind.Fictive); else cBody = cb;
			this._list = list;
			// This replaces the designer's typeof(CustomBody) placeholder, so every designer
			// binding now reads and writes this instance.
			this.bsCustomBody.DataSource = this.cBody;
			// A planet gets no type bindings and its type group is hidden, so its BodyType cannot
			// be changed here.
			if (cBody.Kind != CustomBodyKind.Planet)
			{
				rbtGeo.DataBindings.Add(GetTypeBinding(CustomBodyType.GeocentricFictive));
				rbtHelio.DataBindings.Add(GetTypeBinding(CustomBodyType.HeliocentricFictive));
				rbtObject.DataBindings.Add(GetTypeBinding(CustomBodyType.Asteroid));
				rbtPoint.DataBindings.Add(GetTypeBinding(CustomBodyType.Calculated));
			}
			else
				grbType.Visible = false;

			// The tooltip shows the same URL that lblNasa_LinkClicked opens.
			toolTip1.SetToolTip(lblNasa, Garvevia.Properties.Settings.Default.NasaSboUrl);

			if (Config.LimitLocalNames)
			{
				lblLocalName.Visible = false;
				txbLocalName.Visible = false;
				lblLocalComment.Visible = false;
				txbLocalComment.Visible = false;
				btnLocalCommentEdit.Visible = false;
				// The panel is cut at the top edge of the local-name box, plus 2 pixels, so
				// whatever lies at or below that edge is clipped instead of leaving a gap.
				pnlMain.Height = txbLocalName.Top + 2;
			}

			// SetupView needs cBody and _list, so it runs only after both are assigned.
			SetupView();
			cBody.PropertyChanged += new PropertyChangedEventHandler(CBody_PropertyChanged);
		}

		/// <summary>
		/// For a Lot there is no list, so SetupView shows no cues and CheckBodyItem generates no
		/// ID. Unlike the other constructor, it does not subscribe to PropertyChanged.
		/// </summary>
		public FrmCustomBodyDef(Lot cb, bool idenabled = true, bool commentvisible = true)
			: this()
		{
			this.cBody = cb;
			this._list = null;
			this.bsCustomBody.DataSource = this.cBody;
			this.grbType.Visible = false;
			if (Config.LimitLocalNames)
			{
				this.lblLocalName.Visible = false;
				this.txbLocalName.Visible = false;
				this.lblLocalComment.Visible = false;
				this.txbLocalComment.Visible = false;
				this.btnLocalCommentEdit.Visible = false;
				this.pnlMain.Height = txbLocalName.Top + 2;
			}
			this.lblSize.Visible = false;
			this.nudSize.Visible = false;
			if (!commentvisible)
			{
				this.lblComment.Visible = false;
				this.txbComment.Visible = false;
				this.btnCommentEdit.Visible = false;
				this.lblLocalComment.Visible = false;
				this.txbLocalComment.Visible = false;
				this.btnLocalCommentEdit.Visible = false;
			}
			SetupView();
			// The width is capped at 750 or the screen's working width, whichever is smaller. A
			// 1024-pixel working area gives 750, and a 640-pixel one gives 640.
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Rectangle rc = Screen.FromControl(this).WorkingArea;
			this.Width = Math.Min(rc.Width, 750);
			// This comes after SetupView, which also sets txbID.Enabled, so the caller's flag
			// wins.
			this.txbID.Enabled = idenabled;
		}

		#endregion

		/// <summary>
		/// These are the existing bodies that GenerateID draws a free ID from. It is null for the
		/// Lot constructor, which turns off ID generation and the ID and glyph cues.
		/// </summary>
		private IList<CustomBody> _list;

		private void BuildAutoCompleteFormula()
		{
			EnumItem<Body> e;
			IList<EnumItem<Body>> lst = EnumList<Body>.GetEnumItemList(BodyGroup.LblBodies);
			SortedSet<string> set = new SortedSet<string>();
			var en = lst.GetEnumerator();
			try
			{
				while (en.MoveNext())
				{
					e = en.Current;
					if (!e.Description.Contains(" "))
					{
						set.Add(e.Description);
					}
					set.Add(e.EnumValue.ToString());
				}
			}
			finally
			{
				if (en is IDisposable)
					(en as IDisposable).Dispose();
			}
			atxExpression.AutoCompleteCustomSource.AddRange(set.ToArray());
			atxExpression.AutoCompleteSource = AutoCompleteSource.CustomSource;
			atxExpression.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		#region Events

		private void CBody_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Kind") SetupView();
		}

		/// <summary>
		/// Ctrl+Enter always confirms. Plain Enter confirms only when AcceptFormsOnCtrlEnter is
		/// off. SuppressKeyPress stops the key from also producing a character.
		/// </summary>
		private void FrmCustomBodyDef_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return && e.Control)
				|| (!Garvevia.Properties.Settings.Default.AcceptFormsOnCtrlEnter && e.KeyCode == Keys.Return && !e.Control)
				)
			{
				btnOK_Click(sender, e);
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// The chooser is created once, kept modeless on top, and writes straight into txbGlyph.
		/// Each click only preselects from the current text and shows the chooser if it is hidden.
		/// </summary>
		private void btnSelectGlyph_Click(object sender, EventArgs e)
		{
			if (frmCM == null)
			{
				frmCM = new FrmCharMap();
				frmCM.TopMost = true;
				frmCM.textBox = this.txbGlyph;
			}
			frmCM.SelectedGlyph = Str.CutStr(this.txbGlyph.Text, 1, true);
			if (!frmCM.Visible) frmCM.Show();
		}

		private FrmCharMap frmCM;

		/// <summary>
		/// This is the edited object and the binding source's data source, so bound edits land on
		/// it directly.
		/// </summary>
		private CustomBody cBody { get; set; }

		/// <summary>
		/// A Point or Planet kind hides the orbit panel. The Validating handlers are called with
		/// null arguments so a bad date cannot cancel anything here. Cues display, as placeholder
		/// text, the ID and glyph that CheckBodyItem would fill in. Setting Height to PreferredSize
		/// collapses the space left by hidden panels.
		/// </summary>
		private void SetupView()
		{
			if (cBody == null) return;
			this.pnlExpression.Visible = cBody.BodyType == CustomBodyType.Calculated;
			bool hasOrbit = cBody.Kind != CustomBodyKind.Point && cBody.Kind != CustomBodyKind.Planet;
			this.lblNasa.Visible = this.btnPasteJPL.Visible = cBody.Kind == CustomBodyKind.Asteroid;
			// The ID is editable only for a user body that is not a planet and not redefined.
			this.txbID.Enabled = cBody.IsUser && cBody.Kind != CustomBodyKind.Planet && !cBody.Redefined;
			this.pnlTools.Visible = cBody.Kind != CustomBodyKind.Planet;
			this.pnlOrbit.Visible = hasOrbit;
			if (hasOrbit)
			{
				cmbEpoch_Validating(null, null);
				cmbEquinox_Validating(null, null);
			}
			if (string.IsNullOrWhiteSpace(cBody.ID) && this._list != null)
				RavSoft.CueProvider.SetCue(txbID, Garvevia.CustomBodyTable.GenerateID(this._list, cBody.Kind));
			if (string.IsNullOrWhiteSpace(cBody.Glyph) && cBody.Kind != CustomBodyKind.Planet && !(cBody is Lot) && this._list != null)
				RavSoft.CueProvider.SetCue(txbGlyph, AstroFontMap.Glyph(cBody.Kind.ToString()));
			Size sz = this.PreferredSize;
			this.Height = sz.Height;
		}

		/// <summary>
		/// ParseMJDfromJDstring returning 0 is taken as a failure. On failure the date box keeps
		/// its old value, and focus is held only when a real event is passed; calls from code pass
		/// null. Empty text clears the date box.
		/// </summary>
		private void cmbEpoch_Validating(object sender, CancelEventArgs e)
		{
			string txt = this.cmbEpoch.Text;
			if (!string.IsNullOrWhiteSpace(txt))
			{
				double mjd = EDateTime.ParseMJDfromJDstring(txt);
				if (mjd != 0.0)
				{
					EDateTime dt = new EDateTime(mjd, false);
					this.dttEpoch.SetDateTime(dt.DateTime.Year, dt.DateTime.Month, dt.DateTime.Day, dt.DateTime.Hour, dt.DateTime.Minute);
				}
				else if (e != null) e.Cancel = true;
			}
			else
				this.dttEpoch.Text = "";
		}

		/// <summary>
		/// Invariant culture keeps a '.' decimal point, for example 2451545.5, whatever the user's
		/// locale, so the combo text stays parseable.
		/// </summary>
		private void btnCopyDtEpoch_Click(object sender, EventArgs e)
		{
			object oDate;
			if (!string.IsNullOrWhiteSpace(this.dttEpoch.Text))
			{
				oDate = dttEpoch.Value;
				if (oDate == null) return;
				EDateTime dt = new EDateTime((DateTime)oDate);
				this.cmbEpoch.Text = dt.JD.ToString(CultureInfo.InvariantCulture);
			}
			else
				return;
		}

		private void btnCopyDtEquinox_Click(object sender, EventArgs e)
		{
			object oDate;
			if (!string.IsNullOrWhiteSpace(this.dttEquinox.Text))
			{
				oDate = dttEquinox.Value;
				if (oDate == null) return;
				EDateTime dt = new EDateTime((DateTime)oDate);
				this.cmbEquinox.Text = dt.JD.ToString(CultureInfo.InvariantCulture);
			}
			else
				return;
		}

		/// <summary>
		/// Here unparsable text clears the date box and never cancels validation.
		/// </summary>
		private void cmbEquinox_Validating(object sender, CancelEventArgs e)
		{
			string txt = this.cmbEquinox.Text;
			if (!string.IsNullOrWhiteSpace(txt))
			{
				double mjd = EDateTime.ParseMJDfromJDstring(txt);
				if (mjd == 0.0)
				{
					this.dttEquinox.Text = "";
					return;
				}
				EDateTime dt = new EDateTime(mjd, false);
				this.dttEquinox.SetDateTime(dt.DateTime.Year, dt.DateTime.Month, dt.DateTime.Day, dt.DateTime.Hour, dt.DateTime.Minute);
			}
			else
				this.dttEquinox.Text = "";
		}

		/// <summary>
		/// This syncs only visible date boxes with the bound combo text. It runs on Load and after
		/// a clipboard orbit paste.
		/// </summary>
		private void RefreshDates()
		{
			if (this.cmbEpoch.Visible)
				cmbEpoch_Validating(this, null);
			if (this.cmbEquinox.Visible)
				cmbEquinox_Validating(this, null);
		}

		private void FrmCustomBodyDef_Load(object sender, EventArgs e)
		{
			RefreshDates();
		}

		#region атоматические формулы

		/// <summary>
		/// Empty text passes and clears any error. Otherwise CheckSyntaxCtx returns error text,
		/// where empty means valid. The returned flag drives Validating for the expression box and
		/// the six orbital boxes.
		/// </summary>
		private bool ValidateExpression(Control cnt)
		{
			string err;

			if (cnt == null || string.IsNullOrWhiteSpace(cnt.Text))
			{
				errorProvider1.SetError(cnt, "");
				return true;
			}
			err = AstroFormula.CheckSyntaxCtx(cnt.Text);
			if (string.IsNullOrEmpty(err))
				return true;
			if (cnt is Button)
			{
				err = String.Format("{0}\n{1}", err, Str.GetResourceString("exprSkipCheck", "Press Ctrl-S to skip and bypass validation"));
			}
			errorProvider1.SetError(cnt, err);
			return false;
		}

		private void atxExpression_Validating(object sender, CancelEventArgs e)
		{
			// A cancel keeps focus in the box until the text is fixed or Ctrl+S turns validation
			// off.
			e.Cancel = !ValidateExpression(sender as Control);
		}

		private void atxExpression_Validated(object sender, EventArgs e)
		{
			errorProvider1.SetError(sender as Control, "");
		}

		/// <summary>
		/// The button has CausesValidation off, so it can run a syntax check while the box holds an
		/// invalid formula.
		/// </summary>
		private void btnBuildExpression_Click(object sender, EventArgs e)
		{
			string err = AstroFormula.CheckSyntaxCtx(atxExpression.Text);
			if (!string.IsNullOrEmpty(err))
				MessageBox.Show(err);
			else
				MessageBox.Show(Str.GetResourceString("exprNoErrors", "No errors found"));
		}

		#endregion

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// btnCancel has CausesValidation off, so the dialog can be cancelled while a box is
			// invalid.
			bsCustomBody.CancelEdit();
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The ID and glyph defaults are written to the body before the checks, so they stay even
		/// when this returns false. A user body needs a name, but a Lot needs one only if it has a
		/// formula: a Lot with an empty name and formula passes. A non-Lot Point needs a formula.
		/// Messages quote the field's label text.
		/// </summary>
		private bool CheckBodyItem(out string message)
		{
			string fmt;
			if (string.IsNullOrWhiteSpace(this.cBody.ID) && this._list != null)
				this.cBody.ID = Garvevia.CustomBodyTable.GenerateID(this._list, cBody.Kind);
			if (string.IsNullOrEmpty(cBody.Glyph) && cBody.Kind != CustomBodyKind.Planet && !(cBody is Lot))
			{
				cBody.Glyph = AstroFontMap.Glyph(cBody.Kind.ToString());
				cBody.SizeDiff = AstroFontMap.GlyphSz(cBody.Kind.ToString());
			}
			fmt = Str.GetResourceString("fmtShouldBeNotEmply",
																				 "Field {0} should be not empty");
			message = "";
			if (cBody.IsUser && string.IsNullOrWhiteSpace(cBody.Name)
				&& (!(cBody is Lot) || !string.IsNullOrWhiteSpace(cBody.Formula)))
			{
				message = String.Format(fmt, lblName.Text);
				return false;
			}
			if (!(cBody is Lot) && cBody.Kind == CustomBodyKind.Point && string.IsNullOrWhiteSpace(cBody.Formula))
			{
				message = string.Format(fmt, lblExpression.Text);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The check runs before EndEdit, so an invalid body leaves the dialog open with nothing
		/// committed by this call.
		/// </summary>
		private bool ApplyChanges()
		{
			string message;
			if (!CheckBodyItem(out message))
			{
				MessageBox.Show(message);
				return false;
			}
			this.bsCustomBody.EndEdit();
			return true;
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			ApplyChanges();
		}

		/// <summary>
		/// Setting DialogResult closes a modal dialog, which happens only after ApplyChanges
		/// succeeds.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (ApplyChanges())
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			cBody.Copy();
			SetPasteEnabled();
		}

		/// <summary>
		/// CopyFrom fills the same instance, so the bindings stay attached. ResetBindings rereads
		/// every value, and SetupView runs because the pasted kind may differ.
		/// </summary>
		private void btnPaste_Click(object sender, EventArgs e)
		{
			CustomBody cb;
			if (CustomBody.TryParse(Clipboard.GetText(), out cb))
			{
				cBody.CopyFrom(cb);
				this.bsCustomBody.ResetBindings(false);
				SetupView();
			}
		}

		/// <summary>
		/// After a successful parse, RefreshDates syncs the date boxes. With no text on the
		/// clipboard, the button's tooltip is shown as the instruction.
		/// </summary>
		private void btnPasteJPL_Click(object sender, EventArgs e)
		{
			string txt;
			if (Clipboard.ContainsText())
			{
				if (cBody.ParseJplAsteroid(Clipboard.GetText()))
					RefreshDates();
				else
					MessageBox.Show(Str.GetResourceString("clpInvalidFormat", "Clipboard content has invalid format"));
			}
			else
			{
				txt = this.toolTip1.GetToolTip(btnPasteJPL);
				MessageBox.Show(txt);
			}
		}

		/// <summary>
		/// This runs after Copy and on every CurrentItemChanged, which fires as bound properties
		/// change.
		/// </summary>
		private void SetPasteEnabled()
		{
			btnPaste.Enabled = Clipboard.ContainsText() && CustomBody.CanPaste();
		}

		private void bsCustomBody_CurrentItemChanged(object sender, EventArgs e)
		{
			SetPasteEnabled();
		}

		private void lblNasa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(Garvevia.Properties.Settings.Default.NasaSboUrl);
		}

		/// <summary>
		/// Unsubscribing keeps the body's event from holding this form or calling SetupView after
		/// close. The chooser is not in components, so it is disposed here.
		/// </summary>
		private void FrmCustomBodyDef_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (cBody != null)
				cBody.PropertyChanged -= new PropertyChangedEventHandler(CBody_PropertyChanged);
			if (frmCM != null)
			{
				frmCM.Dispose();
				frmCM = null;
			}
		}

		/// <summary>
		/// For a Lot, only the first line of the icon tooltip is kept, and focus starts in the name
		/// box.
		/// </summary>
		private void FrmCustomBodyDef_Shown(object sender, EventArgs e)
		{
			if (cBody is Lot)
			{
				string txt;
				txt = toolTip1.GetToolTip(lblIconInfo);
				toolTip1.SetToolTip(lblIconInfo, Str.SplitLines(txt, true)[0]);
				if (this.txbName.CanFocus) this.txbName.Focus();
			}
		}

		/// <summary>
		/// Line breaks are removed from the edited note so it fits the one-line bound box.
		/// </summary>
		private void btnCommentEdit_Click(object sender, EventArgs e)
		{
			cBody.EngComment = Str.RemoveLineBreaks(FrmNoteEdit.EditString(cBody.EngComment, lblComment.Text));
		}

		private void btnLocalCommentEdit_Click(object sender, EventArgs e)
		{
			cBody.LocalComment = Str.RemoveLineBreaks(FrmNoteEdit.EditString(cBody.LocalComment, lblLocalComment.Text));
		}


		/// <summary>
		/// Ctrl+S clears the error and turns off validation for the expression box for the rest of
		/// the dialog's life. The key is then passed on to the form's Enter handling.
		/// </summary>
		private void atxExpression_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				if (e.KeyCode == Keys.S)
				{
					errorProvider1.SetError((Control)sender, "");
					e.SuppressKeyPress = true;
					atxExpression.CausesValidation = false;
				}
			}
			this.FrmCustomBodyDef_KeyDown(sender, e);
		}

		/// <summary>
		/// Enter is handled in KeyDown; when it does not confirm the form, the one-line box takes
		/// it as no character (no line break, no beep).
		/// </summary>
		private void atxExpression_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
				e.Handled = true;
		}

		/// <summary>
		/// The six orbital-element boxes, one-line formulas like the expression box.
		/// </summary>
		private void atxMeanAnomaly_KeyPress(object sender, KeyPressEventArgs e)
		{
			atxExpression_KeyPress(sender, e);
		}
		#endregion

		#region Designer

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomBodyDef));
			this.grbType = new System.Windows.Forms.GroupBox();
			this.flpType = new System.Windows.Forms.FlowLayoutPanel();
			this.rbtObject = new System.Windows.Forms.RadioButton();
			this.rbtHelio = new System.Windows.Forms.RadioButton();
			this.rbtGeo = new System.Windows.Forms.RadioButton();
			this.rbtPoint = new System.Windows.Forms.RadioButton();
			this.lblIdentity = new System.Windows.Forms.Label();
			this.txbID = new System.Windows.Forms.TextBox();
			this.bsCustomBody = new System.Windows.Forms.BindingSource(this.components);
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.lblLocalName = new System.Windows.Forms.Label();
			this.txbLocalName = new System.Windows.Forms.TextBox();
			this.lblGlyph = new System.Windows.Forms.Label();
			this.txbGlyph = new System.Windows.Forms.TextBox();
			this.btnSelectGlyph = new System.Windows.Forms.Button();
			this.nudSize = new System.Windows.Forms.NumericUpDown();
			this.lblSize = new System.Windows.Forms.Label();
			this.lblComment = new System.Windows.Forms.Label();
			this.lblLocalComment = new System.Windows.Forms.Label();
			this.txbComment = new System.Windows.Forms.TextBox();
			this.txbLocalComment = new System.Windows.Forms.TextBox();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.btnLocalCommentEdit = new System.Windows.Forms.Button();
			this.btnCommentEdit = new System.Windows.Forms.Button();
			this.lblIconInfo = new System.Windows.Forms.Label();
			this.pnlExpression = new System.Windows.Forms.Panel();
			this.atxExpression = new System.Windows.Forms.TextBox();
			this.btnBuildExpression = new System.Windows.Forms.Button();
			this.lblExpression = new System.Windows.Forms.Label();
			this.pnlOrbit = new System.Windows.Forms.Panel();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.lblNasa = new System.Windows.Forms.LinkLabel();
			this.btnCopyDtEpoch = new System.Windows.Forms.Button();
			this.dttEpoch = new AMS.TextBox.DateTimeTextBox();
			this.btnCopyDtEquinox = new System.Windows.Forms.Button();
			this.dttEquinox = new AMS.TextBox.DateTimeTextBox();
			this.cmbEpoch = new System.Windows.Forms.ComboBox();
			this.lblEpoch = new System.Windows.Forms.Label();
			this.atxInclination = new System.Windows.Forms.TextBox();
			this.atxNode = new System.Windows.Forms.TextBox();
			this.atxPeriapsis = new System.Windows.Forms.TextBox();
			this.atxEccentricity = new System.Windows.Forms.TextBox();
			this.atxSemiAxis = new System.Windows.Forms.TextBox();
			this.atxMeanAnomaly = new System.Windows.Forms.TextBox();
			this.lblInclination = new System.Windows.Forms.Label();
			this.lblNode = new System.Windows.Forms.Label();
			this.lblPeriapsis = new System.Windows.Forms.Label();
			this.lblEccentricity = new System.Windows.Forms.Label();
			this.lblSemiAxis = new System.Windows.Forms.Label();
			this.lblMeanAnomaly = new System.Windows.Forms.Label();
			this.cmbEquinox = new System.Windows.Forms.ComboBox();
			this.lblEquinox = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.pnlTools = new System.Windows.Forms.Panel();
			this.btnPaste = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnPasteJPL = new System.Windows.Forms.Button();
			this.grbType.SuspendLayout();
			this.flpType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsCustomBody)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlExpression.SuspendLayout();
			this.pnlOrbit.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.pnlTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// grbType
			// 
			resources.ApplyResources(this.grbType, "grbType");
			this.grbType.Controls.Add(this.flpType);
			this.grbType.Name = "grbType";
			this.grbType.TabStop = false;
			// 
			// flpType
			// 
			resources.ApplyResources(this.flpType, "flpType");
			this.flpType.Controls.Add(this.rbtObject);
			this.flpType.Controls.Add(this.rbtHelio);
			this.flpType.Controls.Add(this.rbtGeo);
			this.flpType.Controls.Add(this.rbtPoint);
			this.flpType.Name = "flpType";
			// 
			// rbtObject
			// 
			resources.ApplyResources(this.rbtObject, "rbtObject");
			this.rbtObject.Name = "rbtObject";
			this.rbtObject.TabStop = true;
			this.rbtObject.UseVisualStyleBackColor = true;
			// 
			// rbtHelio
			// 
			resources.ApplyResources(this.rbtHelio, "rbtHelio");
			this.rbtHelio.Name = "rbtHelio";
			this.rbtHelio.TabStop = true;
			this.rbtHelio.UseVisualStyleBackColor = true;
			// 
			// rbtGeo
			// 
			resources.ApplyResources(this.rbtGeo, "rbtGeo");
			this.rbtGeo.Name = "rbtGeo";
			this.rbtGeo.TabStop = true;
			this.rbtGeo.UseVisualStyleBackColor = true;
			// 
			// rbtPoint
			// 
			resources.ApplyResources(this.rbtPoint, "rbtPoint");
			this.rbtPoint.Name = "rbtPoint";
			this.rbtPoint.TabStop = true;
			this.rbtPoint.UseVisualStyleBackColor = true;
			// 
			// lblIdentity
			// 
			resources.ApplyResources(this.lblIdentity, "lblIdentity");
			this.lblIdentity.Name = "lblIdentity";
			// 
			// txbID
			// 
			resources.ApplyResources(this.txbID, "txbID");
			this.txbID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "ID", true));
			this.txbID.Name = "txbID";
			// 
			// bsCustomBody
			// 
			this.bsCustomBody.AllowNew = false;
			this.bsCustomBody.DataSource = typeof(Garvevia.CustomBody);
			this.bsCustomBody.CurrentItemChanged += new System.EventHandler(this.bsCustomBody_CurrentItemChanged);
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// txbName
			// 
			resources.ApplyResources(this.txbName, "txbName");
			this.txbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "EngName", true));
			this.txbName.Name = "txbName";
			// 
			// lblLocalName
			// 
			resources.ApplyResources(this.lblLocalName, "lblLocalName");
			this.lblLocalName.Name = "lblLocalName";
			// 
			// txbLocalName
			// 
			resources.ApplyResources(this.txbLocalName, "txbLocalName");
			this.txbLocalName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "LocalName", true));
			this.txbLocalName.Name = "txbLocalName";
			// 
			// lblGlyph
			// 
			resources.ApplyResources(this.lblGlyph, "lblGlyph");
			this.lblGlyph.Name = "lblGlyph";
			// 
			// txbGlyph
			// 
			resources.ApplyResources(this.txbGlyph, "txbGlyph");
			this.txbGlyph.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Glyph", true));
			this.txbGlyph.Name = "txbGlyph";
			// 
			// btnSelectGlyph
			// 
			resources.ApplyResources(this.btnSelectGlyph, "btnSelectGlyph");
			this.btnSelectGlyph.Image = global::Garvevia.Properties.Resources.Font_16x;
			this.btnSelectGlyph.Name = "btnSelectGlyph";
			this.toolTip1.SetToolTip(this.btnSelectGlyph, resources.GetString("btnSelectGlyph.ToolTip"));
			this.btnSelectGlyph.UseVisualStyleBackColor = true;
			this.btnSelectGlyph.Click += new System.EventHandler(this.btnSelectGlyph_Click);
			// 
			// nudSize
			// 
			resources.ApplyResources(this.nudSize, "nudSize");
			this.nudSize.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsCustomBody, "SizeDiff", true));
			this.nudSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.nudSize.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
			this.nudSize.Name = "nudSize";
			// 
			// lblSize
			// 
			resources.ApplyResources(this.lblSize, "lblSize");
			this.lblSize.Name = "lblSize";
			// 
			// lblComment
			// 
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			// 
			// lblLocalComment
			// 
			resources.ApplyResources(this.lblLocalComment, "lblLocalComment");
			this.lblLocalComment.Name = "lblLocalComment";
			// 
			// txbComment
			// 
			resources.ApplyResources(this.txbComment, "txbComment");
			this.txbComment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "EngComment", true));
			this.txbComment.Name = "txbComment";
			// 
			// txbLocalComment
			// 
			resources.ApplyResources(this.txbLocalComment, "txbLocalComment");
			this.txbLocalComment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "LocalComment", true));
			this.txbLocalComment.Name = "txbLocalComment";
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.btnLocalCommentEdit);
			this.pnlMain.Controls.Add(this.btnCommentEdit);
			this.pnlMain.Controls.Add(this.lblIconInfo);
			this.pnlMain.Controls.Add(this.txbID);
			this.pnlMain.Controls.Add(this.txbGlyph);
			this.pnlMain.Controls.Add(this.btnSelectGlyph);
			this.pnlMain.Controls.Add(this.lblGlyph);
			this.pnlMain.Controls.Add(this.nudSize);
			this.pnlMain.Controls.Add(this.txbComment);
			this.pnlMain.Controls.Add(this.lblComment);
			this.pnlMain.Controls.Add(this.txbLocalComment);
			this.pnlMain.Controls.Add(this.lblLocalComment);
			this.pnlMain.Controls.Add(this.lblName);
			this.pnlMain.Controls.Add(this.lblLocalName);
			this.pnlMain.Controls.Add(this.lblSize);
			this.pnlMain.Controls.Add(this.lblIdentity);
			this.pnlMain.Controls.Add(this.txbName);
			this.pnlMain.Controls.Add(this.txbLocalName);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// 
			// btnLocalCommentEdit
			// 
			this.btnLocalCommentEdit.Image = global::Garvevia.Properties.Resources.EditWindow_16x;
			resources.ApplyResources(this.btnLocalCommentEdit, "btnLocalCommentEdit");
			this.btnLocalCommentEdit.Name = "btnLocalCommentEdit";
			this.toolTip1.SetToolTip(this.btnLocalCommentEdit, resources.GetString("btnLocalCommentEdit.ToolTip"));
			this.btnLocalCommentEdit.UseVisualStyleBackColor = true;
			this.btnLocalCommentEdit.Click += new System.EventHandler(this.btnLocalCommentEdit_Click);
			// 
			// btnCommentEdit
			// 
			this.btnCommentEdit.Image = global::Garvevia.Properties.Resources.EditWindow_16x;
			resources.ApplyResources(this.btnCommentEdit, "btnCommentEdit");
			this.btnCommentEdit.Name = "btnCommentEdit";
			this.toolTip1.SetToolTip(this.btnCommentEdit, resources.GetString("btnCommentEdit.ToolTip"));
			this.btnCommentEdit.UseVisualStyleBackColor = true;
			this.btnCommentEdit.Click += new System.EventHandler(this.btnCommentEdit_Click);
			// 
			// lblIconInfo
			// 
			resources.ApplyResources(this.lblIconInfo, "lblIconInfo");
			this.lblIconInfo.Image = global::Garvevia.Properties.Resources.StatusInformationOutline_16x;
			this.lblIconInfo.Name = "lblIconInfo";
			this.toolTip1.SetToolTip(this.lblIconInfo, resources.GetString("lblIconInfo.ToolTip"));
			// 
			// pnlExpression
			// 
			this.pnlExpression.CausesValidation = false;
			this.pnlExpression.Controls.Add(this.atxExpression);
			this.pnlExpression.Controls.Add(this.btnBuildExpression);
			this.pnlExpression.Controls.Add(this.lblExpression);
			resources.ApplyResources(this.pnlExpression, "pnlExpression");
			this.pnlExpression.Name = "pnlExpression";
			// 
			// atxExpression
			// 
			resources.ApplyResources(this.atxExpression, "atxExpression");
			this.atxExpression.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Formula", true));
			this.atxExpression.Name = "atxExpression";
			this.toolTip1.SetToolTip(this.atxExpression, resources.GetString("atxExpression.ToolTip"));
			this.atxExpression.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atxExpression_KeyDown);
			this.atxExpression.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxExpression_KeyPress);
			this.atxExpression.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxExpression.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// btnBuildExpression
			// 
			resources.ApplyResources(this.btnBuildExpression, "btnBuildExpression");
			this.btnBuildExpression.CausesValidation = false;
			this.btnBuildExpression.Name = "btnBuildExpression";
			this.toolTip1.SetToolTip(this.btnBuildExpression, resources.GetString("btnBuildExpression.ToolTip"));
			this.btnBuildExpression.UseVisualStyleBackColor = true;
			this.btnBuildExpression.Click += new System.EventHandler(this.btnBuildExpression_Click);
			// 
			// lblExpression
			// 
			resources.ApplyResources(this.lblExpression, "lblExpression");
			this.lblExpression.Name = "lblExpression";
			// 
			// pnlOrbit
			// 
			this.pnlOrbit.Controls.Add(this.lblSeparator);
			this.pnlOrbit.Controls.Add(this.lblNasa);
			this.pnlOrbit.Controls.Add(this.btnCopyDtEpoch);
			this.pnlOrbit.Controls.Add(this.dttEpoch);
			this.pnlOrbit.Controls.Add(this.btnCopyDtEquinox);
			this.pnlOrbit.Controls.Add(this.dttEquinox);
			this.pnlOrbit.Controls.Add(this.cmbEpoch);
			this.pnlOrbit.Controls.Add(this.lblEpoch);
			this.pnlOrbit.Controls.Add(this.atxInclination);
			this.pnlOrbit.Controls.Add(this.atxNode);
			this.pnlOrbit.Controls.Add(this.atxPeriapsis);
			this.pnlOrbit.Controls.Add(this.atxEccentricity);
			this.pnlOrbit.Controls.Add(this.atxSemiAxis);
			this.pnlOrbit.Controls.Add(this.atxMeanAnomaly);
			this.pnlOrbit.Controls.Add(this.lblInclination);
			this.pnlOrbit.Controls.Add(this.lblNode);
			this.pnlOrbit.Controls.Add(this.lblPeriapsis);
			this.pnlOrbit.Controls.Add(this.lblEccentricity);
			this.pnlOrbit.Controls.Add(this.lblSemiAxis);
			this.pnlOrbit.Controls.Add(this.lblMeanAnomaly);
			this.pnlOrbit.Controls.Add(this.cmbEquinox);
			this.pnlOrbit.Controls.Add(this.lblEquinox);
			this.pnlOrbit.Controls.Add(this.btnPasteJPL);
			resources.ApplyResources(this.pnlOrbit, "pnlOrbit");
			this.pnlOrbit.Name = "pnlOrbit";
			// 
			// lblSeparator
			// 
			this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblSeparator, "lblSeparator");
			this.lblSeparator.Name = "lblSeparator";
			// 
			// lblNasa
			// 
			resources.ApplyResources(this.lblNasa, "lblNasa");
			this.lblNasa.AutoEllipsis = true;
			this.lblNasa.Name = "lblNasa";
			this.lblNasa.TabStop = true;
			this.toolTip1.SetToolTip(this.lblNasa, resources.GetString("lblNasa.ToolTip"));
			this.lblNasa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNasa_LinkClicked);
			// 
			// btnCopyDtEpoch
			// 
			resources.ApplyResources(this.btnCopyDtEpoch, "btnCopyDtEpoch");
			this.btnCopyDtEpoch.Name = "btnCopyDtEpoch";
			this.toolTip1.SetToolTip(this.btnCopyDtEpoch, resources.GetString("btnCopyDtEpoch.ToolTip"));
			this.btnCopyDtEpoch.UseVisualStyleBackColor = true;
			this.btnCopyDtEpoch.Click += new System.EventHandler(this.btnCopyDtEpoch_Click);
			// 
			// dttEpoch
			// 
			resources.ApplyResources(this.dttEpoch, "dttEpoch");
			this.dttEpoch.Flags = ((uint)(196608u));
			this.dttEpoch.Name = "dttEpoch";
			this.dttEpoch.RangeMax = new System.DateTime(9998, 12, 31, 23, 59, 59, 0);
			this.dttEpoch.RangeMin = new System.DateTime(0L);
			this.dttEpoch.ShowSeconds = false;
			// 
			// btnCopyDtEquinox
			// 
			resources.ApplyResources(this.btnCopyDtEquinox, "btnCopyDtEquinox");
			this.btnCopyDtEquinox.Name = "btnCopyDtEquinox";
			this.toolTip1.SetToolTip(this.btnCopyDtEquinox, resources.GetString("btnCopyDtEquinox.ToolTip"));
			this.btnCopyDtEquinox.UseVisualStyleBackColor = true;
			this.btnCopyDtEquinox.Click += new System.EventHandler(this.btnCopyDtEquinox_Click);
			// 
			// dttEquinox
			// 
			resources.ApplyResources(this.dttEquinox, "dttEquinox");
			this.dttEquinox.Flags = ((uint)(196608u));
			this.dttEquinox.Name = "dttEquinox";
			this.dttEquinox.RangeMax = new System.DateTime(9998, 12, 31, 23, 59, 59, 0);
			this.dttEquinox.RangeMin = new System.DateTime(0L);
			this.dttEquinox.ShowSeconds = false;
			// 
			// cmbEpoch
			// 
			resources.ApplyResources(this.cmbEpoch, "cmbEpoch");
			this.cmbEpoch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Tjd0", true));
			this.cmbEpoch.FormattingEnabled = true;
			this.cmbEpoch.Items.AddRange(new object[] {
            resources.GetString("cmbEpoch.Items"),
            resources.GetString("cmbEpoch.Items1"),
            resources.GetString("cmbEpoch.Items2")});
			this.cmbEpoch.Name = "cmbEpoch";
			this.toolTip1.SetToolTip(this.cmbEpoch, resources.GetString("cmbEpoch.ToolTip"));
			this.cmbEpoch.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEpoch_Validating);
			// 
			// lblEpoch
			// 
			resources.ApplyResources(this.lblEpoch, "lblEpoch");
			this.lblEpoch.Name = "lblEpoch";
			// 
			// atxInclination
			// 
			resources.ApplyResources(this.atxInclination, "atxInclination");
			this.atxInclination.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Incl", true));
			this.atxInclination.Name = "atxInclination";
			this.toolTip1.SetToolTip(this.atxInclination, resources.GetString("atxInclination.ToolTip"));
			this.atxInclination.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.atxInclination.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxMeanAnomaly_KeyPress);
			this.atxInclination.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxInclination.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// atxNode
			// 
			resources.ApplyResources(this.atxNode, "atxNode");
			this.atxNode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Node", true));
			this.atxNode.Name = "atxNode";
			this.toolTip1.SetToolTip(this.atxNode, resources.GetString("atxNode.ToolTip"));
			this.atxNode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.atxNode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxMeanAnomaly_KeyPress);
			this.atxNode.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxNode.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// atxPeriapsis
			// 
			resources.ApplyResources(this.atxPeriapsis, "atxPeriapsis");
			this.atxPeriapsis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Parg", true));
			this.atxPeriapsis.Name = "atxPeriapsis";
			this.toolTip1.SetToolTip(this.atxPeriapsis, resources.GetString("atxPeriapsis.ToolTip"));
			this.atxPeriapsis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.atxPeriapsis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxMeanAnomaly_KeyPress);
			this.atxPeriapsis.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxPeriapsis.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// atxEccentricity
			// 
			resources.ApplyResources(this.atxEccentricity, "atxEccentricity");
			this.atxEccentricity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Ecce", true));
			this.atxEccentricity.Name = "atxEccentricity";
			this.toolTip1.SetToolTip(this.atxEccentricity, resources.GetString("atxEccentricity.ToolTip"));
			this.atxEccentricity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.atxEccentricity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxMeanAnomaly_KeyPress);
			this.atxEccentricity.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxEccentricity.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// atxSemiAxis
			// 
			resources.ApplyResources(this.atxSemiAxis, "atxSemiAxis");
			this.atxSemiAxis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Sema", true));
			this.atxSemiAxis.Name = "atxSemiAxis";
			this.toolTip1.SetToolTip(this.atxSemiAxis, resources.GetString("atxSemiAxis.ToolTip"));
			this.atxSemiAxis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.atxSemiAxis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxMeanAnomaly_KeyPress);
			this.atxSemiAxis.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxSemiAxis.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// atxMeanAnomaly
			// 
			resources.ApplyResources(this.atxMeanAnomaly, "atxMeanAnomaly");
			this.atxMeanAnomaly.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Mano", true));
			this.atxMeanAnomaly.Name = "atxMeanAnomaly";
			this.toolTip1.SetToolTip(this.atxMeanAnomaly, resources.GetString("atxMeanAnomaly.ToolTip"));
			this.atxMeanAnomaly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.atxMeanAnomaly.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxMeanAnomaly_KeyPress);
			this.atxMeanAnomaly.Validating += new System.ComponentModel.CancelEventHandler(this.atxExpression_Validating);
			this.atxMeanAnomaly.Validated += new System.EventHandler(this.atxExpression_Validated);
			// 
			// lblInclination
			// 
			resources.ApplyResources(this.lblInclination, "lblInclination");
			this.lblInclination.Name = "lblInclination";
			// 
			// lblNode
			// 
			resources.ApplyResources(this.lblNode, "lblNode");
			this.lblNode.Name = "lblNode";
			// 
			// lblPeriapsis
			// 
			resources.ApplyResources(this.lblPeriapsis, "lblPeriapsis");
			this.lblPeriapsis.Name = "lblPeriapsis";
			// 
			// lblEccentricity
			// 
			resources.ApplyResources(this.lblEccentricity, "lblEccentricity");
			this.lblEccentricity.Name = "lblEccentricity";
			// 
			// lblSemiAxis
			// 
			resources.ApplyResources(this.lblSemiAxis, "lblSemiAxis");
			this.lblSemiAxis.Name = "lblSemiAxis";
			// 
			// lblMeanAnomaly
			// 
			resources.ApplyResources(this.lblMeanAnomaly, "lblMeanAnomaly");
			this.lblMeanAnomaly.Name = "lblMeanAnomaly";
			// 
			// cmbEquinox
			// 
			resources.ApplyResources(this.cmbEquinox, "cmbEquinox");
			this.cmbEquinox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomBody, "Tequ", true));
			this.cmbEquinox.FormattingEnabled = true;
			this.cmbEquinox.Items.AddRange(new object[] {
            resources.GetString("cmbEquinox.Items"),
            resources.GetString("cmbEquinox.Items1"),
            resources.GetString("cmbEquinox.Items2")});
			this.cmbEquinox.Name = "cmbEquinox";
			this.toolTip1.SetToolTip(this.cmbEquinox, resources.GetString("cmbEquinox.ToolTip"));
			this.cmbEquinox.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEquinox_Validating);
			// 
			// lblEquinox
			// 
			resources.ApplyResources(this.lblEquinox, "lblEquinox");
			this.lblEquinox.Name = "lblEquinox";
			// 
			// pnlButtons
			// 
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.CausesValidation = false;
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.pnlTools);
			this.pnlButtons.Controls.Add(this.btnApply);
			this.pnlButtons.Name = "pnlButtons";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.CausesValidation = false;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnApply
			// 
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 25000;
			this.toolTip1.InitialDelay = 200;
			this.toolTip1.ReshowDelay = 100;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// pnlTools
			// 
			resources.ApplyResources(this.pnlTools, "pnlTools");
			this.pnlTools.Controls.Add(this.btnPaste);
			this.pnlTools.Controls.Add(this.btnCopy);
			this.pnlTools.Name = "pnlTools";
			// 
			// btnPaste
			// 
			this.btnPaste.Image = global::Garvevia.Properties.Resources.Paste_16x;
			resources.ApplyResources(this.btnPaste, "btnPaste");
			this.btnPaste.Name = "btnPaste";
			this.toolTip1.SetToolTip(this.btnPaste, resources.GetString("btnPaste.ToolTip"));
			this.btnPaste.UseVisualStyleBackColor = true;
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Image = global::Garvevia.Properties.Resources.Copy_16x;
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.toolTip1.SetToolTip(this.btnCopy, resources.GetString("btnCopy.ToolTip"));
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnPasteJPL
			// 
			resources.ApplyResources(this.btnPasteJPL, "btnPasteJPL");
			this.btnPasteJPL.Image = global::Garvevia.Properties.Resources.nasa;
			this.btnPasteJPL.Name = "btnPasteJPL";
			this.btnPasteJPL.UseVisualStyleBackColor = true;
			this.toolTip1.SetToolTip(this.btnPasteJPL, resources.GetString("btnPasteJPL.ToolTip"));
			this.btnPasteJPL.Click += new System.EventHandler(this.btnPasteJPL_Click);
			// 
			// FrmCustomBodyDef
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlOrbit);
			this.Controls.Add(this.pnlExpression);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.grbType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmCustomBodyDef";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustomBodyDef_KeyDown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCustomBodyDef_FormClosed);
			this.Load += new System.EventHandler(this.FrmCustomBodyDef_Load);
			this.Shown += new System.EventHandler(this.FrmCustomBodyDef_Shown);
			this.grbType.ResumeLayout(false);
			this.flpType.ResumeLayout(false);
			this.flpType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsCustomBody)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.pnlExpression.ResumeLayout(false);
			this.pnlExpression.PerformLayout();
			this.pnlOrbit.ResumeLayout(false);
			this.pnlOrbit.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.pnlTools.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox grbType;
		private System.Windows.Forms.Label lblIdentity;
		private System.Windows.Forms.RadioButton rbtHelio;
		private System.Windows.Forms.RadioButton rbtGeo;
		private System.Windows.Forms.RadioButton rbtPoint;
		private System.Windows.Forms.TextBox txbID;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.Label lblLocalName;
		private System.Windows.Forms.TextBox txbLocalName;
		private System.Windows.Forms.Label lblGlyph;
		private System.Windows.Forms.TextBox txbGlyph;
		private System.Windows.Forms.Button btnSelectGlyph;
		/// <summary>
		/// Bound to SizeDiff with a range of −20 to 20. It is hidden for a Lot and filled by
		/// CheckBodyItem along with a default glyph.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudSize;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Label lblLocalComment;
		private System.Windows.Forms.TextBox txbComment;
		private System.Windows.Forms.TextBox txbLocalComment;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlExpression;
		private System.Windows.Forms.Button btnBuildExpression;
		private System.Windows.Forms.Label lblExpression;
		private System.Windows.Forms.Panel pnlOrbit;
		/// <summary>
		/// Bound to Tjd0 as Julian-date text, which the epoch date box mirrors.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbEpoch;
		private System.Windows.Forms.Label lblEpoch;
		private System.Windows.Forms.Label lblInclination;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.Label lblPeriapsis;
		private System.Windows.Forms.Label lblEccentricity;
		private System.Windows.Forms.Label lblSemiAxis;
		private System.Windows.Forms.Label lblMeanAnomaly;
		/// <summary>
		/// Bound to Tequ as Julian-date text, which the equinox date box mirrors.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbEquinox;
		private System.Windows.Forms.Label lblEquinox;
		/// <summary>
		/// The date boxes are unbound. They follow the combos through the Validating handlers and
		/// write back only through the copy buttons.
		/// </summary>
		private AMS.TextBox.DateTimeTextBox dttEquinox;
		private AMS.TextBox.DateTimeTextBox dttEpoch;
		private System.Windows.Forms.Button btnCopyDtEquinox;
		private System.Windows.Forms.Button btnCopyDtEpoch;
		private System.Windows.Forms.TextBox atxInclination;
		private System.Windows.Forms.TextBox atxNode;
		private System.Windows.Forms.TextBox atxPeriapsis;
		private System.Windows.Forms.TextBox atxEccentricity;
		private System.Windows.Forms.TextBox atxSemiAxis;
		private System.Windows.Forms.TextBox atxMeanAnomaly;
		private System.Windows.Forms.RadioButton rbtObject;
		/// <summary>
		/// Every designer binding goes through this source, and each constructor replaces its
		/// placeholder type with the edited object.
		/// </summary>
		private System.Windows.Forms.BindingSource bsCustomBody;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblIconInfo;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox atxExpression;
		private System.Windows.Forms.Panel pnlTools;
		private System.Windows.Forms.Button btnPaste;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnPasteJPL;
		private System.Windows.Forms.FlowLayoutPanel flpType;
		private System.Windows.Forms.LinkLabel lblNasa;
		private System.Windows.Forms.Label lblSeparator;
		private System.Windows.Forms.Button btnLocalCommentEdit;
		private System.Windows.Forms.Button btnCommentEdit;
		#endregion
	}
}
