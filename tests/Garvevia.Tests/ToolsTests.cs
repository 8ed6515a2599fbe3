using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Garvevia;
using Garvevia.engine;
using Garvevia.ui;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary>
	/// The Tools and Help menus, the wheel's and the positions grid's menus and the status bar, each through the
	/// main window's own handler on a shown FrmMain; a dialog a handler opens is worked and closed from a timer.
	/// </summary>
	public class ToolsTests : IDisposable
	{
		private const BindingFlags Inst = BindingFlags.NonPublic | BindingFlags.Instance;
		private readonly FrmMain _frm;

		static ToolsTests() => ProgramStart.Done();

		public ToolsTests() => _frm = ShowMainWindow();

		public void Dispose() => CloseMainWindow(_frm);

		private Wheel Wheel => Field<Wheel>(_frm, "wheelCharts");

		/// <summary> A click on the object set editor's label of body, as ObjSetPnl makes it. </summary>
		private static void ClickBody(Form editor, Body body)
			=> Raise(editor.Controls.Find(body.ToString(), true).First(c => c.Visible));

		private static int InkPixels(Bitmap bmp)
		{
			int n = 0;
			for (int x = 0; x < bmp.Width; x += 2)
				for (int y = 0; y < bmp.Height; y += 2)
				{
					Color c = bmp.GetPixel(x, y);
					if (c.A > 0 && c.R + c.G + c.B < 600)
						n++;
				}
			return n;
		}

		[Fact]
		public void PrintedPageAndCapturedPictureHoldTheWheel()
		{
			// The page Tools > Print previews: the chart panel with its wheel drawn in its top part; the panel is
			// docked again afterwards, also without the aspect table.
			var panel = Field<Panel>(_frm, "pnlChart");
			DockStyle dock = panel.Dock;
			bool table = Properties.Settings.Default.PrintChartWithAspectsTable;
			Properties.Settings.Default.PrintChartWithAspectsTable = false;
			using (var page = new Bitmap(850, 1100))
			{
				using (Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					var e = new PrintPageEventArgs(g, new Rectangle(40, 40, 770, 1020), new Rectangle(0, 0, 850, 1100), new PageSettings());
					Call(_frm, "Doc_PrintPage", null, e);
				}
				Assert.True(InkPixels(page) > 2000);
			}
			Properties.Settings.Default.PrintChartWithAspectsTable = table;
			Assert.Equal(dock, panel.Dock);
			// Tools > Capture picture: the clipboard holds its own image of the chart panel.
			Call(_frm, "capturePictureToolStripMenuItem_Click");
			Assert.True(Clipboard.ContainsImage());
		}

		[Fact]
		public void TimeShiftMovesTheWheelChartADayForwardAndBack()
		{
			Call(_frm, "timeShiftToolStripMenuItem_Click");
			var ts = Application.OpenForms.OfType<FrmTimeShift>().Single();
			Field<ComboBox>(ts, "cmbPeriod").SelectedValue = DateInterval.Day;
			double sun = Wheel.Chart[0].Pl[Body.Sun].Lon;
			Call(ts, "btnPrevNext_Click", Field<Button>(ts, "btnNext"));
			// The Sun moves about a degree a day.
			Assert.InRange((double)new Degree(Wheel.Chart[0].Pl[Body.Sun].Lon - sun), 0.9, 1.1);
			Call(ts, "btnPrevNext_Click", Field<Button>(ts, "btnPrev"));
			Assert.Equal(sun, (double)Wheel.Chart[0].Pl[Body.Sun].Lon, 6);
			Call(_frm, "timeShiftToolStripMenuItem_Click");
			Assert.Empty(Application.OpenForms.OfType<FrmTimeShift>());
		}

		[Fact]
		public void FullScreenHidesTheStatusBarAndFrameAndBringsThemBack()
		{
			var item = Field<ToolStripMenuItem>(_frm, "fullScreenModeToolStripMenuItem");
			var status = Field<StatusStrip>(_frm, "statusStripMain");
			item.Checked = true;
			Call(_frm, "fullScreenModeToolStripMenuItem_Click", item);
			Assert.False(status.Visible);
			Assert.Equal(FormBorderStyle.None, _frm.FormBorderStyle);
			item.Checked = false;
			Call(_frm, "fullScreenModeToolStripMenuItem_Click", item);
			Assert.True(status.Visible);
			Assert.Equal(FormBorderStyle.Sizable, _frm.FormBorderStyle);
		}

		/// <summary> The library converter's work (FrmTextConv): a G1 library read and written with keys in brackets. </summary>
		[Fact]
		public void LibraryConverterWritesTheKeysInBrackets()
		{
			string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
			File.WriteAllText(src, "// G1\n@Sun Sun\nThe will.\n\n@Moon.Aries Moon in Aries\nQuick feelings.\n");
			var lib = new LibDictionary();
			Assert.True(lib.Load(src));
			Assert.True(lib.Save(dst, null, true));
			string[] lines = File.ReadAllLines(dst);
			Assert.Equal(new[] { "[Sun] Sun", "The will." }, lines.Take(2));
			Assert.Contains("[Moon.Aries] Moon in Aries", lines);
			File.Delete(src);
			File.Delete(dst);
		}

		/// <summary> Old library keys read by the converter: "5nomaj" (it became an empty key) and an apostrophe key (it lost the apostrophe). </summary>
		[Fact]
		public void LegacyLibraryKeysKeepTheApostropheAndNomaj()
		{
			string src = Path.GetTempFileName();
			File.WriteAllText(src, "@5nomaj No major aspects\nAlone.\n\n@'Sun.Ven Transit Sun to Venus\nA start.\n");
			var lib = new LibDictionary();
			Assert.True(lib.Load(src));
			File.Delete(src);
			Assert.True(lib.ContainsKey("'Sun.Venus"));
			Assert.True(lib.ContainsKey("Mars.Nomaj"));
		}

		[Fact]
		public void AboutShowsTheVersionAndTheLicenceEdition()
		{
			string version = null, edition = null;
			WhenShown(f => f is AboutBoxMy, f =>
			{
				version = Field<Label>(f, "lblVersion").Text;
				edition = Field<Label>(f, "lblEdition").Text;
			});
			Call(_frm, "aboutToolStripMenuItem_Click");
			Assert.EndsWith(typeof(AboutBoxMy).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, version);
			Assert.Equal(Config.Lic.Edition, edition);
		}

		[Fact]
		public void RestoringDefaultsClosesTheSettingsAndAChangedSettingIsKept()
		{
			bool settingsClosed = false;
			WhenShown(f => f is FrmSettings, s =>
			{
				WhenShown(f => f is FrmRestoreDefaults, r =>
				{
					Field<CheckBox>(r, "chkVoidOfCourse").Checked = true;
					WhenShown(f => f.GetType().Name == "MessageBoxForm");
					Field<Button>(r, "btnReset").PerformClick();
				});
				FormClosingEventHandler closing = (o, e) => settingsClosed = true;
				s.FormClosing += closing;
				Field<Button>(s, "btnRestoreDefaults").PerformClick();
				s.FormClosing -= closing;
			});
			Call(_frm, "settingsToolStripMenuItem_Click");
			Assert.True(settingsClosed);

			// A setting saved is what the next start reads.
			int moon = Properties.Settings.Default.AstroClockMoonMode;
			Properties.Settings.Default.AstroClockMoonMode = moon == 0 ? 2 : 0;
			Properties.Settings.Default.Save();
			Assert.Equal(moon == 0 ? 2 : 0, new Properties.Settings().AstroClockMoonMode);
			Properties.Settings.Default.AstroClockMoonMode = moon;
			Properties.Settings.Default.Save();
		}

		[Fact]
		public void WheelMenuItemsChangeTheWheel()
		{
			Wheel wheel = Wheel;
			// Object set: a body switched off in the editor leaves the wheel.
			Assert.Contains(Body.Pluto, wheel.Chart[0].Objs.Display);
			WhenShown(f => f is FrmObjSetEdit, f => ClickBody(f, Body.Pluto));
			Call(_frm, "tsmiObjectSet_Click");
			Assert.DoesNotContain(Body.Pluto, wheel.Chart[0].Objs.Display);
			WhenShown(f => f is FrmObjSetEdit, f => ClickBody(f, Body.Pluto));
			Call(_frm, "tsmiObjectSet_Click");

			// Conditional filter: only the aspected points stay in the positions.
			int all = Desk.CoorList[0].Count;
			Call(_frm, "tsmiConditionalFilter_Click");
			Assert.True(wheel.ConditionalFilter);
			Assert.True(Desk.CoorList[0].Count < all);
			Call(_frm, "tsmiConditionalFilter_Click");
			Assert.Equal(all, Desk.CoorList[0].Count);

			// Aspect system: the wheel's aspects come from the system picked by name.
			string sa = wheel.AspTbl.SA.Name;
			Call(wheel, "tsmiAspectSystem_Click", new ToolStripMenuItem("Transit"));
			Assert.Equal("Transit", wheel.AspTbl.SA.Name);
			Call(wheel, "tsmiAspectSystem_Click", new ToolStripMenuItem(sa));

			// Aspects mode: the drawing method of the item's Tag.
			AspDrawMethod mode = Config.My.DrawAspMethod;
			Call(_frm, "tsmiAspectsMode_Click", new ToolStripMenuItem { Tag = AspDrawMethod.ExternalChart });
			Assert.Equal(AspDrawMethod.ExternalChart, wheel.DrawAspMethod);
			Call(_frm, "tsmiAspectsMode_Click", new ToolStripMenuItem { Tag = mode });

			// Aspect points: the Moon taken out of both charts' points has no aspects on the wheel.
			bool moonOff = false;
			WhenShown(f => f is FrmAspPoints, f =>
			{
				var moons = f.Controls.Find(Body.Moon.ToString(), true).Where(c => c.Visible).ToList();
				moons.ForEach(m => Raise(m));
				moonOff = !wheel.AspTbl.Enabled(Body.Moon, Body.Sun);
				moons.ForEach(m => Raise(m));
				wheel.AspTbl.Apn.Saved = true;
			});
			Call(_frm, "tsmiAPoints_Click");
			Assert.True(moonOff);

			// Aspect filter: an aspect type unticked in the editor is left out of the aspects the wheel draws.
			WhenShown(f => f is FrmAspFilterEdit, f =>
			{
				var clb = (CheckedListBox)f.Controls.Find("clbAspectType", true)[0];
				clb.SetItemChecked(clb.FindStringExact("Hard"), false);
			});
			Call(_frm, "tsmiAspectFilter_Click");
			Assert.False(Config.My.UseAspects[AspType.Hard]);
			Config.My.UseAspects[AspType.Hard] = true;
		}

		[Fact]
		public void WithOneChartTheSecondPositionsGridListsLatitudes()
		{
			var grid = Field<DataGridView>(_frm, "dtgPositions2");
			Assert.True(Config.My.CoodrinatesShowCoLat && grid.Visible);
			var moon = Desk.CoorList[0].First(p => p.Obj == Body.Moon);
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((PositionOfBody)r.DataBoundItem).Obj == Body.Moon);
			Assert.Equal((double)moon.Lat, Convert.ToDouble(row.Cells["D_2"].Value), 6);
			// The grid stands at its panel's right edge also after the panel's width changed.
			var panel = Field<Panel>(_frm, "pnlChart2i");
			panel.Width += 40;
			_frm.GetType().GetMethod("InvalidatePositions", Inst).Invoke(_frm, new object[] { true });
			Assert.Equal(panel.Width, grid.Right);
		}

		[Fact]
		public void PositionsGridMenuEditsTheObjectsListed()
		{
			var grid = Field<DataGridView>(_frm, "dtgPositions1");
			var menu = Field<ContextMenuStrip>(_frm, "contextMenuPos");
			// The menu as a right click on the grid leaves it (Mono's field).
			typeof(ContextMenuStrip).GetField("source_control", Inst).SetValue(menu, grid);
			var item = Field<ToolStripMenuItem>(_frm, "coordinatesObjectsToolStripMenuItem");
			WhenShown(f => f is FrmObjSetEdit, f => ClickBody(f, Body.Sun));
			Call(_frm, "coordinatesObjectsToolStripMenuItem_Click", item);
			Assert.DoesNotContain(Desk.CoorList[0], p => p.Obj == Body.Sun);
			WhenShown(f => f is FrmObjSetEdit, f => ClickBody(f, Body.Sun));
			Call(_frm, "coordinatesObjectsToolStripMenuItem_Click", item);
			Assert.Contains(Desk.CoorList[0], p => p.Obj == Body.Sun);
		}

		[Fact]
		public void StatusBarLabelsHaveHintsAndCalendarMenus()
		{
			foreach (string name in new[] { "tsslSunDay", "tsslMoonDay", "tsslPlanetHour", "tsslTattva" })
				Assert.False(string.IsNullOrEmpty((Field<ToolStripStatusLabel>(_frm, name).Tag as ObjInfo).Hint));
			// The planetary hour's menu offers the texts of its week day and hour from the calendar library.
			var hour = (ObjInfo)Field<ToolStripStatusLabel>(_frm, "tsslPlanetHour").Tag;
			Assert.Equal(2, hour.GetMenu(enabledOnly: true).Items.Count);
			// The tattva's times are those of the 24-minute section that holds the time, counted from sunrise.
			var dt = new EDateTime(2026, 12, 14, 0, 15, 0, TimeSpan.Zero);
			EDateTime rise = null, set = null, next = null;
			Ephem.PlHourPrim(dt, 50.45, 30.52, 0, false, false, out _, out _, out _, out _, out _, out EDateTime start, out EDateTime end, ref rise, ref set, ref next);
			Assert.InRange(dt.MJD, start.MJD, end.MJD);
		}

		[Fact]
		public void SunDayMenuOpensItsCalendarTextAndEveryLabelKeyHasOne()
		{
			// The Sun-day label's menu: the Sun's sign, the solar month and the solar day; the last opens its text.
			var sun = (ObjInfo)Field<ToolStripStatusLabel>(_frm, "tsslSunDay").Tag;
			ToolStripItemCollection items = sun.GetMenu(enabledOnly: true).Items;
			Assert.Equal(3, items.Count);
			items[2].PerformClick();
			var window = Application.OpenForms.OfType<FrmEditTxt>().Last();
			Assert.Equal("Calendar (astro clock)", window.Text);
			Assert.StartsWith(Config.ilDefault.OpenLibSection(LibSection.Main).GetTxt(sun.KeyDescr[2].Key, null, 0, false).Trim(),
				Field<TextBox>(window, "txtText").Text);
			window.Close();
			// Each key the Sun-day, Moon-day and retrograde labels can show: signs, solar days 1-30 of months 1-13,
			// lunar days 0-29, and Mercury to Saturn turning retrograde, retrograde and turning direct.
			var keys = Enumerable.Range(0, 12).SelectMany(i => new[] { $"Sun.{((byte)i).AsSign()}", $"Moon.{((byte)i).AsSign()}" })
				.Concat(Enumerable.Range(1, 30).Select(n => $"SD{n}")).Concat(Enumerable.Range(1, 13).Select(n => $"SM{n}"))
				.Concat(Enumerable.Range(0, 30).Select(n => $"MD{n}"))
				.Concat(from b in new[] { Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn }
						from s in new[] { PlanetSpeed.RetroStat, PlanetSpeed.Retro, PlanetSpeed.Stat }
						select $"{b}.{s}");
			Assert.All(keys, k => Assert.True(Interpretation.CheckKey(new LibKey(k), Config.ilDefault), k));
		}

		[Fact]
		public void ChartListShowsSettingsGridLinesMultilineRowsAndFittedColumnsAtOnceAndAtTheNextStart()
		{
			var saved = (Properties.Settings.Default.ChartListGridMode, Properties.Settings.Default.ChartListMultiline,
				Properties.Settings.Default.ChartListAutoFitColumns);
			WhenShown(f => f is FrmSettings, f =>
			{
				// The Options tab shown binds its boxes; leaving the grid-lines box writes its choice (the binding's validation).
				Field<TabControl>(f, "tabSettings").SelectedTab = Field<TabPage>(f, "tabOptions");
				var grid = Field<ComboBox>(f, "cmbChartListGridMode");
				grid.SelectedValue = DataGridViewCellBorderStyle.Single;
				grid.DataBindings[0].WriteValue();
				Field<CheckBox>(f, "chkChartListMultiline").Checked = true;
				Field<CheckBox>(f, "chkChartListFillColumns").Checked = true;
				Field<Button>(f, "btnOK").PerformClick();
			});
			Call(_frm, "settingsToolStripMenuItem_Click");
			void Shows(FrmMain frm)
			{
				var list = Field<DataGridView>(frm, "dgvChartList");
				Assert.Equal(DataGridViewCellBorderStyle.Single, list.CellBorderStyle);
				Assert.Equal(DataGridViewTriState.True, list.Columns["colName"].DefaultCellStyle.WrapMode);
				// The columns fill the list's width, to the pixel that sharing it out may leave.
				Assert.InRange(list.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width), list.ClientSize.Width - 1, list.ClientSize.Width);
			}
			Shows(_frm);
			WithMainWindow(Shows);
			(Properties.Settings.Default.ChartListGridMode, Properties.Settings.Default.ChartListMultiline,
				Properties.Settings.Default.ChartListAutoFitColumns) = saved;
		}

		/// <summary> Enter and Space on the chart list with no current row change no active chart (they threw). </summary>
		[Fact]
		public void EnterAndSpaceWithNoCurrentChartRowDoNothing()
		{
			var list = Field<DataGridView>(_frm, "dgvChartList");
			int active1 = Desk.Active1, active2 = Desk.Active2;
			list.CurrentCell = null;
			Call(_frm, "dtgCharts_KeyDown", list, new KeyEventArgs(Keys.Return));
			Call(_frm, "dtgCharts_KeyDown", list, new KeyEventArgs(Keys.Space));
			Assert.Equal(active1, Desk.Active1);
			Assert.Equal(active2, Desk.Active2);
		}

		[Fact]
		public void SplitterDoubleClickFoldsTheChartListAndTheLogoOpensNothingUnset()
		{
			var sc = Field<SplitContainer>(_frm, "scMain");
			bool folded = sc.Panel2Collapsed;
			Call(_frm, "splitPanel_DoubleClick");
			Assert.NotEqual(folded, sc.Panel2Collapsed);
			Call(_frm, "splitPanel_DoubleClick");
			Assert.Equal(folded, sc.Panel2Collapsed);
			var logo = Field<LinkLabel>(_frm, "lblLogo");
			Call(_frm, "lblLogo_Click", logo);
			Assert.False(logo.LinkVisited);
		}

		/// <summary> Help > Check updates against a version list served on this machine, then with no server. </summary>
		[Fact]
		public void CheckUpdatesTellsNoNewerANewerOrAFailure()
		{
			const string url = "http://127.0.0.1:8797/";
			object url1 = Properties.Settings.Default["AutoUpdateURL"], url2 = Properties.Settings.Default["AutoUpdateURL2"];
			Properties.Settings.Default["AutoUpdateURL"] = Properties.Settings.Default["AutoUpdateURL2"] = url;
			string Ask(string version)
			{
				var server = new HttpListener { Prefixes = { url } };
				if (version != null)
				{
					server.Start();
					byte[] xml = Encoding.UTF8.GetBytes($"<Versions><Version str=\"{version}\">Fixes.</Version></Versions>");
					new Thread(() =>
					{
						try
						{
							while (true)
								using (HttpListenerResponse r = server.GetContext().Response)
									r.OutputStream.Write(xml, 0, xml.Length);
						}
						catch (Exception) { }
					}) { IsBackground = true }.Start();
				}
				string text = null;
				WhenShown(f => f.GetType().Name == "MessageBoxForm", f => text = Field<string>(f, "msgbox_text"));
				Call(_frm, "checkUpdatesToolStripMenuItem_Click");
				for (int i = 0; i < 500 && text == null; i++)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				server.Close();
				return text;
			}
			Assert.Equal("You are using the last available version", Ask("0.9.0"));
			Assert.StartsWith("New version available (1.2.0)", Ask("1.2.0"));
			Assert.Equal("Unable to check for updates", Ask(null));
			Properties.Settings.Default["AutoUpdateURL"] = url1;
			Properties.Settings.Default["AutoUpdateURL2"] = url2;
		}
	}
}
