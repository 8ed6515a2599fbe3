/*
 * Lists the astro events of a rectification in a grid and shows two charts for the current row:
 * the natal chart moved to the event's time and a "Conception" chart built at its reference time.
 * LoadData reads _rect, so the form needs the constructor that takes a Rectification. The grid's
 * context menu copies conception charts of the selected rows into the work list, or writes the
 * current row's time into the natal source and redraws the desk. Newly added rows are coloured
 * when marked as proposed, or bolded when they match the current natal time.
 */
using Garvevia.Components.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;


namespace Garvevia.ui
{
	public class FrmRectPreNat : FrmAspectarBase
	{

		private Rectification _rect;

		private IContainer components;

		private BindingSource bsList;
		private ContextMenuStrip cmsTop;
		private ToolStripMenuItem setupSelectedDateAndTimeToNatalToolStripMenuItem;
		private ToolStripMenuItem addConceptionChartToWorklistToolStripMenuItem;
		private Adv.Windows.Forms.DataGridViewSv dgvList;
		private DataGridViewTextBoxColumn Date;
		private DataGridViewTextBoxColumn Time;
		private DataGridViewTextBoxColumn TransitObjGlyph;
		private DataGridViewTextBoxColumn TransitObjPos;
		private DataGridViewTextBoxColumn Aspect;
		private DataGridViewTextBoxColumn AspectOrbis;
		private DataGridViewTextBoxColumn FixedObjGlyph;
		private DataGridViewTextBoxColumn FixedObjName;
		private DataGridViewTextBoxColumn FixedObjPos;
		private DataGridViewTextBoxColumn FixedObjPosLat;
		private DataGridViewTextBoxColumn DtTimeRef;
		private DataGridViewTextBoxColumn DaysToRef;
		private DataGridViewTextBoxColumn Note;

		public FrmRectPreNat()
		{
			InitializeComponent();

			dgvList.AutoGenerateColumns = false;
			// These controls are handed to the base form's fields, so the base class works on this
			// form's grid, binding source and top menu.
			dgvTable = dgvList;
			bsSource = bsList;
			cmsGridTop = cmsTop;
			// The base grid menu must have at least three items, because the third one is
			// relabelled here.
			cmsGrid2.Items[2].Text = Str.GetResourceString("Display natal chart");

			GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;

			// Date and Time are both bound to DtTime and differ only in format, so each column is
			// registered by name in its own format list.
			ShortDateColumns.Add("Date");
			LongTimeColumns.Add("Time");
			FullDateTimeColumns.Add("DtTimeRef");
		}

		public FrmRectPreNat(Rectification rect) : this() { _rect = rect; }

		protected override void LoadData()
		{
			ReplaceCoorDescriptions();

			// Wrapping the event list in a sortable list allows the grid to be sorted by column.
			bsList.DataSource = new SortableBindingList<AstroEvent>(_rect.EventList);

			Message = _rect.Message;

			// Определить тип диаграммы:
			DoubleChart = true;

			base.LoadData();
		}

		#region Добавление пары карт в рабочее поле

		/// <summary>
		/// When only cells are selected, their rows are selected first. Row indices are then
		/// sorted, so charts are added in grid order, not in the order the user clicked; for
		/// example, rows 5, 2, 3 are added as 2, 3, 5. An empty grid adds nothing.
		/// </summary>
		private void CopyToList(DataGridView dgv, BindingList<ChartInfo> list)
		{
			if (dgv.RowCount <= 0)
			{
				// В таблице нет записей
				return;
			}

			if (dgv.SelectedRows.Count == 0)
			{
				// В таблице не выделено ни одной строки - выделить строки выделенных ячеек
				foreach (DataGridViewCell cell in dgv.SelectedCells) cell.OwningRow.Selected = true;
			}


			if (dgv.SelectedRows.Count > 0)
			{
				List<int> selMinIdxs = new List<int>();
				foreach (DataGridViewRow row in dgv.SelectedRows)
					selMinIdxs.Add(row.Index);

				selMinIdxs.Sort();

				foreach (int rowIdx in selMinIdxs)
				{
					var ev = dgv.Rows[rowIdx].DataBoundItem as AstroEvent;
					ChartInfo conCI = GetConceptionChart(ev);
					list.Add(conCI);
				}
			}
		}

		private void addToWorklistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyToList(dgvList, Desk.WorkList.ChartList);
		}

		/// <summary>
		/// The chart copies the natal source but takes its time from the event's RefDt and its
		/// place from the first chart of _rect.ChartList, so that list must not be empty. The
		/// source is left undefined and the memo is cleared.
		/// </summary>
		private ChartInfo GetConceptionChart(AstroEvent ev)
		{
			ChartInfo conCI = new ChartInfo(_rect.NatalSource);
			conCI.DT = new EDateTime(ev.RefDt);
			conCI.CalcMethod = new ChartInfo.CalcParams(ChartType.Phenomena);
			conCI.CalcMethod.Name = "Conception";
			conCI.Place = new Location(_rect.ChartList[0].Place);
			conCI.Source = TypeOfSource.Undefined;
			conCI.Memo = "";

			return conCI;
		}

