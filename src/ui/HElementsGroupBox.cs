using System.Windows.Forms;

namespace Garvevia.ui
{
	/// <summary>
	/// Group of check boxes choosing which objects count as a house's own: its rulers, co-rulers,
	/// content and natural rulers, the local ones, and those of the prognostic chart.
	/// </summary>
	public class HElementsGroupBox : GroupBox
	{
		private readonly CheckBox chkRulers = new CheckBox();
		private readonly CheckBox chkCoRulers = new CheckBox();
		private readonly CheckBox chkContent = new CheckBox();
		private readonly CheckBox chkNatural = new CheckBox();
		private readonly CheckBox chkLocal = new CheckBox();
		private readonly CheckBox chkPrognostic = new CheckBox();
		private object _dataSource;

		public HElementsGroupBox()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();

			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.WrapContents = false;
			AddCheckBox(panel, chkRulers, "Rulers");
			AddCheckBox(panel, chkCoRulers, "Co-rulers");
			AddCheckBox(panel, chkContent, "Content");
			AddCheckBox(panel, chkNatural, "Natural rulers");
			AddCheckBox(panel, chkLocal, "Local");
			AddCheckBox(panel, chkPrognostic, "Prognostic");
			Controls.Add(panel);
		}

		private static void AddCheckBox(FlowLayoutPanel panel, CheckBox box, string text)
		{
			box.AutoSize = true;
			box.Text = text;
			panel.Controls.Add(box);
		}

		/// <summary>
		/// The object whose HObjRulers, HObjCoRulers, HObjContent, HObjNatural, HObjLocal and
		/// HObjPrognostic the check boxes edit.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				Bind(chkRulers, "HObjRulers");
				Bind(chkCoRulers, "HObjCoRulers");
				Bind(chkContent, "HObjContent");
				Bind(chkNatural, "HObjNatural");
				Bind(chkLocal, "HObjLocal");
				Bind(chkPrognostic, "HObjPrognostic");
			}
		}

		private void Bind(CheckBox box, string member)
		{
			box.DataBindings.Clear();
			if (_dataSource != null)
				box.DataBindings.Add("Checked", _dataSource, member, false, DataSourceUpdateMode.OnPropertyChanged);
		}
	}
}
