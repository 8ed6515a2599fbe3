// Stand-in for Adv.Windows.Forms.DataGridViewSv (an outside grid library, not served by any
// registry here): a DataGridView that keeps the order, width and visibility of its columns per
// form in user settings (DataGridViewSvSetting) and offers a column chooser.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Adv.Windows.Forms
{
	/// <summary>
	/// Column layouts of every DataGridViewSv, one line each: "Form.Grid" TAB then
	/// "column,displayIndex,width,visible" items separated by ';'.
	/// </summary>
	public sealed class DataGridViewSvSetting : ApplicationSettingsBase
	{
		public static DataGridViewSvSetting Default { get; } = (DataGridViewSvSetting)Synchronized(new DataGridViewSvSetting());

		[UserScopedSetting]
		public StringCollection ColumnStates
		{
			get { return (StringCollection)this[nameof(ColumnStates)]; }
			set { this[nameof(ColumnStates)] = value; }
		}

		internal string Get(string key)
		{
			string line = ColumnStates?.Cast<string>().FirstOrDefault(s => s.StartsWith(key + "\t"));
			return line?.Substring(key.Length + 1);
		}

		internal void Set(string key, string value)
		{
			var states = ColumnStates ?? new StringCollection();
			string old = states.Cast<string>().FirstOrDefault(s => s.StartsWith(key + "\t"));
			if (old != null)
				states.Remove(old);
			states.Add(key + "\t" + value);
			ColumnStates = states;
			Save();
		}
	}

	public class DataGridViewSv : DataGridView
	{
		private Form _form;

		/// <summary> True once a saved column layout has been put back on the grid. </summary>
		public bool ColumnOrderRestored { get; set; }

		private string Key => string.Format("{0}.{1}", FindForm()?.Name, Name);

		/// <summary>
		/// restore: puts the saved layout back on the columns; otherwise saves the current one.
		/// </summary>
		public void SetColumnOrder(bool restore)
		{
			if (restore)
				RestoreColumns();
			else
				SaveColumns();
		}

		private void SaveColumns()
		{
			if (ColumnCount == 0)
				return;
			DataGridViewSvSetting.Default.Set(Key, string.Join(";", Columns.Cast<DataGridViewColumn>().Select(c =>
				string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", c.Name, c.DisplayIndex, c.Width, c.Visible))));
		}

		private void RestoreColumns()
		{
			string state = DataGridViewSvSetting.Default.Get(Key);
			if (string.IsNullOrEmpty(state) || ColumnCount == 0)
				return;
			var items = state.Split(';').Select(s => s.Split(',')).Where(p => p.Length == 4 && Columns.Contains(p[0]))
				.OrderBy(p => int.Parse(p[1], CultureInfo.InvariantCulture)).ToList();
			foreach (var p in items)
			{
				DataGridViewColumn col = Columns[p[0]];
				col.DisplayIndex = Math.Min(int.Parse(p[1], CultureInfo.InvariantCulture), ColumnCount - 1);
				col.Width = int.Parse(p[2], CultureInfo.InvariantCulture);
				col.Visible = bool.Parse(p[3]);
			}
			ColumnOrderRestored = items.Count > 0;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			RestoreColumns();
			_form = FindForm();
			if (_form != null)
				_form.FormClosing += Form_FormClosing;
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset && IsHandleCreated)
				RestoreColumns();
		}

		private System.ComponentModel.IBindingList _boundList;

		/// <summary>
		/// Mono adds the rows of a bound list without raising RowsAdded, where the forms style their rows: here it is
		/// raised for all rows after the list is reset.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			if (Type.GetType("Mono.Runtime") == null)
				return;
			if (_boundList != null)
				_boundList.ListChanged -= BoundList_ListChanged;
			_boundList = DataSource as System.ComponentModel.IBindingList;
			if (_boundList != null)
				_boundList.ListChanged += BoundList_ListChanged;
		}

		private void BoundList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset && RowCount > 0)
				OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, RowCount));
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.Cancel)
				return;
			_form.FormClosing -= Form_FormClosing;
			SaveColumns();
		}

		/// <summary>
		/// Column chooser: a check list of the column headers; OK shows the checked columns only.
		/// </summary>
		public void SelectColumns()
		{
			using (var frm = new Form { Text = FindForm()?.Text, FormBorderStyle = FormBorderStyle.SizableToolWindow,
				StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(260, 320), ShowInTaskbar = false })
			{
				var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
				var cols = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
				foreach (var c in cols)
					list.Items.Add(string.IsNullOrEmpty(c.HeaderText) ? c.Name : c.HeaderText, c.Visible);
				var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				pnl.Controls.Add(cancel);
				pnl.Controls.Add(ok);
				frm.Controls.Add(list);
				frm.Controls.Add(pnl);
				frm.AcceptButton = ok;
				frm.CancelButton = cancel;
				if (frm.ShowDialog(FindForm()) != DialogResult.OK)
					return;
				for (int i = 0; i < cols.Count; i++)
					cols[i].Visible = list.GetItemChecked(i);
				SaveColumns();
			}
		}
	}
}