		#endregion

		#region Прорисовка карты

		protected override void DisplayCharts(bool single = false)
		{
			// The topocentric setting is copied into the config before the charts are built, so
			// both charts use the current setting.
			Config.My.TopocentricPositions = Garvevia.Properties.Settings.Default.THTrueHor;

			// Определение даты и времени
			AstroEvent ev = (AstroEvent)bsList.Current;

			var natCI = new ChartInfo(_rect.NatalSource);
			natCI.DT = new EDateTime(ev.Dt);
			// In single mode no conception chart is built, so only the natal chart is shown.
			ChartInfo conCI = single ? null : GetConceptionChart(ev);

			ApplyCharts(natCI, conCI);
		}

		#endregion

		protected override void ResetDesk()
		{
			base.ResetDesk();
		}

		#region Menu handler

		private void setupSelectedDateAndTimeToNatalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AstroEvent ev = bsList.Current as AstroEvent;
			if (ev == null) return;
			var ci = new ChartInfo(_rect.NatalSource);
			ci.DT = new EDateTime(ev.Dt);

			// The natal source is rewritten with the event's time. Invalidate repaints the grid so
			// the bolded natal row moves to match, and ResetDesk rebuilds the charts.
			_rect.NatalSource.UpdateData(ci, _rect.WorkList);
			dgvList.Invalidate();

