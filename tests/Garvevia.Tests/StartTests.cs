using System;
using System.IO;
using System.Windows.Forms;
using Garvevia;
using Garvevia.engine;
using Garvevia.ui;
using Xunit;
using static Garvevia.Tests.TestKit;

// The program keeps its state in statics (Config, Desk): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garvevia.Tests
{
	/// <summary> The start: the main window as Program.Main makes it, and the licence path it goes through. </summary>
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensWithTheWorkListChartComputedOnTheWheel()
		{
			// Started from the program's folder, with that folder as the user folder (see ProgramStart).
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Properties.Settings.Default["ApplicationFolder"] = AppDomain.CurrentDomain.BaseDirectory;
			WithMainWindow(frm =>
			{
				var wheel = Field<Wheel>(frm, "wheelCharts");
				Chart ch = wheel.Chart[0];
				Assert.NotNull(ch);
				Assert.Same(Desk.Charts[0], ch);
				Assert.Equal(Desk.WorkList.ChartList[0], ch);
				// The Sun on the wheel is the Sun of the chart's moment.
				var sun = new Position();
				Assert.True(Ephem.CalcBody(ch.DT, Ephem.DeltaT(ch.DT.MJD), Body.Sun, ref sun));
				Assert.Equal((double)sun.Lon, (double)ch.Pl[Body.Sun].Lon, 0.01);
			});
			// Closing saved the work list into the user folder.
			Assert.True(File.Exists(Misc.GetUserFolder(Properties.Settings.Default.SavedDeskFileName)));
		}

		[Fact]
		public void WithoutALicenceTheKeeperLoadsNothingAndTheGatesAreTheCodes()
		{
			var keeper = new LicenseKeeper();
			keeper.LoadLicense(Path.GetTempPath());
			Assert.Equal(LicenseEditions.Lite, keeper.MyLicense.LicenseLevel);
			Assert.Equal(EnumItem<LicenseEditions>.GetEnumDescription(LicenseEditions.Lite), keeper.Edition);
			// CheckLicense answers Standard whatever is loaded, and Natal, a Lite chart type, passes either way.
			Assert.Equal(LicenseEditions.Standard, keeper.CheckLicense());
			Assert.True(ChartType.Natal.IsAllowed());
		}
	}
}
