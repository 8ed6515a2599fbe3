using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvevia;
using Garvevia.ui;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary>
	/// The configuration window and its editors: each editor's object saved under another name (as Save as does) and
	/// read back as the program reads it, and the configuration saved under a name and loaded.
	/// </summary>
	public class ConfigTests
	{
		static ConfigTests() => ProgramStart.Done();

		/// <summary> Saves the object as a copy, loads the copy into a new object made by name, then deletes the copy. </summary>
		private static T SaveAndReload<T>(T obj, Func<string, T> make) where T : IFlatFileBased
		{
			obj.Name = "Test copy";
			string path = FlatFileBased.PathFromName(obj, obj.Name);
			try
			{
				Assert.True(obj.Save());
				T back = make(obj.Name);
				Assert.True(back.Load());
				return back;
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void OkAppliesTheChangedHouseSystem()
		{
			HS picked = HS.None;
			EditConfigAndOk(field =>
			{
				picked = Config.My.HouseSysDefault == HS.EqAsc ? HS.Koch : HS.EqAsc;
				((ComboBox)field("cmbHSdefault")).SelectedValue = picked;
			}, () => Assert.Equal(picked, Config.My.HouseSysDefault));
		}

		[Fact]
		public void ColourSchemeCopyKeepsAChangedColour()
		{
			var wcs = new WheelColorSettings("Standard");
			Assert.True(wcs.Load());
			wcs.WheelColorFire = Color.Lime;
			var back = SaveAndReload(wcs, n => new WheelColorSettings(n));
			Assert.Equal(Color.Lime.ToArgb(), back.WheelColorFire.ToArgb());
		}

		/// <summary> A configuration applied with another colour scheme, as OK and Load apply it, puts that scheme on the wheel. </summary>
		[Fact]
		public void AppliedConfigurationTakesItsColourScheme()
		{
			string keep = Config.My.WcsName;
			var wcs = new WheelColorSettings(keep);
			Assert.True(wcs.Load());
			wcs.WheelColorFire = Color.Lime;
			Assert.True(wcs.Save("Test copy"));
			try
			{
				Config.My.WcsName = "Test copy";
				Config.ApplyAstroConfig();
				Assert.Equal(Color.Lime.ToArgb(), Config.Wcs.WheelColorFire.ToArgb());
			}
			finally
			{
				Config.My.WcsName = keep;
				Config.ApplyAstroConfig();
				File.Delete(FlatFileBased.PathFromName(wcs, "Test copy"));
			}
		}

		[Fact]
		public void AspectSystemCopyKeepsAChangedOrbAndTheOrbIsUsed()
		{
			Assert.True(AspectSystem.Load("Natal", out AspectSystem sa));
			Aspect square = sa.Aspects.First(a => a.Value == 90);
			// Orb group 3 is Mercury's; the pair takes the smaller orb (Mars has 6).
			square.Orb[3].Orb = "5";
			sa.Name = "Test copy";
			try
			{
				Assert.True(sa.Save());
				Assert.True(AspectSystem.Load("Test copy", out AspectSystem back));
				Assert.Equal(5, back.GetOrb(back.Aspects.First(a => a.Value == 90), Body.Mercury, Body.Mars, true));
			}
			finally
			{
				File.Delete(Misc.GetUserFolder(Path.Combine(Properties.Settings.Default.SAFolder, "Test copy.sa")));
			}
		}

		/// <summary> An aspect system saved as "Test.v2" is listed under that name (not saved over a "Test"). </summary>
		[Fact]
		public void AnAspectSystemNameWithADotIsListedAsSaved()
		{
			Assert.True(AspectSystem.Load("Natal", out AspectSystem sa));
			sa.Name = "Test.v2";
			try
			{
				Assert.True(sa.Save());
				var list = new List<string>();
				AspectSystem.UpdateSAList(list);
				Assert.Contains("Test.v2", list);
			}
			finally
			{
				foreach (string f in new[] { "Test.v2.sa", "Test.sa" })
					File.Delete(Path.Combine(AspectSystem.SAPath, f));
			}
		}

		[Fact]
		public void SignRulersCopyKeepsARulerAndTheSecondRulerMode()
		{
			var rulers = new RulersSgn("Modern");
			Assert.True(rulers.Load());
			rulers[4].Ruler2 = Body.Jupiter;
			rulers.R2Night = true;
			var back = SaveAndReload(rulers, n => new RulersSgn(n));
			Assert.Equal(Body.Jupiter, back[4].Ruler2);
			// The nocturnal line follows a blank line, which the reader skips.
			Assert.True(back.R2Night);
			Assert.False(back.R2Retro);
			rulers.R2Retro = true;
			back = SaveAndReload(rulers, n => new RulersSgn(n));
			Assert.True(back.R2Retro);
			Assert.False(back.R2Night);
		}

		/// <summary> Faces, terms and house rulers as their editors save them, read back. </summary>
		[Fact]
		public void RulesFilesReloadAsSaved()
		{
			var faces = new RulersDec("Chaldean");
			Assert.True(faces.Load());
			var facesBack = SaveAndReload(faces, n => new RulersDec(n));
			var terms = new RulersTer("Egyptian");
			Assert.True(terms.Load());
			var termsBack = SaveAndReload(terms, n => new RulersTer(n));
			for (int d = 0; d < 360; d += 5)
			{
				Assert.Equal(faces.GetRuler(new Degree(d)), facesBack.GetRuler(new Degree(d)));
				Assert.Equal(terms.GetRuler(new Degree(d)), termsBack.GetRuler(new Degree(d)));
			}
			var houses = new RulersHou("Natural");
			Assert.True(houses.Load());
			var housesBack = SaveAndReload(houses, n => new RulersHou(n));
			Assert.Equal(Body.Pluto, housesBack[7].Ruler2);
			Assert.Equal(houses.RulersList(), housesBack.RulersList());
		}

		/// <summary> A sign or house rulers file that holds only its title comment loads (as no rulers). </summary>
		[Fact]
		public void RulersFilesOfCommentsOnlyLoad()
		{
			string path = Path.GetTempFileName();
			try
			{
				File.WriteAllText(path, "// My sign rulers\r\n");
				Assert.True(new RulersSgn().LoadFromFile(path));
				File.WriteAllText(path, "// My house rulers\r\n");
				Assert.True(new RulersHou().LoadFromFile(path));
			}
			finally { File.Delete(path); }
		}

		/// <summary> Saving where no file can be written (here a folder of that name) says so and gives false (it threw). </summary>
		[Fact]
		public void SignRulersSavedWhereNoFileCanBeWrittenGiveFalse()
		{
			WhenShown(f => f is ThreadExceptionDialog);
			Assert.False(new RulersSgn().SaveToFile(Path.GetTempPath()));
		}

		/// <summary> A house whose cusp is missing asks the sign rulers for sign -1, which has none (it threw). </summary>
		[Fact]
		public void ASignOutsideTheZodiacHasNoRulers() => Assert.Empty(Config.My.Rulers.GetRulers(-1));

		/// <summary> Lots imported from a ZET file: house tokens t2.N and t3.N become the 10th and 20th degree of house N. </summary>
		[Fact]
		public void ZetLotsTakeTheWholeHouseNumber()
		{
			string path = Path.GetTempFileName();
			try
			{
				File.WriteAllText(path, "1;Lot;t2.5+t3.12\r\n");
				var lots = new LotsTable();
				Assert.True(lots.ImportFromZet(path));
				Assert.Equal("HousePosToEcl(130)+HousePosToEcl(350)", lots.Single().Formula);
			}
			finally { File.Delete(path); }
		}

		[Fact]
		public void ObjectSetCopiesKeepTheirBodies()
		{
			var set = new ObjSet("Planets and axes");
			Assert.True(set.Load());
			set.Remove(Body.Saturn);
			set.Saved = false; // as the editor marks an edit
			var setBack = SaveAndReload(set, n => new ObjSet(n));
			// Saved, so the editor's OK does not ask to save it again.
			Assert.True(set.Saved);
			Assert.True(setBack.SetEquals(set));
			var chartSet = new ObjSetChart("Standard");
			Assert.True(chartSet.Load());
			chartSet.Display.Remove(Body.Pluto);
			var chartBack = SaveAndReload(chartSet, n => new ObjSetChart(n));
			Assert.DoesNotContain(Body.Pluto, chartBack.Display);
			Assert.Contains(Body.Neptune, chartBack.Display);
		}

		[Fact]
		public void CustomBodyWithAFormulaIsSavedAndReadBack()
		{
			var table = new CustomBodyTable();
			table.Load();
			var body = new CustomBody("", CustomBodyKind.Point) { EngName = "Test point", Formula = "MC + 20" };
			body.ID = CustomBodyTable.GenerateID(table, CustomBodyKind.Point);
			table.Add(body);
			string folder = Misc.GetUserFolder(CustomBodyTable.FILE_PATH);
			bool existed = Directory.Exists(folder);
			try
			{
				Assert.True(table.Save());
				var back = new CustomBodyTable();
				Assert.True(back.Load());
				CustomBody read = back.Single(b => b.ID == body.ID);
				Assert.Equal("MC + 20", read.Formula);
				Assert.Equal(CustomBodyKind.Point, read.Kind);
			}
			finally
			{
				if (!existed)
					Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SiderealZodiacAddedIsSavedAndReadBack()
		{
			string path = Misc.GetUserFolder(Properties.Settings.Default.AyansFileName);
			Assert.False(File.Exists(path));
			var zc = ZodiacCollection.Load();
			zc.Add(new Zodiac(new Ayanamsa(true) { Name = "Test zodiac", InitVal = 30 }));
			try
			{
				Assert.True(zc.Save());
				Zodiac back = ZodiacCollection.Load().Zodiac("s_Test zodiac");
				Assert.Equal(ZodType.Sidereal, back.Kind);
				Assert.Equal(30, back.Ayan.InitVal);
				Assert.Equal(zc.Count, ZodiacCollection.Load().Count);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ConfigurationSavedUnderANameLoadsBack()
		{
			string keepName = Properties.Settings.Default.cfgName;
			Misc.CloneViaXML(Config.My, out AstroConfig cfg);
			cfg.HouseSysDefault = HS.EqAsc;
			cfg.SAname = "Synastry";
			// FrmConfig's Save as: the name given becomes the configuration's name, then the file is written.
			Config.AstroConfigName = "Test config";
			string path = Misc.GetUserFolder(Properties.Settings.Default.cfgName);
			try
			{
				Assert.True(cfg.Save());
				Properties.Settings.Default.cfgName = keepName;
				// FrmConfig's Load: the file chosen in FrmFileOpen.
				Assert.True(AstroConfig.LoadFromFile(path, out AstroConfig back));
				Assert.Equal(HS.EqAsc, back.HouseSysDefault);
				Assert.Equal("Synastry", back.SAname);
				Assert.Equal("Test config", Config.AstroConfigName);
			}
			finally
			{
				Properties.Settings.Default.cfgName = keepName;
				File.Delete(path);
			}
		}

		/// <summary> Save as "Test.v2" writes Test.v2.cfg and keeps that name (it wrote over Test.cfg as "Test"). </summary>
		[Fact]
		public void AConfigurationNameWithADotKeepsItsWholeName()
		{
			string keepName = Properties.Settings.Default.cfgName;
			Misc.CloneViaXML(Config.My, out AstroConfig cfg);
			try
			{
				Config.AstroConfigName = "Test.v2";
				Assert.True(cfg.Save());
				Assert.Equal("Test.v2", Config.AstroConfigName);
				Assert.True(File.Exists(Misc.GetUserFolder("Test.v2.cfg")));
			}
			finally
			{
				Properties.Settings.Default.cfgName = keepName;
				File.Delete(Misc.GetUserFolder("Test.v2.cfg"));
				File.Delete(Misc.GetUserFolder("Test.cfg"));
			}
		}

		/// <summary> The default place set under a comma culture reads back to the second under another culture. </summary>
		[Fact]
		public void DefaultPlaceKeepsItsSecondsUnderACommaCulture()
		{
			string saved = Properties.Settings.Default.DefaultPlace;
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
				Config.DefaultPlace = new Location("Moscow", 55.4530, 37.3715);
				Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
				Location back = Config.DefaultPlace;
				Assert.Equal(55.4530, back.LatDms, 4);
				Assert.Equal(37.3715, back.LonDms, 4);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Properties.Settings.Default.DefaultPlace = saved;
			}
		}

		/// <summary> A library whose title line holds a group tag ("[Natal]") is listed under the title without it (the scan hung). </summary>
		[Fact]
		public void ALibraryTitledWithAGroupTagIsListed()
		{
			string file = Path.Combine(Misc.GetUserFolder(Properties.Settings.Default.TxtFolder), "tagged.lbi");
			File.WriteAllText(file, "// Tagged [Natal]\n");
			Task scan = Task.Run(() => Config.LbiFiles.Refresh());
			try
			{
				Assert.True(scan.Wait(10000));
				Assert.Equal("Tagged", Config.LbiFiles["tagged"].Name);
			}
			finally
			{
				File.Delete(file);
				if (scan.IsCompleted)
					Config.LbiFiles.Refresh();
			}
		}

		/// <summary> The glyph map hides when the user closes it, but lets Application.Exit close it. </summary>
		[Fact]
		public void GlyphMapHidesOnCloseButLetsTheProgramExit()
		{
			using (var frm = new FrmCharMap())
			{
				var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
				Call(frm, "FrmCharMap_FormClosing", frm, exit);
				Assert.False(exit.Cancel);
				var user = new FormClosingEventArgs(CloseReason.UserClosing, false);
				Call(frm, "FrmCharMap_FormClosing", frm, user);
				Assert.True(user.Cancel);
			}
		}

		/// <summary> Runs the edit on the shown configuration window (fields by name), presses OK, checks, puts the configuration back. </summary>
		private static void EditConfigAndOk(Action<Func<string, object>> edit, Action check)
		{
			AstroConfig keep = Config.My;
			try
			{
				using (var frm = new FrmConfig())
				{
					frm.Show();
					edit(name => Field<object>(frm, name));
					frm.DialogResult = DialogResult.OK;
					frm.Close();
					check();
				}
			}
			finally
			{
				Config.My = keep;
				Config.ApplyAstroConfig(false);
			}
		}

		[Fact]
		public void AChartTypePickedInTheAspectSystemGridReachesTheConfig()
		{
			EditConfigAndOk(field =>
			{
				((TabControl)field("tabControlTabs")).SelectedTab = (TabPage)field("tabAspectSys");
				var dgv = (DataGridView)field("dgvSASelections");
				dgv.CurrentCell = dgv[0, 0];
				dgv.BeginEdit(true);
				var cb = (ComboBox)dgv.EditingControl;
				// The user's pick: a chart type whose shown name is not its member's name.
				cb.SelectedIndex = cb.FindStringExact("Mid Chart");
				Raise(cb, "OnSelectionChangeCommitted");
				Assert.True(dgv.EndEdit());
				Assert.Equal("Mid Chart", dgv[0, 0].FormattedValue);
			}, () => Assert.Equal("Synastry", Config.My.GetSAname(ChartType.MidChart, ChartType.Natal)));
		}

		[Fact]
		public void TheSpeedRowMovedUpIsTheOneDeleted()
		{
			EditConfigAndOk(field =>
			{
				var dgv = (DataGridView)field("dgvSpeed");
				var items = ((ToolStrip)field("toolStripSpeed")).Items;
				dgv.CurrentCell = dgv[1, dgv.Rows.Cast<DataGridViewRow>().First(r => ((PlanetSpeedDefRec)r.DataBoundItem).Obj == Body.Mars).Index];
				items["tsbUp"].PerformClick();
				items["tsbDelete"].PerformClick();
			}, () =>
			{
				Assert.DoesNotContain(Body.Mars, Config.My.SpeedDef.Keys);
				Assert.Contains(Body.Venus, Config.My.SpeedDef.Keys);
			});
		}

		/// <summary> Text typed into a speed cell is refused: the cell keeps its value and the window goes on (the grid threw). </summary>
		[Fact]
		public void TextTypedIntoASpeedCellIsRejected()
		{
			EditConfigAndOk(field =>
			{
				((TabControl)field("tabControlTabs")).SelectedTab = (TabPage)field("tabSpeed");
				var dgv = (DataGridView)field("dgvSpeed");
				dgv.CurrentCell = dgv[1, 0];
				object speed = dgv[1, 0].Value;
				dgv.BeginEdit(true);
				dgv.EditingControl.Text = "abc";
				dgv.NotifyCurrentCellDirty(true);
				Assert.False(dgv.EndEdit());
				dgv.CancelEdit();
				Assert.Equal(speed, dgv[1, 0].Value);
			}, () => { });
		}
	}
}
