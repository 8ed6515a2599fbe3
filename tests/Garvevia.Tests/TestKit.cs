using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garvevia;
using Timer = System.Windows.Forms.Timer;

namespace Garvevia.Tests
{
	/// <summary>
	/// What several test classes do alike: open the main window, reach a window's fields and handlers, answer the dialogs
	/// it opens, show a table window, and build the J2000 London chart.
	/// </summary>
	internal static class TestKit
	{
		private const BindingFlags Inst = BindingFlags.NonPublic | BindingFlags.Instance;

		internal static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Inst).GetValue(o);

		internal static void Call(object o, string handler, object sender = null, EventArgs e = null)
			=> o.GetType().GetMethod(handler, Inst).Invoke(o, new[] { sender, e ?? EventArgs.Empty });

		/// <summary> Raises a control's event as the user's action does, through its On... method (OnClick by default). </summary>
		internal static void Raise(Control c, string on = "OnClick")
			=> c.GetType().GetMethod(on, Inst).Invoke(c, new object[] { EventArgs.Empty });

		/// <summary> Once a modal loop shows a form that match picks, act works it, then the form is closed. </summary>
		internal static void WhenShown(Func<Form, bool> match, Action<Form> act = null)
		{
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
				if (f == null)
					return;
				t.Dispose();
				act?.Invoke(f);
				// A form that closed itself keeps the result it chose.
				if (f.DialogResult == DialogResult.None)
					f.Close();
			};
			t.Start();
		}

		/// <summary> Shows a window, hands its grid's rows (bound items) to check, and closes it. </summary>
		internal static void InWindow<T>(Garvevia.ui.FrmTableBase frm, Action<T[], DataGridView> check)
		{
			using (frm)
			{
				frm.Show();
				Application.DoEvents();
				check(frm.dgvTable.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().ToArray(), frm.dgvTable);
				frm.Close();
			}
		}

		/// <summary> The main window as Program.Main makes it, shown. </summary>
		internal static FrmMain ShowMainWindow()
		{
			// The settings upgrade of a first start reloads the settings, which would undo the user folder set for the tests.
			Properties.Settings.Default.CallUpgrade = false;
			var frm = new FrmMain();
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		internal static void CloseMainWindow(FrmMain frm)
		{
			frm.Close();
			frm.Dispose();
			// The window subscribed to the desk's static event for the life of the program: the other tests go on without it.
			typeof(Desk).GetField("ActiveChartsChanged", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		/// <summary> Runs act on the shown main window, then closes it. </summary>
		internal static void WithMainWindow(Action<FrmMain> act)
		{
			FrmMain frm = ShowMainWindow();
			try { act(frm); }
			finally { CloseMainWindow(frm); }
		}

		/// <summary> J2000.0 (2000-01-01 12:00 UT) at London as the shipped place file holds it (51°30' N, 0°07' W). </summary>
		internal static ChartInfo Natal() => new ChartInfo(ChartType.Natal)
		{
			DT = new EDateTime(2000, 1, 1, 12, 0, 0, TimeSpan.Zero),
			Place = new Location("London", 51.3000, -0.0700)
		};

		/// <summary> That chart, put onto the wheel as FrmMain puts it there. </summary>
		internal static Chart NatalChart()
		{
			Desk.ApplyCharts(Natal());
			return Desk.Charts[0];
		}
	}
}
