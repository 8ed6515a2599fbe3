using System;
using System.Linq;
using System.Windows.Forms;
using Garvevia;
using Garvevia.ui;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary> The chart dialog as New chart and Edit data open it, and the rules of the charts it builds. </summary>
	public class ChartDialogTests
	{
		static ChartDialogTests() => ProgramStart.Done();

		/// <summary> Runs show while a timer types into the dialog it opens, as a user would, and presses OK. </summary>
		static T Answer<T>(Func<T> show, Action<FrmChartInfo> fill)
		{
			WhenShown(f => f is FrmChartInfo, f =>
			{
				fill((FrmChartInfo)f);
				Field<Button>(f, "btnOK").PerformClick();
			});
			return show();
		}

		/// <summary> The text of a date as the date box shows it (its culture and field order). </summary>
		static string DateText(AMS.TextBox.DateTextBox box, DateTime date)
		{
			box.Value = date;
			return box.Text;
		}

		static ChartInfo Natal(string name, int year, int hour, double lat, double lon) => new ChartInfo(ChartType.Natal)
		{
			Name = name, DT = new EDateTime(year, 3, 1, hour, 0, 0, TimeSpan.Zero), Place = new Location(lat, lon, name)
		};

		[Fact]
		public void ANewChartTakesTheDateAndTimeTypedInTheDialog()
		{
			var ci = new ChartInfo(ChartType.Natal);
			using (var frm = new FrmChartInfo(ci, "", new ChartInfoList(), CIFlags.Default))
				Assert.Equal(DialogResult.OK, Answer(frm.ShowDialog, f =>
				{
					var date = Field<AMS.TextBox.DateTextBox>(f, "dtbDate");
					date.Text = DateText(new AMS.TextBox.DateTextBox { Flags = date.Flags }, new DateTime(2000, 1, 15));
					Field<Control>(f, "ttbTime").Text = "10:30:00";
				}));
			Assert.Equal(new DateTime(2000, 1, 15, 10, 30, 0), ci.DT.DateTime);
		}

		[Fact]
		public void EditingATimeMovesTheChartAndTheMidChartBuiltFromIt()
		{
			ChartInfo a = Natal("A", 1980, 6, 50, 10), b = Natal("B", 1990, 6, 40, 0);
			var mid = new ChartInfo(ChartType.MidChart, a, b);
			mid.PreCalc();
			var list = new ChartInfoList { a, b, mid };
			DateTimeOffset before = mid.DisplayDT.DT;
			// The wheel shows a copy of the chart, which takes the new time too.
			Chart kept = Desk.Charts[0], shown = new Chart(a);
			Desk.Charts[0] = shown;
			try { Assert.True(Answer(() => a.EditData(list), f => Field<Control>(f, "ttbTime").Text = "08:00:00")); }
			finally { Desk.Charts[0] = kept; }
			Assert.Equal(new DateTime(1980, 3, 1, 8, 0, 0), a.DT.DateTime);
			Assert.Equal(a.DT.DateTime, shown.DT.DateTime);
			// The mid chart lies midway: two hours more on one side move it by one.
			Assert.Equal(1, (mid.DisplayDT.DT - before).TotalHours, 6);
		}

		[Fact]
		public void AChartCalculatedAgainAtAnotherTimePutsItsBodiesInTheNewHouses()
		{
			var edited = new Chart(Natal("A", 1980, 6, 50, 10));
			edited.Calc(true);
			edited.DT = new EDateTime(1980, 3, 1, 18, 0, 0, TimeSpan.Zero);
			edited.Calc(true);
			var fresh = new Chart(new ChartInfo(edited));
			fresh.Calc(true);
			Assert.Equal((double)fresh.Pl[Body.Sun].HouseLon, (double)edited.Pl[Body.Sun].HouseLon, 6);
		}

		[Fact]
		public void TwoChartsCombineMidwayInTimePlaceAndPositions()
		{
			ChartInfo a = Natal("A", 1980, 6, 50, 10), b = Natal("B", 1990, 6, 40, 0);
			var mid = new ChartInfo(ChartType.MidChart, a, b);
			mid.PreCalc();
			Assert.Equal(new DateTimeOffset(1985, 3, 1, 6, 0, 0, TimeSpan.Zero), mid.DisplayDT.DT.ToUniversalTime());
			Assert.Equal(45, (double)mid.Place.Lat, 6);
			Assert.Equal(5, (double)mid.Place.Lon, 6);
			// The source charts compute the bodies of the composite's own object set.
			var comp = new Chart(new ChartInfo(ChartType.Composit, a, b));
			comp.Objs.Display.Add(Body.Uranus);
			comp.Calc(true);
			Chart ca = new Chart(a) { Objs = comp.Objs }, cb = new Chart(b) { Objs = comp.Objs };
			ca.Calc(true); cb.Calc(true);
			Assert.Equal((double)Position.MidPoint(ca.Pl[Body.Uranus], cb.Pl[Body.Uranus]).Lon, (double)comp.Pl[Body.Uranus].Lon, 6);
		}

		[Fact]
		public void APictureAddedToTheCurrentChartShowsBesideItsInfoAndGoesWithDelete()
		{
			string file = System.IO.Path.GetTempFileName();
			using (var bm = new System.Drawing.Bitmap(20, 30))
				bm.Save(file, System.Drawing.Imaging.ImageFormat.Png);
			WithMainWindow(frm =>
			{
				var pbx = Field<PictureBox>(frm, "pbxPicture");
				// Add picture loads the file into the current chart and refreshes the list's current item.
				Desk.WorkList.ChartList[0].LoadPicture(file);
				Call(frm, "bsChartList_CurrentItemChanged");
				Assert.True(pbx.Visible);
				Assert.Equal(20, pbx.Image.Width);
				Call(frm, "deletePictureToolStripMenuItem_Click");
				Assert.False(pbx.Visible);
				Assert.Null(Desk.WorkList.ChartList[0].Picture);
			});
			System.IO.File.Delete(file);
		}
	}
}
