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

			ChartsTable.Load(out ChartsTable back, "Test table");
			ChartInfo got = back.ChartList.Single();
			Assert.Equal(ci.InstanceID, got.InstanceID);
			Assert.Equal("Stored", got.Name);
			Assert.Equal(new Size(4, 3), got.Picture.Size);
			Assert.Equal(ci.DT.DateTime, got.DT.DateTime);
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
	}
}
