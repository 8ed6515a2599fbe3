/*
 * Gives FrmConfig a set of one-line helpers, each forwarding to a single Windows Forms,
 * reflection, resource or string member and returning that member's result unchanged. Every helper
 * is static except mvq, and none keeps state of its own, so its effects and exceptions are exactly
 * those of the member it calls. Some helpers work as groups: factory helpers create controls and
 * components, layout and init helpers surround their setup, binding helpers link controls to
 * BindingSource data, and enumerator helpers walk control and binding collections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Garvevia.ui
{
	public partial class FrmConfig : Form
	{
		/// <summary>
		/// Turns a runtime type handle into its Type object, the same lookup that a typeof
		/// expression performs.
		/// </summary>
		internal static System.Type mvp(System.RuntimeTypeHandle a) {
			return System.Type.GetTypeFromHandle(a);
		}

		/// <summary>
		/// Reflects on the runtime type of this form, so a subclass's public properties come back
		/// along with FrmConfig's own, in no guaranteed order.
		/// </summary>
		internal System.Reflection.PropertyInfo[] mvq() {
			return (this.GetType()).GetProperties();
		}

		internal static string mvr(System.Windows.Forms.Control a) {
			return a.Text;
		}

		/// <summary>
		/// Builds a resource manager that looks up resources named after the given type, the way
		/// the form designer loads localized control settings.
		/// </summary>
		internal static System.ComponentModel.ComponentResourceManager mvs(System.Type a) {
			return new System.ComponentModel.ComponentResourceManager(a);
		}

		/// <summary>
		/// Returns null rather than throwing when no resource has that name.
		/// </summary>
		internal static string mvt(System.Resources.ResourceManager a, string b) {
			return a.GetString(b);
		}

		/// <summary>
		/// Assigns or replaces the tooltip text for the control; a ToolTip component keeps one text
		/// per control.
		/// </summary>
		internal static void mvu(System.Windows.Forms.ToolTip a, System.Windows.Forms.Control b, string c) {
			a.SetToolTip(b, c);
		}

		internal static void mvv(System.Windows.Forms.Control a, int b) {
			a.Height = b;
		}

		internal static System.Windows.Forms.AnchorStyles mvw(System.Windows.Forms.Control a) {
			return a.Anchor;
		}

		/// <summary>
		/// mvw reads these same flags, so a caller can OR in extra edges and write the combined
		/// value back here; anchored edges keep a fixed distance when the parent resizes.
		/// </summary>
		internal static void mvx(System.Windows.Forms.Control a, System.Windows.Forms.AnchorStyles b) {
			a.Anchor = b;
		}

		internal static void mvy(System.Windows.Forms.Control a, string b) {
			a.Text = b;
		}

		/// <summary>
		/// Assigning a new data source makes the BindingSource rebind its list, and the controls
		/// bound to it refresh.
		/// </summary>
		internal static void mvz(System.Windows.Forms.BindingSource a, object b) {
			a.DataSource = b;
		}

		/// <summary>
		/// The default extension is appended to file names typed without one and is given without
		/// the leading period.
		/// </summary>
		internal static void mwa(System.Windows.Forms.FileDialog a, string b) {
			a.DefaultExt = b;
		}

		internal static string mwb(System.Windows.Forms.FileDialog a) {
			return a.Filter;
		}

		/// <summary>
		/// Formats with one argument, so a placeholder such as {1} or an unmatched brace throws
		/// FormatException.
		/// </summary>
		internal static string mwc(string a, object b) {
			return string.Format(a, b);
		}

		/// <summary>
		/// The filter must be description and pattern pairs separated by '|', for example
		/// Text|*.txt|All|*.*; an odd number of parts throws ArgumentException.
		/// </summary>
		internal static void mwd(System.Windows.Forms.FileDialog a, string b) {
			a.Filter = b;
		}

		internal static string mwe(System.Windows.Forms.FileDialog a) {
			return a.DefaultExt;
		}

		/// <summary>
		/// Binding a ComboBox fills its list from the data source; DisplayMember and ValueMember,
		/// set through mwg and mwh, choose which property is shown and which one SelectedValue
		/// returns.
		/// </summary>
		internal static void mwf(System.Windows.Forms.ComboBox a, object b) {
			a.DataSource = b;
		}

		internal static void mwg(System.Windows.Forms.ListControl a, string b) {
			a.DisplayMember = b;
		}

		internal static void mwh(System.Windows.Forms.ListControl a, string b) {
			a.ValueMember = b;
		}

		internal static System.Windows.Forms.ControlBindingsCollection mwi(System.Windows.Forms.Control a) {
			return a.DataBindings;
		}

		/// <summary>
		/// Links a control property to a data member; adding a second binding for the same control
		/// property throws ArgumentException.
		/// </summary>
		internal static System.Windows.Forms.Binding mwj(System.Windows.Forms.ControlBindingsCollection a, string b, object c, string d) {
			return a.Add(b, c, d);
		}

		/// <summary>
		/// Like mwj, but also sets whether formatting applies and when edits flow back:
		/// OnPropertyChanged pushes each change, while OnValidation waits until the control
		/// validates.
		/// </summary>
		internal static System.Windows.Forms.Binding mwk(System.Windows.Forms.ControlBindingsCollection a, string b, object c, string d, bool e, System.Windows.Forms.DataSourceUpdateMode f) {
			return a.Add(b, c, d, e, f);
		}

		internal static System.Windows.Forms.ComboBox.ObjectCollection mwl(System.Windows.Forms.ComboBox a) {
			return a.Items;
		}

		/// <summary>
		/// Removing every item also clears the selection, leaving SelectedIndex at -1.
		/// </summary>
		internal static void mwm(System.Windows.Forms.ComboBox.ObjectCollection a) {
			a.Clear();
		}

		/// <summary>
		/// Returns the zero-based index where the item was placed, which in a sorted ComboBox need
		/// not be the last position.
		/// </summary>
		internal static int mwn(System.Windows.Forms.ComboBox.ObjectCollection a, object b) {
			return a.Add(b);
		}

		/// <summary>
		/// With false, the grid shows only the columns added to it explicitly instead of one column
		/// per public property of the bound items.
		/// </summary>
		internal static void mwo(System.Windows.Forms.DataGridView a, bool b) {
			a.AutoGenerateColumns = b;
		}

		internal static System.Windows.Forms.DataGridViewColumnCollection mwp(System.Windows.Forms.DataGridView a) {
			return a.Columns;
		}

		/// <summary>
		/// Looks up a column by position; mwy looks one up by its Name instead.
		/// </summary>
		internal static System.Windows.Forms.DataGridViewColumn mwq(System.Windows.Forms.DataGridViewColumnCollection a, int b) {
			return a[b];
		}

		/// <summary>
		/// Creates a BindingSource over one member of the given object, for example a list
		/// property, so a grid or combo can bind to that list alone.
		/// </summary>
		internal static System.Windows.Forms.BindingSource mwr(object a, string b) {
			return new System.Windows.Forms.BindingSource(a, b);
		}

		internal static void mws(System.Windows.Forms.DataGridViewComboBoxColumn a, object b) {
			a.DataSource = b;
		}

		internal static void mwt(System.Windows.Forms.DataGridViewComboBoxColumn a, string b) {
			a.DisplayMember = b;
		}

		internal static void mwu(System.Windows.Forms.DataGridViewComboBoxColumn a, string b) {
			a.ValueMember = b;
		}

		/// <summary>
		/// Cells in this column read and write the property of this name on each bound row item.
		/// </summary>
		internal static void mwv(System.Windows.Forms.DataGridViewColumn a, string b) {
			a.DataPropertyName = b;
		}

		internal static object mww(System.Windows.Forms.BindingSource a) {
			return a.DataSource;
		}

		/// <summary>
		/// Lowercases with the current culture's casing rules, so the result can differ from one
		/// culture to another.
		/// </summary>
		internal static string mwx(string a) {
			return a.ToLower();
		}

		internal static System.Windows.Forms.DataGridViewColumn mwy(System.Windows.Forms.DataGridViewColumnCollection a, string b) {
			return a[b];
		}

		internal static void mwz(System.Windows.Forms.DataGridViewComboBoxColumn a, System.Windows.Forms.DataGridViewComboBoxDisplayStyle b) {
			a.DisplayStyle = b;
		}

		/// <summary>
		/// Moves the items of the first strip into the second; a false result means no merge took
		/// place.
		/// </summary>
		internal static bool mxa(System.Windows.Forms.ToolStrip a, System.Windows.Forms.ToolStrip b) {
			return System.Windows.Forms.ToolStripManager.Merge(a, b);
		}

		internal static void mxb(System.Windows.Forms.Control a, bool b) {
			a.Visible = b;
		}

		internal static System.Windows.Forms.ToolStripItemCollection mxc(System.Windows.Forms.ToolStrip a) {
			return a.Items;
		}

		internal static System.Windows.Forms.ToolStripSeparator mxd() {
			return new System.Windows.Forms.ToolStripSeparator();
		}

		/// <summary>
		/// Returns the index at which the item was added.
		/// </summary>
		internal static int mxe(System.Windows.Forms.ToolStripItemCollection a, System.Windows.Forms.ToolStripItem b) {
			return a.Add(b);
		}

		internal static int mxf(System.Windows.Forms.Layout.ArrangedElementCollection a) {
			return a.Count;
		}

		/// <summary>
		/// With true, bound controls also re-read the list's schema, not only its values.
		/// </summary>
		internal static void mxg(System.Windows.Forms.BindingSource a, bool b) {
			a.ResetBindings(b);
		}

		internal static string mxh(string a, object b, object c) {
			return string.Format(a, b, c);
		}

		internal static void mxi(System.Windows.Forms.DataGridView a, object b) {
			a.DataSource = b;
		}

		internal static void mxj(System.Windows.Forms.Control a, bool b) {
			a.Enabled = b;
		}

		/// <summary>
		/// Both cell event indexes can be -1 when the event comes from a header cell, so they need
		/// checking before being used to index the grid.
		/// </summary>
		internal static int mxk(System.Windows.Forms.DataGridViewCellEventArgs a) {
			return a.ColumnIndex;
		}

		internal static int mxl(System.Windows.Forms.DataGridViewCellEventArgs a) {
			return a.RowIndex;
		}

		/// <summary>
		/// The grid indexer takes the column first and the row second: a[2, 0] is the third column
		/// of the first row.
		/// </summary>
		internal static System.Windows.Forms.DataGridViewCell mxm(System.Windows.Forms.DataGridView a, int b, int c) {
			return a[b, c];
		}

		internal static object mxn(System.Windows.Forms.DataGridViewCell a) {
			return a.Value;
		}

		/// <summary>
		/// On a bound row, setting a cell value writes through the column's DataPropertyName to the
		/// row's data item.
		/// </summary>
		internal static void mxo(System.Windows.Forms.DataGridViewCell a, object b) {
			a.Value = b;
		}

		/// <summary>
		/// These indexes come from a cancelable cell event, so the handler can still stop the
		/// action through the args' Cancel flag (see mzq).
		/// </summary>
		internal static int mxp(System.Windows.Forms.DataGridViewCellCancelEventArgs a) {
			return a.ColumnIndex;
		}

		internal static int mxq(System.Windows.Forms.DataGridViewCellCancelEventArgs a) {
			return a.RowIndex;
		}

		internal static System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection mxr(System.Windows.Forms.DataGridViewComboBoxCell a) {
			return a.Items;
		}

		/// <summary>
		/// Reads one entry of a combo cell's own item list by position; an index outside that list
		/// throws.
		/// </summary>
		internal static System.Object mxs(System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection a, int b) {
			return a[b];
		}

		/// <summary>
		/// Commits the pending edit of the current item to the underlying list; mxv discards it
		/// instead.
		/// </summary>
		internal static void mxt(System.Windows.Forms.BindingSource a) {
			a.EndEdit();
		}

		internal static System.Windows.Forms.DialogResult mxu(System.Windows.Forms.Form a) {
			return a.DialogResult;
		}

		internal static void mxv(System.Windows.Forms.BindingSource a) {
			a.CancelEdit();
		}

		/// <summary>
		/// Shows the form modally, blocks until it closes and returns the DialogResult it closed
		/// with; mzs does the same.
		/// </summary>
		internal static System.Windows.Forms.DialogResult mxw(System.Windows.Forms.Form a) {
			return a.ShowDialog();
		}

		/// <summary>
		/// Compares string contents rather than references and accepts null on either side; mzd is
		/// the opposite test.
		/// </summary>
		internal static bool mxx(string a, string b) {
			return a != b;
		}

		internal static int mxy(System.Windows.Forms.ListControl a) {
			return a.SelectedIndex;
		}

		/// <summary>
		/// Setting -1 clears the selection; any other value outside the item range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void mxz(System.Windows.Forms.ListControl a, int b) {
			a.SelectedIndex = b;
		}

		/// <summary>
		/// Yields the selected item's ValueMember property, as chosen through mwh.
		/// </summary>
		internal static object mya(System.Windows.Forms.ListControl a) {
			return a.SelectedValue;
		}

		/// <summary>
		/// The value must lie between the control's Minimum and Maximum, or
		/// ArgumentOutOfRangeException is thrown.
		/// </summary>
		internal static void myb(System.Windows.Forms.NumericUpDown a, decimal b) {
			a.Value = b;
		}

		internal static decimal myc(System.Windows.Forms.NumericUpDown a) {
			return a.Value;
		}

		internal static int myd(System.Windows.Forms.TrackBar a) {
			return a.Value;
		}

		internal static System.Windows.Forms.TableLayoutControlCollection mye(System.Windows.Forms.TableLayoutPanel a) {
			return a.Controls;
		}

		/// <summary>
		/// Enumerators from this helper and myh start before the first element, so myj has to
		/// return true before myg reads Current.
		/// </summary>
		internal static System.Collections.IEnumerator myf(System.Windows.Forms.Layout.ArrangedElementCollection a) {
			return a.GetEnumerator();
		}

		internal static object myg(System.Collections.IEnumerator a) {
			return a.Current;
		}

		internal static System.Collections.IEnumerator myh(System.Windows.Forms.BaseCollection a) {
			return a.GetEnumerator();
		}

		/// <summary>
		/// Copies the data source value into the bound control property; myv copies in the other
		/// direction.
		/// </summary>
		internal static void myi(System.Windows.Forms.Binding a) {
			a.ReadValue();
		}

		internal static bool myj(System.Collections.IEnumerator a) {
			return a.MoveNext();
		}

		internal static void myk(System.IDisposable a) {
			a.Dispose();
		}

		internal static bool myl(System.Windows.Forms.ToolStripButton a) {
			return a.Checked;
		}

		internal static void mym(System.Windows.Forms.ToolStripButton a, bool b) {
			a.Checked = b;
		}

		/// <summary>
		/// This timer raises Tick on the UI thread, so its handlers may touch controls directly.
		/// </summary>
		internal static System.Windows.Forms.Timer myn() {
			return new System.Windows.Forms.Timer();
		}

		/// <summary>
		/// Interval is in milliseconds and must be at least 1; for example, 500 gives two ticks per
		/// second.
		/// </summary>
		internal static void myo(System.Windows.Forms.Timer a, int b) {
			a.Interval = b;
		}

		/// <summary>
		/// Removing a handler that is not attached does nothing, so calling this before myq keeps
		/// the same handler from being attached twice.
		/// </summary>
		internal static void myp(System.Windows.Forms.Timer a, System.EventHandler b) {
			a.Tick -= b;
		}

		internal static void myq(System.Windows.Forms.Timer a, System.EventHandler b) {
			a.Tick += b;
		}

		internal static void myr(System.Windows.Forms.Timer a) {
			a.Start();
		}

		internal static void mys(System.Windows.Forms.Timer a) {
			a.Stop();
		}

		/// <summary>
		/// Pass null as the index array for ordinary properties; the value comes back boxed as
		/// object, and myu takes the same arguments to write it.
		/// </summary>
		internal static System.Object myt(System.Reflection.PropertyInfo a, object b, object[] c) {
			return a.GetValue(b, c);
		}

		internal static void myu(System.Reflection.PropertyInfo a, object b, object c, object[] d) {
			a.SetValue(b, c, d);
		}

		internal static void myv(System.Windows.Forms.Binding a) {
			a.WriteValue();
		}

		internal static string myw(System.Windows.Forms.ToolTip a, System.Windows.Forms.Control b) {
			return a.GetToolTip(b);
		}

		/// <summary>
		/// True when the control, or any control inside it, has keyboard focus.
		/// </summary>
		internal static bool myx(System.Windows.Forms.Control a) {
			return a.ContainsFocus;
		}

		internal static string myy(System.Windows.Forms.Control a) {
			return a.Name;
		}

		/// <summary>
		/// EndsWith with a string argument compares using the current culture, while the Contains
		/// call in mza compares ordinally.
		/// </summary>
		internal static bool myz(string a, string b) {
			return a.EndsWith(b);
		}

		internal static bool mza(string a, string b) {
			return a.Contains(b);
		}

		internal static System.Windows.Forms.ToolStrip mzb(System.Windows.Forms.ToolStripItem a) {
			return a.Owner;
		}

		/// <summary>
		/// Gives the control that last caused this context menu to open, which lets one menu act on
		/// whichever control it was opened over.
		/// </summary>
		internal static System.Windows.Forms.Control mzc(System.Windows.Forms.ContextMenuStrip a) {
			return a.SourceControl;
		}

		internal static bool mzd(string a, string b) {
			return a == b;
		}

		/// <summary>
		/// Blocks until the user picks a button and returns which one, for example DialogResult.Yes
		/// with MessageBoxButtons.YesNo.
		/// </summary>
		internal static System.Windows.Forms.DialogResult mze(string a, string b, System.Windows.Forms.MessageBoxButtons c) {
			return System.Windows.Forms.MessageBox.Show(a, b, c);
		}

		internal static System.Windows.Forms.DataObject mzf(System.Windows.Forms.DataGridView a) {
			return a.GetClipboardContent();
		}

		/// <summary>
		/// With a single argument, SetDataObject does not keep the data on the clipboard after the
		/// application exits.
		/// </summary>
		internal static void mzg(System.Object a) {
			System.Windows.Forms.Clipboard.SetDataObject(a);
		}

		internal static bool mzh() {
			return System.Windows.Forms.Clipboard.ContainsText();
		}

		internal static void mzi(System.Windows.Forms.ToolStripItem a, bool b) {
			a.Enabled = b;
		}

		internal static System.Windows.Forms.DataGridViewRowCollection mzj(System.Windows.Forms.DataGridView a) {
			return a.Rows;
		}

		/// <summary>
		/// mzj to mzm go from a grid to one cell by row index and then cell index, the reverse of
		/// mxm's column-then-row order.
		/// </summary>
		internal static System.Windows.Forms.DataGridViewRow mzk(System.Windows.Forms.DataGridViewRowCollection a, int b) {
			return a[b];
		}

		internal static System.Windows.Forms.DataGridViewCellCollection mzl(System.Windows.Forms.DataGridViewRow a) {
			return a.Cells;
		}

		internal static System.Windows.Forms.DataGridViewCell mzm(System.Windows.Forms.DataGridViewCellCollection a, int b) {
			return a[b];
		}

		internal static System.Type mzn(System.Object a) {
			return a.GetType();
		}

		/// <summary>
		/// Compares exact types, so a derived type does not match its base type.
		/// </summary>
		internal static bool mzo(System.Type a, System.Type b) {
			return a == b;
		}

		/// <summary>
		/// Negative inputs become positive, and NaN stays NaN.
		/// </summary>
		internal static double mzp(double a) {
			return System.Math.Abs(a);
		}

		/// <summary>
		/// Setting true stops the pending action, such as a form close or a cell edit, that raised
		/// the event.
		/// </summary>
		internal static void mzq(System.ComponentModel.CancelEventArgs a, bool b) {
			a.Cancel = b;
		}

		internal static bool mzr(System.Windows.Forms.CheckBox a) {
			return a.Checked;
		}

		internal static System.Windows.Forms.DialogResult mzs(System.Windows.Forms.Form a) {
			return a.ShowDialog();
		}

		/// <summary>
		/// The binding context hands out one BindingManagerBase per data source and creates it on
		/// first request through mzu.
		/// </summary>
		internal static System.Windows.Forms.BindingContext mzt(System.Windows.Forms.Control a) {
			return a.BindingContext;
		}

		internal static System.Windows.Forms.BindingManagerBase mzu(System.Windows.Forms.BindingContext a, System.Object b) {
			return a[b];
		}

		/// <summary>
		/// Ends the edit of the current item so that pending control values are written to the data
		/// source.
		/// </summary>
		internal static void mzv(System.Windows.Forms.BindingManagerBase a) {
			a.EndCurrentEdit();
		}

		internal static string mzw(System.Exception a) {
			return a.Message;
		}

		/// <summary>
		/// A Container disposes the components added to it when it is disposed; nam, nas and nay
		/// add their new component to the container they are given.
		/// </summary>
		internal static System.ComponentModel.Container mzx() {
			return new System.ComponentModel.Container();
		}

		internal static System.Windows.Forms.DataGridViewCellStyle mzy() {
			return new System.Windows.Forms.DataGridViewCellStyle();
		}

		/// <summary>
		/// Factory helpers from here through nax return new instances with default settings;
		/// controls have no parent until nbd and nbe add them to one.
		/// </summary>
		internal static System.Windows.Forms.Panel mzz() {
			return new System.Windows.Forms.Panel();
		}

		internal static System.Windows.Forms.Button naa() {
			return new System.Windows.Forms.Button();
		}

		internal static System.Windows.Forms.TabControl nab() {
			return new System.Windows.Forms.TabControl();
		}

		internal static System.Windows.Forms.TabPage nad() {
			return new System.Windows.Forms.TabPage();
		}

		internal static System.Windows.Forms.GroupBox nae() {
			return new System.Windows.Forms.GroupBox();
		}

		internal static System.Windows.Forms.CheckBox naf() {
			return new System.Windows.Forms.CheckBox();
		}

		internal static System.Windows.Forms.ComboBox nag() {
			return new System.Windows.Forms.ComboBox();
		}

		internal static System.Windows.Forms.NumericUpDown nah() {
			return new System.Windows.Forms.NumericUpDown();
		}

		internal static System.Windows.Forms.Label nai() {
			return new System.Windows.Forms.Label();
		}

		internal static System.Windows.Forms.DataGridView naj() {
			return new System.Windows.Forms.DataGridView();
		}

		internal static System.Windows.Forms.DataGridViewComboBoxColumn nak() {
			return new System.Windows.Forms.DataGridViewComboBoxColumn();
		}

		internal static System.Windows.Forms.DataGridViewButtonColumn nal() {
			return new System.Windows.Forms.DataGridViewButtonColumn();
		}

		/// <summary>
		/// The new BindingSource joins the given container and is disposed along with it.
		/// </summary>
		internal static System.Windows.Forms.BindingSource nam(System.ComponentModel.IContainer a) {
			return new System.Windows.Forms.BindingSource(a);
		}

		internal static System.Windows.Forms.TrackBar nan() {
			return new System.Windows.Forms.TrackBar();
		}

		internal static System.Windows.Forms.TableLayoutPanel nao() {
			return new System.Windows.Forms.TableLayoutPanel();
		}

		internal static System.Windows.Forms.ToolStrip nap() {
			return new System.Windows.Forms.ToolStrip();
		}

		internal static System.Windows.Forms.ToolStripButton naq() {
			return new System.Windows.Forms.ToolStripButton();
		}

		internal static System.Windows.Forms.DataGridViewTextBoxColumn nar() {
			return new System.Windows.Forms.DataGridViewTextBoxColumn();
		}

		internal static System.Windows.Forms.ContextMenuStrip nas(System.ComponentModel.IContainer a) {
			return new System.Windows.Forms.ContextMenuStrip(a);
		}

		internal static System.Windows.Forms.ToolStripMenuItem nat() {
			return new System.Windows.Forms.ToolStripMenuItem();
		}

		internal static System.Windows.Forms.ToolStripLabel nau() {
			return new System.Windows.Forms.ToolStripLabel();
		}

		internal static System.Windows.Forms.RadioButton nav() {
			return new System.Windows.Forms.RadioButton();
		}

		internal static System.Windows.Forms.SaveFileDialog naw() {
			return new System.Windows.Forms.SaveFileDialog();
		}

		internal static System.Windows.Forms.OpenFileDialog nax() {
			return new System.Windows.Forms.OpenFileDialog();
		}

		internal static System.Windows.Forms.ToolTip nay(System.ComponentModel.IContainer a) {
			return new System.Windows.Forms.ToolTip(a);
		}

		/// <summary>
		/// Defers layout of the control until ResumeLayout is called on it; nbb does the same.
		/// </summary>
		internal static void naz(System.Windows.Forms.Control a) {
			a.SuspendLayout();
		}

		/// <summary>
		/// Marks the component as being initialized, so it can hold back work that depends on
		/// several properties until EndInit.
		/// </summary>
		internal static void nba(System.ComponentModel.ISupportInitialize a) {
			a.BeginInit();
		}

		internal static void nbb(System.Windows.Forms.Control a) {
			a.SuspendLayout();
		}

		/// <summary>
		/// Copies each resource whose key is the given name plus a property suffix onto that
		/// property, for example the name followed by .Text sets Text.
		/// </summary>
		internal static void nbc(System.ComponentModel.ComponentResourceManager a, System.Object b, string c) {
			a.ApplyResources(b, c);
		}

		internal static System.Windows.Forms.Control.ControlCollection nbd(System.Windows.Forms.Control a) {
			return a.Controls;
		}

		/// <summary>
		/// Adding a control that already has a parent moves it out of that parent's collection.
		/// </summary>
		internal static void nbe(System.Windows.Forms.Control.ControlCollection a, System.Windows.Forms.Control b) {
			a.Add(b);
		}

		internal static void nbf(System.Windows.Forms.Control a, string b) {
			a.Name = b;
		}

		internal static void nbg(System.Windows.Forms.ButtonBase a, Image b) {
			a.Image = b;
		}

		internal static void nbh(System.Windows.Forms.ButtonBase a, bool b) {
			a.UseVisualStyleBackColor = b;
		}

		internal static void nbi(System.Windows.Forms.Control a, System.EventHandler b) {
			a.Click += b;
		}

		/// <summary>
		/// Clicking a button whose DialogResult is not None closes a modal form and makes
		/// ShowDialog return that value.
		/// </summary>
		internal static void nbj(System.Windows.Forms.Button a, System.Windows.Forms.DialogResult b) {
			a.DialogResult = b;
		}

		internal static void nbk(System.Windows.Forms.TabControl a, bool b) {
			a.Multiline = b;
		}

		/// <summary>
		/// Picks the tab page shown first, counting from zero.
		/// </summary>
		internal static void nbl(System.Windows.Forms.TabControl a, int b) {
			a.SelectedIndex = b;
		}

		internal static void nbm(System.Windows.Forms.TabPage a, bool b) {
			a.UseVisualStyleBackColor = b;
		}

		internal static void nbn(System.Windows.Forms.GroupBox a, bool b) {
			a.TabStop = b;
		}

		/// <summary>
		/// DropDownList limits the box to its items, while DropDown also accepts typed text.
		/// </summary>
		internal static void nbo(System.Windows.Forms.ComboBox a, System.Windows.Forms.ComboBoxStyle b) {
			a.DropDownStyle = b;
		}

		internal static void nbp(System.Windows.Forms.ListControl a, bool b) {
			a.FormattingEnabled = b;
		}

		/// <summary>
		/// Adds all items in one call, in array order.
		/// </summary>
		internal static void nbq(System.Windows.Forms.ComboBox.ObjectCollection a, System.Object[] b) {
			a.AddRange(b);
		}

		/// <summary>
		/// Raised each time the list closes, whether or not the selection changed.
		/// </summary>
		internal static void nbr(System.Windows.Forms.ComboBox a, System.EventHandler b) {
			a.DropDownClosed += b;
		}

		/// <summary>
		/// Sets how many digits after the decimal point are shown; for example, 2 shows the value
		/// 1.5 as 1.50.
		/// </summary>
		internal static void nbs(System.Windows.Forms.NumericUpDown a, int b) {
			a.DecimalPlaces = b;
		}
	}
}