			ResetDesk();
		}

		private void addConceptionChartToWorklistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyToList(dgvList, _rect.WorkList);
		}

		#endregion

		private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
			{
				DataGridViewRow r = ((DataGridView)sender).Rows[i];
				var ev = r.DataBoundItem as AstroEvent;

				// Разукрасить цветом дату и время предлагаемого события
				if (ev != null && ev.Highlight)
				{
					// Only the first two cells, Date and Time, are coloured.
					for (int n = 0; n < 2; n++)
					{
						r.Cells[n].Style.BackColor = Color.LightGreen;
						r.Cells[n].ToolTipText = Str.GetResourceString("Proposed natal time");
					}
				}

				// Выделить строку с текущим временем натала
				DateTimeOffset? t = ev != null ? ev.DtTime : (DateTimeOffset?)null;
				var dto = _rect.NatalSource.DT.DT;
				// Every cell of a row whose DtTime equals the natal time is made bold.
				if (t == dto)
				{
					for (int c = 0; c < r.Cells.Count; c++)
					{
						DataGridViewCell cell = r.Cells[c];
						cell.Style.Font = new Font(cell.InheritedStyle.Font, FontStyle.Bold);
						if (c < 2) cell.ToolTipText = Str.GetResourceString("Current natal time");
					}
				}
			}
		}

		#region Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRectPreNat));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			this.components = new System.ComponentModel.Container();
			this.bsList = new System.Windows.Forms.BindingSource(this.components);
			this.cmsTop = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.setupSelectedDateAndTimeToNatalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addConceptionChartToWorklistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
			this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TransitObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TransitObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Aspect = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AspectOrbis = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FixedObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FixedObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FixedObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FixedObjPosLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DtTimeRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DaysToRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
			this.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
			this.cmsTop.SuspendLayout();
			// 
			// bsList
			// 
			this.bsList.AllowNew = false;
			this.bsList.DataSource = typeof(Garvevia.AstroEvent);
			// 
			// cmsTop
			// 
			this.cmsTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addConceptionChartToWorklistToolStripMenuItem,
            this.setupSelectedDateAndTimeToNatalToolStripMenuItem});
			resources.ApplyResources(this.cmsTop, "cmsTop");
			this.cmsTop.Name = "cmsAstroEvent";
			// 
			// setupSelectedDateAndTimeToNatalToolStripMenuItem
			// 
			this.setupSelectedDateAndTimeToNatalToolStripMenuItem.Name = "setupSelectedDateAndTimeToNatalToolStripMenuItem";
			resources.ApplyResources(this.setupSelectedDateAndTimeToNatalToolStripMenuItem, "setupSelectedDateAndTimeToNatalToolStripMenuItem");
			this.setupSelectedDateAndTimeToNatalToolStripMenuItem.Click += new System.EventHandler(this.setupSelectedDateAndTimeToNatalToolStripMenuItem_Click);
			// 
			// addConceptionChartToWorklistToolStripMenuItem
			// 
			this.addConceptionChartToWorklistToolStripMenuItem.Name = "addConceptionChartToWorklistToolStripMenuItem";
			resources.ApplyResources(this.addConceptionChartToWorklistToolStripMenuItem, "addConceptionChartToWorklistToolStripMenuItem");
			this.addConceptionChartToWorklistToolStripMenuItem.Image = global::Garvevia.Properties.Resources.XSDSchema_ImportIcon;
			this.addConceptionChartToWorklistToolStripMenuItem.Click += new System.EventHandler(this.addConceptionChartToWorklistToolStripMenuItem_Click);
			// 
			// dgvList
			// 
			resources.ApplyResources(this.dgvList, "dgvList");
			this.dgvList.AutoGenerateColumns = false;
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.AllowUserToDeleteRows = false;
			this.dgvList.AllowUserToOrderColumns = true;
			this.dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.Time,
            this.TransitObjGlyph,
            this.TransitObjPos,
            this.Aspect,
            this.AspectOrbis,
            this.FixedObjGlyph,
            this.FixedObjName,
            this.FixedObjPos,
            this.FixedObjPosLat,
            this.DtTimeRef,
            this.DaysToRef,
            this.Note});
			this.dgvList.ColumnOrderRestored = true;
			this.dgvList.ContextMenuStrip = this.cmsTop;
			this.dgvList.DataSource = this.bsList;
			this.dgvList.Name = "dgvList";
			this.dgvList.ReadOnly = true;
			this.dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
			// 
			// Date
			// 
			this.Date.DataPropertyName = "DtTime";
			dataGridViewCellStyle1.Format = "d";
			this.Date.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.Date, "Date");
			this.Date.Name = "Date";
			this.Date.ReadOnly = true;
			// 
			// Time
			// 
			this.Time.DataPropertyName = "DtTime";
			dataGridViewCellStyle2.Format = "HH:mm:ss zzz";
			this.Time.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.Time, "Time");
			this.Time.Name = "Time";
			this.Time.ReadOnly = true;
			// 
			// TransitObjGlyph
			// 
			this.TransitObjGlyph.DataPropertyName = "TransitObjGlyph";
			resources.ApplyResources(this.TransitObjGlyph, "TransitObjGlyph");
			this.TransitObjGlyph.Name = "TransitObjGlyph";
			this.TransitObjGlyph.ReadOnly = true;
			// 
			// TransitObjPos
			// 
			this.TransitObjPos.DataPropertyName = "TransitObjPosLon";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "D$m";
			this.TransitObjPos.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.TransitObjPos, "TransitObjPos");
			this.TransitObjPos.Name = "TransitObjPos";
			this.TransitObjPos.ReadOnly = true;
			// 
			// Aspect
			// 
			this.Aspect.DataPropertyName = "AspectSymbol";
			resources.ApplyResources(this.Aspect, "Aspect");
			this.Aspect.Name = "Aspect";
			this.Aspect.ReadOnly = true;
			// 
			// AspectOrbis
			// 
			this.AspectOrbis.DataPropertyName = "AspectOrbis";
			dataGridViewCellStyle4.Format = "F4";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.AspectOrbis.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.AspectOrbis, "AspectOrbis");
			this.AspectOrbis.Name = "AspectOrbis";
			this.AspectOrbis.ReadOnly = true;
			// 
			// FixedObjGlyph
			// 
			this.FixedObjGlyph.DataPropertyName = "FixedObjGlyph";
			resources.ApplyResources(this.FixedObjGlyph, "FixedObjGlyph");
			this.FixedObjGlyph.Name = "FixedObjGlyph";
			this.FixedObjGlyph.ReadOnly = true;
			// 
			// FixedObjName
			// 
			this.FixedObjName.DataPropertyName = "FixedObjName";
			resources.ApplyResources(this.FixedObjName, "FixedObjName");
			this.FixedObjName.Name = "FixedObjName";
			this.FixedObjName.ReadOnly = true;
			// 
			// FixedObjPos
			// 
			this.FixedObjPos.DataPropertyName = "FixedObjPosLon";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "D$m";
			this.FixedObjPos.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.FixedObjPos, "FixedObjPos");
			this.FixedObjPos.Name = "FixedObjPos";
			this.FixedObjPos.ReadOnly = true;
			// 
			// FixedObjPosLat
			// 
			this.FixedObjPosLat.DataPropertyName = "FixedObjPosLat";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "dNm";
			this.FixedObjPosLat.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.FixedObjPosLat, "FixedObjPosLat");
			this.FixedObjPosLat.Name = "FixedObjPosLat";
			this.FixedObjPosLat.ReadOnly = true;
			// 
			// DtTimeRef
			// 
			this.DtTimeRef.DataPropertyName = "DtTimeRef";
			resources.ApplyResources(this.DtTimeRef, "DtTimeRef");
			this.DtTimeRef.Name = "DtTimeRef";
			this.DtTimeRef.ReadOnly = true;
			// 
			// DaysToRef
			// 
			this.DaysToRef.DataPropertyName = "DaysToRefAbs";
			dataGridViewCellStyle7.Format = "F1";
			this.DaysToRef.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.DaysToRef, "DaysToRef");
			this.DaysToRef.Name = "DaysToRef";
			this.DaysToRef.ReadOnly = true;
			// 
			// Note
			// 
			this.Note.DataPropertyName = "Note";
			resources.ApplyResources(this.Note, "Note");
			this.Note.Name = "Note";
			this.Note.ReadOnly = true;
			// 
			// FrmRectPreNat
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgvList);
			this.Name = "FrmRectPreNat";
			this.Controls.SetChildIndex(this.dgvList, 0);
			((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
			this.cmsTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
