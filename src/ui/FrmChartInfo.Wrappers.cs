/*
 * Gives FrmChartInfo internal static one-line helpers, each forwarding straight to one Windows
 * Forms or base-library member: property reads and writes on controls, list controls, buttons and
 * event arguments, data-binding calls, string formatting and comparison, and factories that build
 * the form's components. None keeps state or checks its arguments, so where the call is an
 * instance member a null first argument throws NullReferenceException just as direct access would.
 * Some pairs do identical work, such as lhd and lhr both reading Visible and ljr and ljt both
 * calling SuspendLayout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Garvevia.ui {
   public partial class FrmChartInfo : Form {
      internal static string lgf(Control a) { return a.Text; }
      internal static void lgg(Control a, string b) { a.Text = b; }
      /// <summary>
      /// Assigning DataSource replaces the ComboBox item list; lgi and lgj then choose which
      /// property of each item is displayed and which is returned as SelectedValue.
      /// </summary>
      internal static void lgh(ComboBox a, object b) { a.DataSource = b; }
      internal static void lgi(ListControl a, string b) { a.DisplayMember = b; }
      internal static void lgj(ListControl a, string b) { a.ValueMember = b; }
      /// <summary>
      /// Turns a handle such as typeof produces back into its Type; passed to lgl it yields that
      /// enum's values as an Array.
      /// </summary>
      internal static Type lgk(RuntimeTypeHandle a) { return Type.GetTypeFromHandle(a); }
      internal static Array lgl(Type a) { return Enum.GetValues(a); }
      /// <summary>
      /// Formats with exactly two arguments, so lgm("{0} of {1}", 3, 7) returns "3 of 7"; a
      /// placeholder above {1} throws FormatException.
      /// </summary>
      internal static string lgm(string a, object b, object c) { return string.Format(a, b, c); }
      /// <summary>
      /// String == compares by ordinal value, not reference, and treats two nulls as equal; lgo is
      /// its exact negation.
      /// </summary>
      internal static bool lgn(string a, string b) { return a == b; }
      internal static bool lgo(string a, string b) { return a != b; }
      /// <summary>
      /// True when every bit set in b is also set in a, so 5 tested against 4 is true and against 2
      /// is false, and a zero flag is always present; b must be of a's enum type or
      /// ArgumentException is thrown.
      /// </summary>
      internal static bool lgp(Enum a, Enum b) { return a.HasFlag(b); }
      internal static void lgq(Control a, bool b) { a.Visible = b; }
      internal static void lgr(Control a, bool b) { a.Enabled = b; }
      internal static bool lgs(Control a) { return a.Enabled; }
      internal static void lgt(ComboBox a, ComboBoxStyle b) { a.DropDownStyle = b; }
      /// <summary>
      /// An index of -1 clears the selection; other values outside the item range throw
      /// ArgumentOutOfRangeException.
      /// </summary>
      internal static void lgu(ListControl a, int b) { a.SelectedIndex = b; }
      internal static void lgv(Control a, int b) { a.Left = b; }
      internal static ControlBindingsCollection lgw(Control a) { return a.DataBindings; }
      /// <summary>
      /// Binds control property b to member d of data source c and returns the new Binding; lgz
      /// also sets whether formatting applies and when edits flow back to the source.
      /// </summary>
      internal static Binding lgx(ControlBindingsCollection a, string b, object c, string d) { return a.Add(b, c, d); }
      internal static void lgy(ListControl a, object b) { a.SelectedValue = b; }
      internal static Binding lgz(ControlBindingsCollection a, string b, object c, string d, bool e, DataSourceUpdateMode f) { return a.Add(b, c, d, e, f); }
      internal static void lha(Control a, object b) { a.Tag = b; }
      internal static bool lhb(System.Collections.IEnumerator a) { return a.MoveNext(); }
      internal static void lhc(IDisposable a) { a.Dispose(); }
      internal static bool lhd(Control a) { return a.Visible; }
      internal static void lhe(CheckBox a, bool b) { a.Checked = b; }
      internal static string lhf(PropertyChangedEventArgs a) { return a.PropertyName; }
      internal static void lhg(Control a, int b) { a.Width = b; }
      internal static int lhh(Control a) { return a.Width; }
      internal static Point lhi(Control a) { return a.Location; }
      internal static int lhj(Control a) { return a.Height; }
      /// <summary>
      /// Bottom is Top plus Height, so a control at Top 10 with Height 25 reports 35.
      /// </summary>
      internal static int lhk(Control a) { return a.Bottom; }
      internal static int lhl(Control a) { return a.Top; }
      internal static void lhm(Control a, int b) { a.Top = b; }
      internal static int lhn(Control a) { return a.Left; }
      internal static void lho(Control a, int b) { a.Height = b; }
      internal static Control.ControlCollection lhp(Control a) { return a.Controls; }
      internal static void lhq(Control.ControlCollection a, Control b, int c) { a.SetChildIndex(b, c); }
      internal static bool lhr(Control a) { return a.Visible; }
      internal static object lht(ListControl a) { return a.SelectedValue; }
      /// <summary>
      /// Setting Cancel to true makes the raising event abort its action, such as a close or a
      /// validation that should keep focus.
      /// </summary>
      internal static void lhu(CancelEventArgs a, bool b) { a.Cancel = b; }
      internal static Control lhv(Control a) { return a.Parent; }
      /// <summary>
      /// An empty message removes the error icon from b; other text shows the icon with that text
      /// as its tooltip.
      /// </summary>
      internal static void lhw(ErrorProvider a, Control b, string c) { a.SetError(b, c); }
      internal static decimal lhx(NumericUpDown a) { return a.Value; }
      /// <summary>
      /// Blocks until the form closes and returns its DialogResult, which lhz reads afterwards and
      /// liv sets to close a modal form.
      /// </summary>
      internal static DialogResult lhy(Form a) { return a.ShowDialog(); }
      internal static DialogResult lhz(Form a) { return a.DialogResult; }
      internal static BindingContext lia(Control a) { return a.BindingContext; }
      /// <summary>
      /// Returns the manager for data source b, created on first use; lie then calls EndCurrentEdit
      /// to push pending control edits into the current item.
      /// </summary>
      internal static BindingManagerBase lid(BindingContext a, object b) { return a[b]; }
      internal static void lie(BindingManagerBase a) { a.EndCurrentEdit(); }
      internal static ComboBox.ObjectCollection lif(ComboBox a) { return a.Items; }
      internal static int lig(ComboBox.ObjectCollection a) { return a.Count; }
      internal static object lih(ComboBox a) { return a.SelectedItem; }
      internal static int lii(ListControl a) { return a.SelectedIndex; }
      internal static object lij(Control a) { return a.Tag; }
      internal static bool lik(CheckBox a) { return a.Checked; }
      internal static int lil(BaseCollection a) { return a.Count; }
      internal static Binding lim(BindingsCollection a, int b) { return a[b]; }
      /// <summary>
      /// Reloads the bound control property from the data source, the opposite direction to the
      /// commit in lie.
      /// </summary>
      internal static void lin(Binding a) { a.ReadValue(); }
      internal static void lio(ControlBindingsCollection a) { a.Clear(); }
      /// <summary>
      /// Returns the magnitude, so -2.5 gives 2.5.
      /// </summary>
      internal static double lip(double a) { return Math.Abs(a); }
      internal static void liq(Form a, IButtonControl b) { a.AcceptButton = b; }
      internal static void lir(ToolTip a, Control b, string c) { a.SetToolTip(b, c); }
      internal static string lis(string a, object b) { return string.Format(a, b); }
      internal static bool lit(KeyEventArgs a) { return a.Control; }
      internal static Keys liu(KeyEventArgs a) { return a.KeyCode; }
      internal static void liv(Form a, DialogResult b) { a.DialogResult = b; }
      /// <summary>
      /// Suppressing the key press also marks it handled, so the key produces no character in the
      /// control.
      /// </summary>
      internal static void liw(KeyEventArgs a, bool b) { a.SuppressKeyPress = b; }
      internal static void lix(ButtonBase a, int b) { a.ImageIndex = b; }
      internal static string liy(ToolTip a, Control b) { return a.GetToolTip(b); }
      internal static void liz(ButtonBase a, ContentAlignment b) { a.TextAlign = b; }
      internal static void lja(ButtonBase a, Image b) { a.Image = b; }
      internal static void ljb(ButtonBase a, TextImageRelation b) { a.TextImageRelation = b; }
      internal static string ljc(LinkClickedEventArgs a) { return a.LinkText; }
      internal static System.ComponentModel.Container ljd() { return new System.ComponentModel.Container(); }
      /// <summary>
      /// Resources are looked up for type a; lju applies those stored under each component's name,
      /// with "$this" addressing the form itself.
      /// </summary>
      internal static System.ComponentModel.ComponentResourceManager lje(Type a) { return new System.ComponentModel.ComponentResourceManager(a); }
      internal static Label ljf() { return new Label(); }
      internal static TextBox ljg() { return new TextBox(); }
      internal static ComboBox ljh() { return new ComboBox(); }
      internal static GroupBox lji() { return new GroupBox(); }
      internal static Panel ljj() { return new Panel(); }
      internal static NumericUpDown ljk() { return new NumericUpDown(); }
      internal static Button ljl() { return new Button(); }
      internal static CheckBox ljm() { return new CheckBox(); }
      internal static RichTextBox ljn() { return new RichTextBox(); }
      /// <summary>
      /// Passing the container means disposing it also disposes the created ImageList,
      /// ErrorProvider or ToolTip.
      /// </summary>
      internal static ImageList ljo(IContainer a) { return new ImageList(a); }
      internal static ErrorProvider ljp(IContainer a) { return new ErrorProvider(a); }
      internal static ToolTip ljq(IContainer a) { return new ToolTip(a); }
      internal static void ljr(Control a) { a.SuspendLayout(); }
      internal static void ljs(System.ComponentModel.ISupportInitialize a) { a.BeginInit(); }
      internal static void ljt(Control a) { a.SuspendLayout(); }
      internal static void lju(System.ComponentModel.ComponentResourceManager a, object b, string c) { a.ApplyResources(b, c); }
      internal static string ljv(System.Resources.ResourceManager a, string b) { return a.GetString(b); }
      internal static object ljw(System.Resources.ResourceManager a, string b) { return a.GetObject(b); }
      internal static void ljx(ErrorProvider a, Control b, ErrorIconAlignment c) { a.SetIconAlignment(b, c); }
      internal static void ljy(ErrorProvider a, Control b, int c) { a.SetIconPadding(b, c); }
      internal static void ljz(Control a, string b) { a.Name = b; }
      internal static void lka(ListControl a, bool b) { a.FormattingEnabled = b; }
      internal static void lkb(Control a, bool b) { a.TabStop = b; }
      internal static void lkc(Control a, EventHandler b) { a.Validated += b; }
      internal static Control.ControlCollection lkd(Control a) { return a.Controls; }
      internal static void lke(Control.ControlCollection a, Control b) { a.Add(b); }
      internal static void lkf(GroupBox a, bool b) { a.TabStop = b; }
   }
}
