/*
 * Tests the chart database by saving tables to files, loading them back by name and deleting them.
 * One round trip checks that a chart's id, name, picture size, clock time and offset survive.
 * Others check that cancelling the name prompt of the main window's New database leaves the saved
 * unnamed table as it was, and that a renamed table is deleted under its new name. The last shows
 * the database window's memo and name filters narrowing its grid, with the clear button bringing
 * every row back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garvevia;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary> The chart database that the chart list's "add to database" and New chart > Database go through. </summary>
	public class ChartsTableTests
	{
		static ChartsTableTests()
		{
			ProgramStart.Done();
			// Saved tables go into this folder; creating a folder that already exists does
			// nothing.
			Directory.CreateDirectory(ChartsTable.ChartsDatabasePath);
		}

		[Fact]
		public void ATableStoresAChartWithItsPictureAndIdAndReadsThemBack()
		{
			var ci = new ChartInfo(ChartType.Natal)
			{
				Name = "Stored",
				DT = new EDateTime(1990, 5, 1, 14, 30, 0, TimeSpan.FromHours(1)),
				Place = new Location("London", 51.3000, -0.0700),
				Picture = new Bitmap(4, 3)
			};
			var table = new ChartsTable("Test table");
			table.ChartList.Add(ci);
			Assert.True(table.Save());

			// Single fails unless the file read back holds exactly the one chart added.
			ChartsTable.Load(out ChartsTable back, "Test table");
			ChartInfo got = back.ChartList.Single();
			Assert.Equal(ci.InstanceID, got.InstanceID);
			Assert.Equal("Stored", got.Name);
			Assert.Equal(new Size(4, 3), got.Picture.Size);
			Assert.Equal(ci.DT.DateTime, got.DT.DateTime);
			// The clock time is compared without its offset, so the one-hour offset is checked on
			// its own.
			Assert.Equal(TimeSpan.FromHours(1), got.DT.Offset);
			back.Delete();
			Assert.False(back.FileExists());
		}

		[Fact]
		public void CancellingTheNameOfANewDatabaseLeavesTheChartsTableAsItWas()
		{
			var charts = new ChartsTable("");
			charts.ChartList.Add(new ChartInfo(ChartType.Natal)
			{
				Name = "Kept", DT = new EDateTime(1990, 5, 1, 14, 30, 0, TimeSpan.Zero), Place = new Location("London", 51.3, -0.07)
			});
			charts.Save();
			WithMainWindow(frm =>
			{
				// Set before the click, so the name prompt is answered with Cancel as soon as it
				// opens.
				WhenShown(f => f is Garvevia.ui.FrmInputStr, f => f.DialogResult = DialogResult.Cancel);
				Call(frm, "newToolStripMenuItem_Click");
			});
			ChartsTable.Load(out ChartsTable back, "");
			Assert.Equal("Kept", back.ChartList.Single().Name);
			back.Delete();
		}

		[Fact]
		public void ARenamedTableIsDeletedUnderItsNewName()
		{
			var table = new ChartsTable("Before rename");
			table.Save();
			table.Rename("After rename");
			table.Delete();
			Assert.False(table.FileExists("After rename"));
		}

		[Fact]
		public void TheDatabaseWindowsFiltersNarrowItsGridAndClearingBringsEveryRowBack()
		{
			var table = new ChartsTable("Filtered");
			// The memos hold "violin" in lower case, so the upper-case filter below shows the memo
			// match ignores case.
			foreach (var (name, memo) in new[] { ("Alice", "violinist"), ("Boris", "painter"), ("Carla", "violin teacher") })
			{
				ChartInfo ci = Natal();
				ci.Name = name;
				ci.Memo = memo;
				table.ChartList.Add(ci);
			}
			table.Save();
			using (var frm = new Garvevia.ui.FrmDatabase(new ChartInfoList(), () => { }, (column, row) => { }))
			{
				frm.Show();
				Field<ComboBox>(frm, "cmbDatabase").SelectedItem = "Filtered";
				var grid = Field<DataGridView>(frm, "dgvCharts");
				string[] Rows() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((ChartInfo)r.DataBoundItem).Name).ToArray();

				// The last row is current, as after a click on it; the filtered grid has fewer rows.
				grid.CurrentCell = grid.Rows[2].Cells[0];
				Field<TextBox>(frm, "txtMemoContains").Text = "VIOLIN";
				Assert.Equal(new[] { "Alice", "Carla" }, Rows());
				// The filters combine: of Alice and Carla only Carla starts with "c", matched here
				// in lower case.
				Field<TextBox>(frm, "txtNameStarts").Text = "c";
				Assert.Equal(new[] { "Carla" }, Rows());
				Raise(Field<Button>(frm, "btnCleanFilters"));
				Assert.Equal(new[] { "Alice", "Boris", "Carla" }, Rows());
				Assert.Equal("", Field<TextBox>(frm, "txtMemoContains").Text);
			}
			table.Delete();
		}
	}
}
