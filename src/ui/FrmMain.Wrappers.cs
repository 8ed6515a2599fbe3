/*
 * Each method forwards one Windows Forms, drawing, data-binding, settings, process or string
 * operation to the framework member it wraps, and returns that member's result unchanged. The
 * methods hold no state and share none with one another, so they need no call order; any rule of
 * order belongs to the wrapped framework members, such as begin/end initialisation or layout
 * suspend/resume. Every member is static except GetFormBounds, which reads the bounds of the form
 * instance it is called on. Exceptions from the wrapped call pass straight to the caller, because
 * no wrapper checks its arguments.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

namespace Garvevia.ui
{
    public partial class FrmMain :  Form
    {
        internal static void SetWrapMode(DataGridViewCellStyle a, DataGridViewTriState b) { a.WrapMode = b; }
        internal static bool IsControlVisible(Control a) { return a.Visible; }
        internal static BindingSource CreateBindingSource(object a, string b) { return new BindingSource(a, b); }
        internal static Point GetLocation(Control a) { return a.Location; }
        internal static StringBuilder CreateStringBuilder() { return new StringBuilder(); }
        internal static StringBuilder AppendFormatWithTwoArgs(StringBuilder a, string b, object c, object d) { return a.AppendFormat(b, c, d); }
        internal static StringBuilder AppendText(StringBuilder a, string b) { return a.Append(b); }
        internal static StringBuilder AppendFormatWithArg(StringBuilder a, string b, object c) { return a.AppendFormat(b, c); }
        /// <summary>
        /// This calls the instance method directly, so a null argument throws
        /// NullReferenceException. ConvertToString further down returns an empty string for null
        /// instead.
        /// </summary>
        internal static string ObjectToString(object a) { return a.ToString(); }
        /// <summary>
        /// When the char array is null or empty, string.TrimEnd removes trailing white space rather
        /// than nothing. For example, "a, " with { ',', ' ' } gives "a".
        /// </summary>
        internal static string TrimEndChars(string a, char[] b) { return a.TrimEnd(b); }
        internal static bool IsNullOrWhiteSpace(string a) { return string.IsNullOrWhiteSpace(a); }
        internal static FormBorderStyle GetFormBorderStyle(Form a) { return a.FormBorderStyle; }
        /// <summary>
        /// TextRenderer measures with GDI text rendering, not GDI+, so the result can differ from
        /// Graphics.MeasureString for the same text. The flags and the proposed size together
        /// decide whether the text wraps.
        /// </summary>
        internal static Size MeasureText(string a, Font b, Size c, TextFormatFlags d) { return TextRenderer.MeasureText(a, b, c, d); }
        /// <summary>
        /// The column is sized once from the grid's current content under the column's own
        /// auto-size mode. It is not kept in step when the data changes later.
        /// </summary>
        internal static void AutoResizeColumn(DataGridView a, int b) { a.AutoResizeColumn(b); }
        /// <summary>
        /// The row index is -1 when the event is raised for a column header cell, so a caller that
        /// indexes the rows with it must check for that first.
        /// </summary>
        internal static int GetFormattingRowIndex(DataGridViewCellFormattingEventArgs a) { return a.RowIndex; }
        /// <summary>
        /// The collection indexer throws ArgumentOutOfRangeException for an index outside 0 to
        /// Count-1, including the -1 that header events report.
        /// </summary>
        internal static DataGridViewRow GetRow(DataGridViewRowCollection a, int b) { return a[b]; }
        internal static DataGridViewCellCollection GetCells(DataGridViewRow a) { return a.Cells; }
        internal static int GetFormattingColumnIndex(DataGridViewCellFormattingEventArgs a) { return a.ColumnIndex; }
        internal static DataGridViewCell GetCell(DataGridViewCellCollection a, int b) { return a[b]; }
        internal static object GetConvertValue(ConvertEventArgs a) { return a.Value; }
        /// <summary>
        /// DataBoundItem is null for an unbound grid and for the new-row placeholder, so the caller
        /// must allow for null before casting.
        /// </summary>
        internal static object GetDataBoundItem(DataGridViewRow a) { return a.DataBoundItem; }
        internal static DataGridViewColumn GetColumn(DataGridViewColumnCollection a, int b) { return a[b]; }
        internal static string GetColumnName(DataGridViewColumn a) { return a.Name; }
        internal static string GetDataPropertyName(DataGridViewColumn a) { return a.DataPropertyName; }
        /// <summary>
        /// The style comes from the event and is used only for this one formatting pass. Changing
        /// it alters how the cell is drawn now, not the cell's stored style.
        /// </summary>
        internal static DataGridViewCellStyle GetCellStyle(DataGridViewCellFormattingEventArgs a) { return a.CellStyle; }
        internal static Color GetForeColor(DataGridViewCellStyle a) { return a.ForeColor; }
        internal static void SetSelectionForeColor(DataGridViewCellStyle a, Color b) { a.SelectionForeColor = b; }
        /// <summary>
        /// As with formatting, -1 here stands for a header cell rather than a data row, and the
        /// column index is likewise -1 for row headers.
        /// </summary>
        internal static int GetCellEventRowIndex(DataGridViewCellEventArgs a) { return a.RowIndex; }
        internal static int GetCellEventColumnIndex(DataGridViewCellEventArgs a) { return a.ColumnIndex; }
        internal static object GetCellValue(DataGridViewCell a) { return a.Value; }
        /// <summary>
        /// Setting the text to an empty string or null shows no tooltip for that cell.
        /// </summary>
        internal static void SetToolTipText(DataGridViewCellToolTipTextNeededEventArgs a, string b) { a.ToolTipText = b; }
        internal static Size GetControlPreferredSize(Control a) { return a.PreferredSize; }
        internal static bool IsBandVisible(DataGridViewBand a) { return a.Visible; }
        internal static int GetColumnWidth(DataGridViewColumn a) { return a.Width; }
        /// <summary>
        /// The grid indexer takes the column index first and the row index second. For example,
        /// passing 2 and 5 returns the cell in column 2 of row 5.
        /// </summary>
        internal static DataGridViewCell GetGridCell(DataGridView a, int b, int c) { return a[b, c]; }
        internal static int GetFontHeight(Font a) { return a.Height; }
        /// <summary>
        /// The height a row can take is limited below by the row's MinimumHeight, and the setter
        /// throws if the value is lower.
        /// </summary>
        internal static void SetRowHeight(DataGridViewRow a, int b) { a.Height = b; }
        internal static int GetColumnCount(DataGridView a) { return a.ColumnCount; }
        internal static void SetColumnWidth(DataGridViewColumn a, int b) { a.Width = b; }
        /// <summary>
        /// The call blocks until the dialog closes, and it returns DialogResult.OK only when the
        /// user confirms. Other outcomes should be treated as a cancel.
        /// </summary>
        internal static DialogResult ShowCommonDialog(CommonDialog a) { return a.ShowDialog(); }
        /// <summary>
        /// FileName holds an empty string until the user picks a file, so the caller should test
        /// the dialog result first.
        /// </summary>
        internal static string GetFileName(FileDialog a) { return a.FileName; }
        /// <summary>
        /// The == operator on strings compares values ordinally and takes null on either side
        /// without throwing. Two nulls count as equal.
        /// </summary>
        internal static bool StringEquals(string a, string b) { return a == b; }
        /// <summary>
        /// The BindingSource indexer reads from the underlying list and throws for an index outside
        /// the list's range.
        /// </summary>
        internal static object GetBindingItem(BindingSource a, int b) { return a[b]; }
        internal static bool IsTimerEnabled(System.Windows.Forms.Timer a) { return a.Enabled; }
        /// <summary>
        /// string.Format throws FormatException when the format has a placeholder above {0} or
        /// braces that don't match, since only one argument is supplied.
        /// </summary>
        internal static string FormatString(string a, object b) { return string.Format(a, b); }
        internal static void SetConvertValue(ConvertEventArgs a, object b) { a.Value = b; }
        internal static string TrimString(string a) { return a.Trim(); }
        /// <summary>
        /// This shows a modal box with only an OK button and no caption, and it blocks the calling
        /// UI thread until the box is dismissed.
        /// </summary>
        internal static DialogResult ShowMessage(string a) { return MessageBox.Show(a); }
        /// <summary>
        /// Current is null when the list is empty, and also when the BindingSource position is -1.
        /// </summary>
        internal static object GetCurrentItem(BindingSource a) { return a.Current; }
        internal static void SetMenuItemChecked(ToolStripMenuItem a, bool b) { a.Checked = b; }
        internal static int GetCollectionCount(BaseCollection a) { return a.Count; }
        internal static ToolStripSeparator CreateSeparator() { return new ToolStripSeparator(); }
        /// <summary>
        /// ResumeLayout must follow a matching SuspendLayout on the same control. It also performs
        /// any layout held back while layout was suspended.
        /// </summary>
        internal static void ResumeControlLayout(Control a) { a.ResumeLayout(); }
        internal static Image GetPictureImage(PictureBox a) { return a.Image; }
        /// <summary>
        /// The image argument comes from GetPictureImage, which returns null when the picture box
        /// has no image, and a null image here throws.
        /// </summary>
        internal static int GetImageWidth(Image a) { return a.Width; }
        internal static int GetImageHeight(Image a) { return a.Height; }
        internal static Size GetMaximumSize(Control a) { return a.MaximumSize; }
        /// <summary>
        /// Only rows whose state includes every flag passed are summed. For example, passing
        /// Visible adds the heights of visible rows alone, leaving hidden rows out of the total.
        /// </summary>
        internal static int GetRowsHeight(DataGridViewRowCollection a, DataGridViewElementStates b) { return a.GetRowsHeight(b); }
        internal static Cursor GetDefaultCursor() { return Cursors.Default; }
        internal static void SetCursor(Control a, Cursor b) { a.Cursor = b; }
        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled. The caller may need to check that result.
        /// </summary>
        internal static bool FocusControl(Control a) { return a.Focus(); }
        internal static Cursor GetNoMoveVertCursor() { return Cursors.NoMoveVert; }
        internal static void PerformItemClick(ToolStripItem a) { a.PerformClick(); }
        /// <summary>
        /// The returned DialogResult matches the buttons shown. For example, YesNo returns Yes or
        /// No.
        /// </summary>
        internal static DialogResult ShowMessageBox(string a, string b, MessageBoxButtons c, MessageBoxIcon d) { return MessageBox.Show(a, b, c, d); }
        internal static ListChangedType GetListChangedType(ListChangedEventArgs a) { return a.ListChangedType; }
        /// <summary>
        /// PropertyDescriptor is null for list changes that don't name a single property, such as
        /// ItemAdded or Reset, and for an ItemChanged that covers the whole item.
        /// </summary>
        internal static PropertyDescriptor GetChangedProperty(ListChangedEventArgs a) { return a.PropertyDescriptor; }
        internal static string GetDescriptorName(MemberDescriptor a) { return a.Name; }
        /// <summary>
        /// The setter throws ArgumentOutOfRangeException when the value lies outside the bar's
        /// Minimum to Maximum, which default to 0 and 100.
        /// </summary>
        internal static void SetProgressValue(ToolStripProgressBar a, int b) { a.Value = b; }
        internal static int GetProgressPercentage(ProgressChangedEventArgs a) { return a.ProgressPercentage; }
        /// <summary>
        /// UserState is whatever object the worker passed to ReportProgress, and it is null when
        /// the one-argument overload was used.
        /// </summary>
        internal static object GetUserState(ProgressChangedEventArgs a) { return a.UserState; }
        /// <summary>
        /// CancelAsync only sets CancellationPending, and it throws InvalidOperationException
        /// unless WorkerSupportsCancellation is true. The work itself must poll that flag to stop.
        /// </summary>
        internal static void CancelWorker(BackgroundWorker a) { a.CancelAsync(); }
        /// <summary>
        /// Assigning DocumentText makes the browser load the string as a new document
        /// asynchronously. It is not rendered yet when this call returns.
        /// </summary>
        internal static void SetDocumentText(WebBrowser a, string b) { a.DocumentText = b; }
        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so the
        /// result needs a null check before it is cast.
        /// </summary>
        internal static object GetResourceObject(System.Resources.ResourceManager a, string b) { return a.GetObject(b); }
        internal static void SetPictureImage(PictureBox a, Image b) { a.Image = b; }
        internal static Size GetClientSize(Control a) { return a.ClientSize; }
        internal static void SetTop(Control a, int b) { a.Top = b; }
        internal static void SetLinkColor(LinkLabel a, Color b) { a.LinkColor = b; }
        internal static Cursor GetHandCursor() { return Cursors.Hand; }
        internal static void SetLinkVisited(LinkLabel a, bool b) { a.LinkVisited = b; }
        /// <summary>
        /// Process.Start with a single string goes through the shell, so a document or URL opens in
        /// its registered handler. It can return null when no new process is started.
        /// </summary>
        internal static Process StartProcess(string a) { return Process.Start(a); }
        internal static int GetPaintingColumnIndex(DataGridViewCellPaintingEventArgs a) { return a.ColumnIndex; }
        internal static Rectangle GetClipBounds(DataGridViewCellPaintingEventArgs a) { return a.ClipBounds; }
        /// <summary>
        /// The second argument tells whether to paint the selection background colour for selected
        /// cells. This call paints only the background, leaving content and borders to be drawn
        /// separately.
        /// </summary>
        internal static void PaintCellBackground(DataGridViewCellPaintingEventArgs a, Rectangle b, bool c) { a.PaintBackground(b, c); }
        /// <summary>
        /// FormattedValue is the value after the CellFormatting stage, so it can differ from the
        /// raw cell value.
        /// </summary>
        internal static object GetFormattedValue(DataGridViewCellPaintingEventArgs a) { return a.FormattedValue; }
        /// <summary>
        /// Convert.ToString returns an empty string for null, unlike ObjectToString above, which
        /// throws on null.
        /// </summary>
        internal static string ConvertToString(object a) { return Convert.ToString(a); }
        internal static Rectangle GetCellBounds(DataGridViewCellPaintingEventArgs a) { return a.CellBounds; }
        internal static bool IsItemEnabled(ToolStripItem a) { return a.Enabled; }
        internal static bool IsMenuItemChecked(ToolStripMenuItem a) { return a.Checked; }
        internal static FormWindowState GetWindowState(Form a) { return a.WindowState; }
        /// <summary>
        /// This is the only instance member here. It returns this form's bounds in screen
        /// coordinates, including the non-client frame.
        /// </summary>
        internal Rectangle GetFormBounds() { return this.Bounds; }
        internal static void SetWindowState(Form a, FormWindowState b) { a.WindowState = b; }
        internal static void ResumeFormLayout(Control a) { a.ResumeLayout(); }
        internal static void SetFormBorderStyle(Form a, FormBorderStyle b) { a.FormBorderStyle = b; }
        internal static bool IsItemVisible(ToolStripItem a) { return a.Visible; }
        /// <summary>
        /// GetToolTip returns an empty string, not null, when no tooltip text is set for the
        /// control.
        /// </summary>
        internal static string GetToolTipText(ToolTip a, Control b) { return a.GetToolTip(b); }
        /// <summary>
        /// Owner is null for an item that has not yet been added to a ToolStrip.
        /// </summary>
        internal static ToolStrip GetItemOwner(ToolStripItem a) { return a.Owner; }
        internal static Rectangle GetItemBounds(ToolStripItem a) { return a.Bounds; }
        /// <summary>
        /// The window argument must be the same control the tooltip was shown for, or the tip is
        /// not hidden.
        /// </summary>
        internal static void HideToolTip(ToolTip a, IWin32Window b) { a.Hide(b); }
        /// <summary>
        /// The indexer changes only the in-memory value. Keeping it across runs needs a separate
        /// Save on the settings object. An unknown key throws SettingsPropertyNotFoundException.
        /// </summary>
        internal static void SetSetting(SettingsBase a, string b, object c) { a[b] = c; }
        internal static MouseButtons GetMouseButton(MouseEventArgs a) { return a.Button; }
        /// <summary>
        /// While Active is false the tooltip shows no tip for any control, whatever text is set.
        /// </summary>
        internal static void SetToolTipActive(ToolTip a, bool b) { a.Active = b; }
        internal static void AddDropDownClosedHandler(ToolStripDropDown a, ToolStripDropDownClosedEventHandler b) { a.Closed += b; }
        /// <summary>
        /// GetCurrentParent can return null when the item is not currently shown on any strip.
        /// </summary>
        internal static ToolStrip GetItemCurrentParent(ToolStripItem a) { return a.GetCurrentParent(); }
        internal static ContextMenuStrip CreateContextMenu() { return new ContextMenuStrip(); }
        internal static Image GetItemImage(ToolStripItem a) { return a.Image; }
        /// <summary>
        /// The overload adds a ToolStripMenuItem built from the text, image and click handler, and
        /// returns it so the caller can set more properties.
        /// </summary>
        internal static ToolStripItem AddMenuItem(ToolStripItemCollection a, string b, Image c, EventHandler d) { return a.Add(b, c, d); }
        internal static ToolStripItemImageScaling GetImageScaling(ToolStripItem a) { return a.ImageScaling; }
        internal static void SetImageScaling(ToolStripItem a, ToolStripItemImageScaling b) { a.ImageScaling = b; }
        internal static void ShowControl(Control a) { a.Show(); }
        /// <summary>
        /// The returned Graphics wraps a device context and must be disposed by the caller.
        /// </summary>
        internal static Graphics CreateControlGraphics(Control a) { return a.CreateGraphics(); }
        /// <summary>
        /// The new bitmap takes its resolution from the given Graphics, so it matches the screen
        /// the control is drawn on.
        /// </summary>
        internal static Bitmap CreateBitmap(int a, int b, Graphics c) { return new Bitmap(a, b, c); }
        internal static Rectangle GetClientRectangle(Control a) { return a.ClientRectangle; }
        /// <summary>
        /// DrawToBitmap draws the control and its children into the part of the bitmap given by the
        /// rectangle. Some controls, such as RichTextBox and WebBrowser, may draw blank.
        /// </summary>
        internal static void CaptureToBitmap(Control a, Bitmap b, Rectangle c) { a.DrawToBitmap(b, c); }
        /// <summary>
        /// Clipboard access needs a single-threaded apartment thread, so this must be called on the
        /// UI thread.
        /// </summary>
        internal static void SetClipboardImage(Image a) { Clipboard.SetImage(a); }
        /// <summary>
        /// SourceControl is the control that opened the menu, and it is null when the menu was
        /// shown some other way.
        /// </summary>
        internal static Control GetSourceControl(ContextMenuStrip a) { return a.SourceControl; }
        internal static SplitterPanel GetPanel1(SplitContainer a) { return a.Panel1; }
        internal static int GetPanelWidth(SplitterPanel a) { return a.Width; }
        internal static int Min(int a, int b) { return Math.Min(a, b); }
        internal static bool IsMenuChecked(ToolStripMenuItem a) { return a.Checked; }
        /// <summary>
        /// Position is -1 when the list is empty. A caller that indexes with it must check that
        /// first.
        /// </summary>
        internal static int GetPosition(BindingSource a) { return a.Position; }
        /// <summary>
        /// ResetItem raises ListChanged with ItemChanged for that index, so controls bound to the
        /// source refresh that row.
        /// </summary>
        internal static void ResetBindingItem(BindingSource a, int b) { a.ResetItem(b); }
        /// <summary>
        /// Enabling a timer starts its Tick cycle from zero, and disabling it stops further ticks.
        /// A tick already in progress is not cut short.
        /// </summary>
        internal static void SetTimerEnabled(System.Windows.Forms.Timer a, bool b) { a.Enabled = b; }
        internal static Graphics GetPaintGraphics(PaintEventArgs a) { return a.Graphics; }
        /// <summary>
        /// Pens.Red is a shared framework pen, so it must not be disposed or changed. Changing one
        /// of its properties throws.
        /// </summary>
        internal static Pen GetRedPen() { return Pens.Red; }
        internal static string GetLinkText(LinkClickedEventArgs a) { return a.LinkText; }
        internal static string GetControlName(Control a) { return a.Name; }
        /// <summary>
        /// string.EndsWith with a single argument compares with the current culture, not ordinally,
        /// and throws on a null suffix.
        /// </summary>
        internal static bool EndsWith(string a, string b) { return a.EndsWith(b); }
        internal static string GetItemName(ToolStripItem a) { return a.Name; }
        internal static void SetControlName(Control a, string b) { a.Name = b; }
        internal static void ClearItems(ToolStripItemCollection a) { a.Clear(); }
        /// <summary>
        /// TrackBar.Value lies within Minimum to Maximum, and the setter in SetTrackBarValue throws
        /// ArgumentOutOfRangeException outside that range.
        /// </summary>
        internal static int GetTrackBarValue(TrackBar a) { return a.Value; }
        internal static bool IsVisible(Control a) { return a.Visible; }
        internal static void SetTrackBarValue(TrackBar a, int b) { a.Value = b; }
        /// <summary>
        /// This Bitmap constructor scales the source image to the given width and height, producing
        /// a new image that the caller must dispose.
        /// </summary>
        internal static Bitmap CreateScaledBitmap(Image a, int b, int c) { return new Bitmap(a, b, c); }
        internal static System.ComponentModel.Container CreateContainer() { return new System.ComponentModel.Container(); }
        internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(Type a) { return new System.ComponentModel.ComponentResourceManager(a); }
        internal static DataGridViewCellStyle CreateCellStyle() { return new DataGridViewCellStyle(); }
        internal static SplitContainer CreateSplitContainer() { return new SplitContainer(); }
        internal static PictureBox CreatePictureBox() { return new PictureBox(); }
        internal static LinkLabel CreateLinkLabel() { return new LinkLabel(); }
        /// <summary>
        /// Passing the container makes the menu part of it, so disposing the container disposes the
        /// menu too. The same holds for the timer, tooltip and binding source created with a
        /// container.
        /// </summary>
        internal static ContextMenuStrip CreateContextMenuStrip(System.ComponentModel.IContainer a) { return new ContextMenuStrip(a); }
        internal static ToolStripMenuItem CreateMenuItem() { return new ToolStripMenuItem(); }
        internal static DataGridView CreateDataGridView() { return new DataGridView(); }
        internal static DataGridViewTextBoxColumn CreateTextBoxColumn() { return new DataGridViewTextBoxColumn(); }
        internal static ToolStripLabel CreateToolStripLabel() { return new ToolStripLabel(); }
        internal static BindingSource CreateContainerBindingSource(System.ComponentModel.IContainer a) { return new BindingSource(a); }
        internal static DataGridViewCheckBoxColumn CreateCheckBoxColumn() { return new DataGridViewCheckBoxColumn(); }
        internal static System.Windows.Forms.RichTextBox CreateRichTextBox() { return new System.Windows.Forms.RichTextBox(); }
        internal static MenuStrip CreateMenuStrip() { return new MenuStrip(); }
        internal static System.Windows.Forms.StatusStrip CreateStatusStrip() { return new System.Windows.Forms.StatusStrip(); }
        internal static ToolStripStatusLabel CreateStatusLabel() { return new ToolStripStatusLabel(); }
        internal static ToolStripProgressBar CreateProgressBar() { return new ToolStripProgressBar(); }
        internal static ToolStripDropDownButton CreateDropDownButton() { return new ToolStripDropDownButton(); }
        internal static System.Windows.Forms.Timer CreateTimer(System.ComponentModel.IContainer a) { return new System.Windows.Forms.Timer(a); }
        internal static OpenFileDialog CreateOpenFileDialog() { return new OpenFileDialog(); }
        internal static BackgroundWorker CreateBackgroundWorker() { return new BackgroundWorker(); }
        internal static ToolTip CreateToolTip(System.ComponentModel.IContainer a) { return new ToolTip(a); }
        internal static TrackBar CreateTrackBar() { return new TrackBar(); }
        /// <summary>
        /// Each BeginInit must be paired with a later EndInit on the same object. Until then,
        /// supporting controls such as DataGridView and PictureBox defer their initialisation.
        /// </summary>
        internal static void BeginComponentInit(System.ComponentModel.ISupportInitialize a) { a.BeginInit(); }
        /// <summary>
        /// ApplyResources looks up resources named with the given prefix, such as "name.Text", and
        /// assigns each one that exists to the matching property on the object.
        /// </summary>
        internal static void ApplyResources(System.ComponentModel.ComponentResourceManager a, object b, string c) { a.ApplyResources(b, c); }
        internal static Color GetWindowColor() { return SystemColors.Window; }
        internal static void AddSplitterMovedHandler(SplitContainer a, SplitterEventHandler b) { a.SplitterMoved += b; }
        internal static void AddMouseDoubleClickHandler(Control a, MouseEventHandler b) { a.MouseDoubleClick += b; }
        internal static void AddSizeChangedHandler(Control a, EventHandler b) { a.SizeChanged += b; }
        internal static void AddPaintHandler(Control a, System.Windows.Forms.PaintEventHandler b) { a.Paint += b; }
        internal static void AddResizeHandler(Control a, EventHandler b) { a.Resize += b; }
        internal static void SetPictureTabStop(PictureBox a, bool b) { a.TabStop = b; }
        internal static void SetLinkBehavior(LinkLabel a, LinkBehavior b) { a.LinkBehavior = b; }
        internal static void SetLinkTabStop(LinkLabel a, bool b) { a.TabStop = b; }
        internal static void AddClickHandler(Control a, EventHandler b) { a.Click += b; }
        internal static void SetContextMenuStrip(Control a, ContextMenuStrip b) { a.ContextMenuStrip = b; }
        /// <summary>
        /// RuntimeHelpers.InitializeArray fills the array from the static data attached to the
        /// field the handle points to, and the element type and length must match that data.
        /// </summary>
        internal static void InitializeArray(Array a, RuntimeFieldHandle b) { System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray(a, b); }
        internal static void SetTabStop(Control a, bool b) { a.TabStop = b; }
        internal static void AddMouseEnterHandler(Control a, EventHandler b) { a.MouseEnter += b; }
        internal static void AddItemRange(ToolStripItemCollection a, ToolStripItem[] b) { a.AddRange(b); }
        internal static void SetItemName(ToolStripItem a, string b) { a.Name = b; }
        internal static void SetDropDown(ToolStripDropDownItem a, ToolStripDropDown b) { a.DropDown = b; }
        internal static void SetOwnerItem(ToolStripDropDown a, ToolStripItem b) { a.OwnerItem = b; }
        internal static void SetShowCheckMargin(ToolStripDropDownMenu a, bool b) { a.ShowCheckMargin = b; }
        internal static void SetShowImageMargin(ToolStripDropDownMenu a, bool b) { a.ShowImageMargin = b; }
        internal static void AddOpeningHandler(ToolStripDropDown a, System.ComponentModel.CancelEventHandler b) { a.Opening += b; }
        internal static void AddLocationChangedHandler(Control a, EventHandler b) { a.LocationChanged += b; }
        internal static void SetAccessibleRole(Control a, AccessibleRole b) { a.AccessibleRole = b; }
        internal static void SetAllowUserToAddRows(DataGridView a, bool b) { a.AllowUserToAddRows = b; }
        internal static void SetAllowUserToDeleteRows(DataGridView a, bool b) { a.AllowUserToDeleteRows = b; }
        internal static void SetAllowUserToResizeColumns(DataGridView a, bool b) { a.AllowUserToResizeColumns = b; }
        internal static void SetAllowUserToResizeRows(DataGridView a, bool b) { a.AllowUserToResizeRows = b; }
        internal static void SetGridBorderStyle(DataGridView a, BorderStyle b) { a.BorderStyle = b; }
        internal static void SetClipboardCopyMode(DataGridView a, DataGridViewClipboardCopyMode b) { a.ClipboardCopyMode = b; }
        internal static void SetColumnHeadersVisible(DataGridView a, bool b) { a.ColumnHeadersVisible = b; }
        /// <summary>
        /// AddRange adds the columns in array order, and a column that already belongs to another
        /// grid throws.
        /// </summary>
        internal static void AddColumnRange(DataGridViewColumnCollection a, DataGridViewColumn[] b) { a.AddRange(b); }
        internal static void SetAlignment(DataGridViewCellStyle a, DataGridViewContentAlignment b) { a.Alignment = b; }
        /// <summary>
        /// The final byte is the GDI character set, and the unit decides how the size is read. For
        /// example, Point with 9 gives a nine-point font.
        /// </summary>
        internal static Font CreateFont(string a, float b, FontStyle c, GraphicsUnit d, byte e) { return new Font(a, b, c, d, e); }
        internal static Color GetControlTextColor() { return SystemColors.ControlText; }
        internal static void SetSelectionBackColor(DataGridViewCellStyle a, Color b) { a.SelectionBackColor = b; }
        internal static void SetDefaultCellStyle(DataGridView a, DataGridViewCellStyle b) { a.DefaultCellStyle = b; }
        internal static void SetMultiSelect(DataGridView a, bool b) { a.MultiSelect = b; }
        internal static void SetGridReadOnly(DataGridView a, bool b) { a.ReadOnly = b; }
        internal static void SetRowHeadersVisible(DataGridView a, bool b) { a.RowHeadersVisible = b; }
        internal static DataGridViewRow GetRowTemplate(DataGridView a) { return a.RowTemplate; }
        internal static void SetSelectionMode(DataGridView a, DataGridViewSelectionMode b) { a.SelectionMode = b; }
        internal static void SetShowEditingIcon(DataGridView a, bool b) { a.ShowEditingIcon = b; }
        internal static void AddCellFormattingHandler(DataGridView a, DataGridViewCellFormattingEventHandler b) { a.CellFormatting += b; }
        internal static void AddCellPaintingHandler(DataGridView a, DataGridViewCellPaintingEventHandler b) { a.CellPainting += b; }
        internal static void AddCellToolTipTextNeededHandler(DataGridView a, DataGridViewCellToolTipTextNeededEventHandler b) { a.CellToolTipTextNeeded += b; }
        internal static void SetDataPropertyName(DataGridViewColumn a, string b) { a.DataPropertyName = b; }
        internal static void SetBandDefaultCellStyle(DataGridViewBand a, DataGridViewCellStyle b) { a.DefaultCellStyle = b; }
        internal static void SetColumnName(DataGridViewColumn a, string b) { a.Name = b; }
        internal static void SetBandReadOnly(DataGridViewBand a, bool b) { a.ReadOnly = b; }
        internal static void SetFormat(DataGridViewCellStyle a, string b) { a.Format = b; }
        internal static void SetEnableHeadersVisualStyles(DataGridView a, bool b) { a.EnableHeadersVisualStyles = b; }
        internal static void SetResizable(DataGridViewBand a, DataGridViewTriState b) { a.Resizable = b; }
        internal static Color GetControlColor() { return SystemColors.Control; }
        internal static void AddDoubleClickHandler(Control a, EventHandler b) { a.DoubleClick += b; }
        internal static void SetAllowUserToOrderColumns(DataGridView a, bool b) { a.AllowUserToOrderColumns = b; }
        internal static void SetAutoSizeRowsMode(DataGridView a, DataGridViewAutoSizeRowsMode b) { a.AutoSizeRowsMode = b; }
        internal static void SetColumnHeadersHeightSizeMode(DataGridView a, DataGridViewColumnHeadersHeightSizeMode b) { a.ColumnHeadersHeightSizeMode = b; }
        internal static Color GetHighlightColor() { return SystemColors.Highlight; }
        internal static Color GetHighlightTextColor() { return SystemColors.HighlightText; }
        internal static Color GetControlLightLightColor() { return SystemColors.ControlLightLight; }
        internal static void SetGridColor(DataGridView a, Color b) { a.GridColor = b; }
        internal static void SetRowHeadersBorderStyle(DataGridView a, DataGridViewHeaderBorderStyle b) { a.RowHeadersBorderStyle = b; }
        /// <summary>
        /// In virtual mode the grid asks for unbound cell values through CellValueNeeded and
        /// reports edits through CellValuePushed, both wired by the methods below.
        /// </summary>
        internal static void SetVirtualMode(DataGridView a, bool b) { a.VirtualMode = b; }
        internal static void AddCellValueNeededHandler(DataGridView a, DataGridViewCellValueEventHandler b) { a.CellValueNeeded += b; }
        internal static void AddCellValuePushedHandler(DataGridView a, DataGridViewCellValueEventHandler b) { a.CellValuePushed += b; }
        /// <summary>
        /// For check box cells this event fires on the click, before the value is committed.
        /// Handlers commonly call CommitEdit so the new value becomes visible at once.
        /// </summary>
        internal static void AddCurrentCellDirtyStateChangedHandler(DataGridView a, EventHandler b) { a.CurrentCellDirtyStateChanged += b; }
        internal static void AddKeyDownHandler(Control a, KeyEventHandler b) { a.KeyDown += b; }
        /// <summary>
        /// NullValue is the value shown when a cell's value is null or DBNull. Entering that value
        /// can also store null back.
        /// </summary>
        internal static void SetNullValue(DataGridViewCellStyle a, object b) { a.NullValue = b; }
        internal static void SetSortMode(DataGridViewTextBoxColumn a, DataGridViewColumnSortMode b) { a.SortMode = b; }
        internal static void SetCheckOnClick(ToolStripMenuItem a, bool b) { a.CheckOnClick = b; }
        internal static void SetTextBoxBorderStyle(TextBoxBase a, BorderStyle b) { a.BorderStyle = b; }
        internal static ControlBindingsCollection GetDataBindings(Control a) { return a.DataBindings; }
        /// <summary>
        /// The final bool turns on formatting, so the binding runs its Format and Parse
        /// conversions, which are the events whose ConvertEventArgs values GetConvertValue and
        /// SetConvertValue read and write.
        /// </summary>
        internal static Binding CreateBinding(string a, object b, string c, bool d) { return new Binding(a, b, c, d); }
        internal static void AddBinding(ControlBindingsCollection a, Binding b) { a.Add(b); }
        internal static void SetTextBoxReadOnly(TextBoxBase a, bool b) { a.ReadOnly = b; }
        internal static void AddLinkClickedHandler(System.Windows.Forms.RichTextBox a, LinkClickedEventHandler b) { a.LinkClicked += b; }
        internal static void AddTextChangedHandler(Control a, EventHandler b) { a.TextChanged += b; }
        internal static void AddCurrentItemChangedHandler(BindingSource a, EventHandler b) { a.CurrentItemChanged += b; }
        internal static void AddListChangedHandler(BindingSource a, ListChangedEventHandler b) { a.ListChanged += b; }
        /// <summary>
        /// The update mode decides when the control's value is written back to the data source. For
        /// example, OnPropertyChanged writes on every change instead of only on validation.
        /// </summary>
        internal static Binding CreateBindingWithUpdateMode(string a, object b, string c, bool d, DataSourceUpdateMode e) { return new Binding(a, b, c, d, e); }
        internal static void SetShowItemToolTips(MenuStrip a, bool b) { a.ShowItemToolTips = b; }
        internal static void AddDropDownOpenedHandler(ToolStripDropDownItem a, EventHandler b) { a.DropDownOpened += b; }
        internal static void AddDropDownOpeningHandler(ToolStripDropDownItem a, EventHandler b) { a.DropDownOpening += b; }
        /// <summary>
        /// Setting CheckState also updates Checked. Indeterminate still reads as Checked true.
        /// </summary>
        internal static void SetCheckState(ToolStripMenuItem a, CheckState b) { a.CheckState = b; }
        internal static void SetItemAlignment(ToolStripItem a, ToolStripItemAlignment b) { a.Alignment = b; }
        internal static void SetAutoToolTip(ToolStripItem a, bool b) { a.AutoToolTip = b; }
    }
}
