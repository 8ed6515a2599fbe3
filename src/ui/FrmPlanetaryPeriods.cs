/*
 * Shows a grid of period events (AstroEvent rows) computed by a PlanetaryPeriods object for the
 * current chart, and recomputes them whenever the active charts or the chart index change.
 * Desk_ActiveChartsChanged is the single recalculation path: it computes the list, highlights rows
 * and rebinds bsList, after which dgvList_RowsAdded styles each new row. The public constructor
 * builds a top-level form and adds option menu items tied to Config flags for the period kind. For
 * multilayer periods, double-clicking a row opens a modal copy of this form through the private
 * constructor, limited to that row's date span one layer deeper. LoadData subscribes the event
 * handlers and FormClosing unsubscribes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Garvevia.ui
{
	public partial class FrmPlanetaryPeriods : FrmTableBase
	{
		/// <summary>
		/// Tooltip text for layer cells whose LayerHighlight flag is false.
		/// </summary>
		private static string strLB = Str.GetResourceString("Loosing of the Bond");

		/// <summary>
		/// The list from the latest recalculation; SetupView reads it, so it must be filled before
		/// SetupView runs.
		/// </summary>
		private AstroEventList _list;
		private PlanetaryPeriods Periods;
		private MultilayerPeriods MPeriods;
		private string BaseCaption;
		private PPStartKind StartKind;
		private Body StartPoint;
		/// <summary>
		/// StartDate and EndDate are set only by the private constructor and bound the sub-period
		/// calculation for nested layers.
		/// </summary>
		private EDateTime StartDate;
		private EDateTime EndDate;
		/// <summary>
		/// Holds this form's TopMost value while a child dialog is shown, so it can be put back
		/// afterwards.
		/// </summary>
		private bool TopMostSaved;
		private bool _displayTime;
		/// <summary>
		/// Index in the Options drop-down of the first Config-bound item; UpdateMenuChecks scans
		/// from here to the end, and -1 (no items added) makes it do nothing.
		/// </summary>
		private int QMenuIndex = -1;
		/// <summary>
		/// Text of the selected start parameter, used in the print subtitle.
		/// </summary>
		private string StartStr = "";
		/// <summary>
		/// Checked Config options joined with "; ", rebuilt by UpdateItemCheck and appended to the
		/// print subtitle.
		/// </summary>
		private string OptionsStr = "";
		/// <summary>
		/// True when there are no multilayer periods (a null MPeriods counts as layer 1) or when
		/// this form shows layer 1.
		/// </summary>
		private bool isInitial => (MPeriods?.Layer ?? 1) == 1;

		public bool DisplayTime
		{
			get { return _displayTime; }

			set
			{
				// Keeps the menu check mark in step with the flag.
				_displayTime = value;
				tsmiDisplayTimeWithDate.Checked = _displayTime;
			}
		}

		public FrmPlanetaryPeriods()
		{
			// Hands the grid and binding source to the base table form, which works through
			// dgvTable and bsSource.
			InitializeComponent();
			_caption = Text;
			pr_currentIndex = 0;
			dgvList.AutoGenerateColumns = false;
			dgvList.DataSource = bsList;
			GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
			dgvTable = dgvList;
			bsSource = bsList;
			ColumnHeadersHeight = 0;
			pr_allowAspectsBetween = false;
		}

		public FrmPlanetaryPeriods(PlanetaryPeriods pp, string caption) : this()
		{
			_caption = caption;
			BaseCaption = _caption;
			Periods = pp;
			StartKind = Periods.StartKind;
			StartPoint = Periods.StartPoint;

			// Only the first matching type adds its option items.
			if (pp is FirdarClassic || pp is FirdarZoller || pp is FirdarChaldean)
				AddMenuItemsFirdar(pp is FirdarChaldean);
			else if (pp is MinorFirdar)
				AddMenuItemsMF();
			else if (pp is Aphesis)
				AddMenuItemsAphesis();
			else if (pp is Decennia)
				AddMenuItemsDecennia();

			// Moves the designer's context-menu items into the Options button; each Add takes the
			// item away from optionsAdd, so Count drops and the loop ends.
			if (tsForm.Items["btnOptions"] is ToolStripDropDownButton tschOptions)
				while (optionsAdd.Items.Count > 0)
					tschOptions.DropDownItems.Add(optionsAdd.Items[0]);
			MPeriods = pp as MultilayerPeriods;
			// The status bar is shown only when a deeper layer can still be opened by
			// double-click.
			statusBar.Visible = MPeriods != null && MPeriods.Layer < MPeriods.MaxLayer;
			tsmiHideUTCOffset.Click += tsmiHideUtcOffset_Click;
		}

		private FrmPlanetaryPeriods(MultilayerPeriods pp, int currentIndex, EDateTime startDate, EDateTime endDate, string caption) : this()
		{
			_caption = caption;
			Periods = pp;
			StartKind = Periods.StartKind;
			StartPoint = Periods.StartPoint;

			MPeriods = pp;
			pr_currentIndex = currentIndex;
			StartDate = startDate;
			EndDate = endDate;
			// Nested forms cover short spans, so their Date column shows the full date and time;
			// chart switching and TopMost controls are hidden.
			FullDateTimeColumns.Add("Date");
			tsbTopMost.Visible = false;
			toolStripTopMostSeparator.Visible = false;
			TopMost = false;
			tssbChart.Visible = false;
			pr_allowChartChange = false;
			statusBar.Visible = MPeriods.Layer < MPeriods.MaxLayer;
		}

		private void SetupView()
		{
			int Lb, SbStart;
			// With no second object in any event, removes the four adjacent columns from
			// FixedObjGlyph to FixedObjPosHouse, counting down so indices stay valid; for example,
			// if FixedObjGlyph is at 9, columns 12, 11, 10 and 9 go.
			if (!_list.Any(ae => ae.Pos[1].Obj != 0))
			{
				SbStart = dgvList.Columns["FixedObjGlyph"].Index;
				Lb = SbStart + 3;
				for (; Lb >= SbStart; Lb--)
				{
					dgvList.Columns.RemoveAt(Lb);
				}
			}
			// Layer1 columns show Layer[1] and Layer2 columns show Layer[0].
			if (!_list.Any(ae => ae.Layer[1] != 0))
			{
				dgvList.Columns.Remove(dgvList.Columns["Layer1Glyph"]);
				dgvList.Columns.Remove(dgvList.Columns["Layer1Name"]);
			}
			if (!_list.Any(ae => ae.Layer[0] != 0))
			{
				dgvList.Columns.Remove(dgvList.Columns["Layer2Glyph"]);
				dgvList.Columns.Remove(dgvList.Columns["Layer2Name"]);
			}
		}

		protected override void LoadData()
		{
			base.LoadData();
			Date.DefaultCellStyle.Format = DisplayTime ? Config.FullDateTimeOffsetFormat : Config.ShortDateFormat;
			// Runs the recalculation once before SetupView, because SetupView needs _list.
			Desk_ActiveChartsChanged(this, null);
			SetupView();
			CurrentIndexChanged += Desk_ActiveChartsChanged;
			// Если это первый уровень расчетов, то нужно подписаться на 
			// событие смены активных карт, чтобы при их смене
			// пересчитывались периоды
			if (isInitial)
				Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
		}

		private void Desk_ActiveChartsChanged(object sender, EventArgs e)
		{
			string dataString;
			ReplaceCoorDescriptions();
			ApplyTwoChartsMode();
			// Periods span 130 years from the chart time. Nested layers overwrite this result with
			// sub-periods between StartDate and EndDate.
			_list = Periods.CalcPeriods(Desk.Charts[CurrentIndex],
				Desk.Charts[CurrentIndex].ChartDT.Incremented(DateInterval.Year, 130d));
			dataString = Desk.Charts[CurrentIndex].DataString;
			if (!isInitial)
				_list = MPeriods.CalcSubperiods(StartDate, Desk.Charts[CurrentIndex], EndDate);
			// An empty EDateTime is used for highlighting unless two charts are selected, in which
			// case the second chart's display time (or an empty one) is used.
			var chart2Dt = new EDateTime();
			if (Desk.TwoChartsSelected)
				chart2Dt = new EDateTime(Desk.Charts[Desk.GetSecondIndex(CurrentIndex)].DisplayDT ?? new EDateTime());

			// highlighting (greenish) active rows
			_list.HighlightNow(chart2Dt);

			UpdateSequenceMenuItems(Periods.ParamList);
			Text = _caption + ": " + dataString;
			// Saving and restoring the grid position around rebinding keeps the user's place after
			// a recalculation.
			SaveGridPosition();
			bsList.DataSource = new Garvevia.Components.Misc.SortableBindingList<AstroEvent>(_list);
			RestoreGridPosition();
			if (isInitial)
				PrintSubtitle = aphetaToolStripMenuItem.Text + ": " + StartStr;
			else
				PrintSubtitle = $"{Str.GetResourceString("Subperiod")}: {Str.BodyName(Periods.StartBody, false)}";
			if (!string.IsNullOrWhiteSpace(OptionsStr))
				PrintSubtitle += $"{Environment.NewLine}{OptionsStr}";
		}

		private void UpdateSequenceMenuItems(IList<PlanetaryPeriods.StartParams> list)
		{
			// Rebuilt on every recalculation from Periods.ParamList; each item carries its
			// StartParams in Tag. StartStr takes the last selected item's text and keeps its old
			// value when none is selected.
			aphetaToolStripMenuItem.DropDownItems.Clear();
			foreach (var sp in list)
			{
				aphetaToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem(sp.Text, null, autoToolStripMenuItem_Click) { Tag = sp, Checked = sp.Selected });
				if (sp.Selected)
					StartStr = sp.Text;
			}
		}

		private void FrmPlanetaryPeriods_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Desk outlives this form, so both subscriptions are dropped here.
			Desk.ActiveChartsChanged -= Desk_ActiveChartsChanged;
			CurrentIndexChanged -= Desk_ActiveChartsChanged;
		}

		private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			var aeDate = new EDateTime();
			for (var i = e.RowIndex; i < e.RowIndex + e.RowCount; ++i)
			{
				var row = ((DataGridView)sender).Rows[i];
				var eo = row.DataBoundItem as AstroEvent;
				EDateTime dt = null;
				if (eo != null)
					dt = eo.EndDt;
				EDateTime dt1 = null;
				if (eo != null)
					dt1 = eo.Dt;
				// This runs only for an event whose interval contains aeDate. A later Highlight
				// also sets the green back color.
				if (eo != null && (dt >= aeDate && dt1 <= aeDate))
					row.DefaultCellStyle.BackColor = Color.LightGreen;
				if (eo != null)
					if (eo.Highlight)
					{
						row.DefaultCellStyle.BackColor = Color.LightGreen;
					}

				// A false LayerHighlight draws the layer glyph in bold italic and puts the strLB
				// tooltip on both layer cells.
				if (eo != null && eo.LayerHighlight[1] == false)
				{
					row.Cells["Layer1Glyph"].Style.Font = new Font(row.Cells["Layer1Glyph"].InheritedStyle.Font, FontStyle.Bold | FontStyle.Italic);
					row.Cells["Layer1Name"].ToolTipText = strLB;
					row.Cells["Layer1Glyph"].ToolTipText = strLB;
				}
				if (eo != null && eo.LayerHighlight[0] == false)
				{
					row.Cells["Layer2Glyph"].Style.Font = new Font(row.Cells["Layer2Glyph"].InheritedStyle.Font, FontStyle.Bold | FontStyle.Italic);
					row.Cells["Layer2Name"].ToolTipText = strLB;
					row.Cells["Layer2Glyph"].ToolTipText = strLB;
				}
			}
		}

		private void ChangeDateColumnFormat()
		{
			// Three formats: the short date, the full date-time with the UTC offset, or without it
			// when HideTimeOffset is set.
			Date.DefaultCellStyle.Format = DisplayTime ?
					HideTimeOffset ? Config.FullDateTimeFormat : Config.FullDateTimeOffsetFormat
					: Config.ShortDateFormat;
			var ind = dgvList.Columns.IndexOf(Date);
			// Returns when the Date column is not in the grid.
			if (ind < 0) return;
			dgvList.AutoResizeColumn(ind);
			Misc.ResizeToFitDgv(this, dgvList);
		}

		private void tsmiDisplayTimeWithDate_Click(object sender, EventArgs e)
		{
			DisplayTime = !DisplayTime;
			tsmiHideUTCOffset.Visible = DisplayTime;
			ChangeDateColumnFormat();
		}

		private void tsmiHideUtcOffset_Click(object sender, EventArgs e)
			=> ChangeDateColumnFormat();

		private void autoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Copies the clicked item's StartParams into Periods; without such a tag only the
			// recalculation runs.
			var par = (sender as ToolStripMenuItem)?.Tag as PlanetaryPeriods.StartParams;
			if (par != null)
			{
				Periods.StartKind = par.StartKind;
				Periods.StartPoint = par.StartPoint;
				Periods.UseProfectionPoint = par.UseProfectionPoint;
			}
			Desk_ActiveChartsChanged(sender, e);
		}

		private void dgvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (MPeriods == null) return;
			var ae = dgvList.CurrentRow.DataBoundItem as AstroEvent;
			if (ae == null) return;
			if (e.RowIndex < 0) return;
			if (e.ColumnIndex < 0) return;
			if (MPeriods.Layer >= MPeriods.MaxLayer) return;

			// Picks the body for the next layer: Layer[0], else Pos[0].Obj; if that is zero,
			// Layer[1], else Pos[1].Obj.
			var body = (int)ae.Layer[0] != 0 ? ae.Layer[0] : ae.Pos[0].Obj;
			if ((int)body == 0)
				body = (int)ae.Layer[1] != 0 ? ae.Layer[1] : ae.Pos[1].Obj;

			// Copies the periods through the constructor of the same runtime type that takes the
			// current object, then moves it one layer down. The caption numbers layers in pairs,
			// so for Layer 2 it reads "L3-L4".
			var mpNext = (MultilayerPeriods)Activator.CreateInstance(MPeriods.GetType(), MPeriods);
			mpNext.StartBody = body;
			mpNext.NextLayer();
			var frm = new FrmPlanetaryPeriods(mpNext, CurrentIndex, new EDateTime(ae.Dt), new EDateTime(ae.EndDt), $"{BaseCaption} (L{mpNext.Layer * 2 - 1}-L{mpNext.Layer * 2})")
			{
				HideTimeOffset = HideTimeOffset,
				BaseCaption = BaseCaption,
				Name = $"{Name}Sub{mpNext.Layer}"
			};
			try
			{
				TopMostSaved = TopMost;
				TopMost = false;
				// Removing first and then re-adding only on layer 1 leaves at most one
				// subscription, however many children are opened.
				Desk.ActiveChartsChanged -= Desk_ActiveChartsChanged;
				if (isInitial)
					Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
				frm.ShowDialog();
				TopMost = TopMostSaved;
			}
			finally
			{
				frm?.Dispose();
			}
		}

		private void AddMenuItemsMF()
		{
			var rm = new ResourceManager(typeof(FrmConfig));
			var items = ((ToolStripDropDownButton)tsForm.Items["btnOptions"]).DropDownItems;
			items.Add(new ToolStripSeparator());
			// QMenuIndex marks the first Config-bound item. Separators yield null in
			// UpdateMenuChecks, which UpdateItemCheck ignores.
			QMenuIndex = items.Add(new ToolStripMenuItem(rm.GetString("rbtMFPeriodsVolgin.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "MFVolginPeriods", Checked = Config.My.MFVolginPeriods });
			items.Add(new ToolStripMenuItem(rm.GetString("rbtMFPeriodsMaternus.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "MFMaternusPeriods", Checked = Config.My.MFMaternusPeriods });
			items.Add(new ToolStripSeparator());
			items.Add(new ToolStripMenuItem(rm.GetString("rbtMFSequenceChaldean.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "MFSequenceChaldean", Checked = Config.My.MFSequenceChaldean });
			items.Add(new ToolStripMenuItem(rm.GetString("rbtMFSequenceNatal.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "MFSequenceNatal", Checked = Config.My.MFSequenceNatal });
			items.Add(new ToolStripMenuItem(rm.GetString("rbtMFSequenceSolar.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "MFSequenceCurrentChart", Checked = Config.My.MFSequenceCurrentChart });
			UpdateMenuChecks(true);
		}

		private void qConfigToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var propName = (sender as ToolStripMenuItem)?.Tag as string;
			// Acts like a radio button: it only sets a flag that is currently false, so clicking a
			// checked item does nothing. UpdateMenuChecks then reads every check back from Config.
			if (!string.IsNullOrEmpty(propName) && !(bool)Config.My[propName])
			{
				Config.My[propName] = true;
				UpdateMenuChecks();
				Desk_ActiveChartsChanged(sender, e);
			}
		}

		private void qConfigBoolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A plain toggle: flips both the Config flag and the check, then recalculates.
			var propName = (sender as ToolStripMenuItem)?.Tag as string;
			if (string.IsNullOrEmpty(propName)) return;
			var prop = (sender as ToolStripMenuItem).Checked;
			Config.My[propName] = !prop;
			(sender as ToolStripMenuItem).Checked = !prop;
			Desk_ActiveChartsChanged(sender, e);
		}

		private void UpdateMenuChecks(bool checkOnly = false)
		{
			// With checkOnly true, existing Checked values are kept and only OptionsStr is
			// rebuilt; the AddMenuItems methods use this right after setting the checks from
			// Config.
			var menuItems = ((ToolStripDropDownButton)tsForm.Items["btnOptions"]).DropDownItems;
			if (QMenuIndex < 0) return;
			OptionsStr = "";
			for (var itCount = QMenuIndex; itCount < menuItems.Count; itCount++)
			{
				var item = menuItems[itCount] as ToolStripMenuItem;
				if (item != null && item.DropDownItems.Count > 0)
				{
					foreach (ToolStripItem it2 in item.DropDownItems)
					{
						UpdateItemCheck((ToolStripMenuItem)it2, checkOnly, item);
					}
				}
				else
				{
					UpdateItemCheck(item, checkOnly);
				}
			}
		}

		private void UpdateItemCheck(ToolStripMenuItem it, bool checkOnly = false, ToolStripMenuItem upper = null)
		{
			var propName = it?.Tag as string;

			if (!string.IsNullOrEmpty(propName))
			{
				if (!checkOnly)
					it.Checked = (bool)Config.My[propName];
				// Submenu items are prefixed with their parent's text, so a parent "A" with a
				// checked child "B" adds "A → B", joined to earlier entries with "; ".
				if (it.Checked)
					OptionsStr += (string.IsNullOrWhiteSpace(OptionsStr) ? "" : "; ")
						+ (!string.IsNullOrEmpty(upper?.Text) ? $"{upper.Text} → " : "") + it.Text;
			}
		}

		private void AddMenuItemsDecennia()
		{
			var rm = new ResourceManager(typeof(FrmConfig));
			var items = ((ToolStripDropDownButton)tsForm.Items["btnOptions"]).DropDownItems;
			items.Add(new ToolStripSeparator());
			QMenuIndex = items.Add(new ToolStripMenuItem(rm.GetString("rbtDecenniaIdealYear.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "DecenniaIdealYear", Checked = Config.My.DecenniaIdealYear });
			// The custom-year item's text includes the configured year.
			items.Add(new ToolStripMenuItem($"{rm.GetString("rbtDecenniaCustomYear.Text")} {Config.My.DecenniaYear}", null, qConfigToolStripMenuItem_Click) { Tag = "DecenniaCustomYear", Checked = Config.My.DecenniaCustomYear });
			UpdateMenuChecks(true);
		}

		private void AddMenuItemsAphesis()
		{
			var rm = new ResourceManager(typeof(FrmConfig));
			var items = ((ToolStripDropDownButton)tsForm.Items["btnOptions"]).DropDownItems;
			items.Add(new ToolStripSeparator());
			QMenuIndex = items.Add(new ToolStripMenuItem(rm.GetString("rbtAphesisIdealYear.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "AphesisIdealYear", Checked = Config.My.AphesisIdealYear });
			items.Add(new ToolStripMenuItem($"{rm.GetString("rbtAphesisCustomYear.Text")} {Config.My.AphesisYear}", null, qConfigToolStripMenuItem_Click) { Tag = "AphesisCustomYear", Checked = Config.My.AphesisCustomYear });

			var start = new ToolStripMenuItem(rm.GetString("lblAphesisLB.Text"));
			// One item for each PPAphesisLB value, tagged "AphesisLB" plus the value name and
			// checked when it matches Config.My.AphesisLB.
			foreach (var mf in EnumList<PPAphesisLB>.GetEnumItemList())
			{
				start.DropDownItems.Add(new ToolStripMenuItem(mf.Description, null, qConfigToolStripMenuItem_Click) { Tag = "AphesisLB" + mf.EnumValue.ToString(), Checked = Config.My.AphesisLB == mf.EnumValue });
			}
			items.Add(start);

			UpdateMenuChecks(true);
		}

		private void AddMenuItemsFirdar(bool chaldean)
		{
			var rm = new ResourceManager(typeof(FrmConfig));
			var items = ((ToolStripDropDownButton)tsForm.Items["btnOptions"]).DropDownItems;
			items.Add(new ToolStripSeparator());
			if (chaldean)
			{
				// Added before QMenuIndex is set, so UpdateMenuChecks skips it and its own toggle
				// handler keeps its check.
				items.Add(new ToolStripMenuItem(Str.GetResourceString("Sequence by Zoller"), null, qConfigBoolToolStripMenuItem_Click) { Tag = "FirdarChaldeanNodesByZoller", Checked = Config.My.FirdarChaldeanNodesByZoller });
			}
			items.Add(new ToolStripSeparator());
			QMenuIndex = items.Add(new ToolStripMenuItem(rm.GetString("rbtFirdarCalendarYear.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "FirdarCalendarYear", Checked = Config.My.FirdarCalendarYear });
			items.Add(new ToolStripMenuItem(rm.GetString("rbtFirdarTropicalYear.Text"), null, qConfigToolStripMenuItem_Click) { Tag = "FirdarTropicalYear", Checked = Config.My.FirdarTropicalYear });
			items.Add(new ToolStripMenuItem($"{rm.GetString("rbtFirdarCustomYear.Text")} {Config.My.FirdarYear}", null, qConfigToolStripMenuItem_Click) { Tag = "FirdarCustomYear", Checked = Config.My.FirdarCustomYear });
			UpdateMenuChecks(true);
		}
	}
}
