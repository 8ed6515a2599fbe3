using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvevia.ui
{
	/// <summary>
	/// Combo box cell of a column bound to a list: shows the item's DisplayMember for the cell value, opens the
	/// editor on that item and turns the chosen text back into the item's ValueMember, as .NET's cell does.
	/// Mono's DataGridViewComboBoxCell shows the raw value, opens the editor on the first item and cannot parse
	/// the chosen text back, so the cell stays in edit mode. Mono also commits a cell that is only left, with the
	/// editor on its first item where the list does not hold the value: only an item the user picked is taken.
	/// </summary>
	internal class ListComboCell : DataGridViewComboBoxCell
	{
		private bool _picked;

		private void Picked(object sender, System.EventArgs e)
		{
			_picked = true;
		}

		private static object Member(object item, string name)
		{
			return string.IsNullOrEmpty(name) ? item : TypeDescriptor.GetProperties(item)[name].GetValue(item);
		}

		private object Find(string member, object value, bool asText)
		{
			foreach (object item in (DataSource as IEnumerable) ?? new object[0])
				if (asText ? (Member(item, member)?.ToString() ?? "") == (value as string) : Equals(Member(item, member), value))
					return item;
			return null;
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
			TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			object item = Find(ValueMember, value, false);
			return item == null
				? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context)
				: Member(item, DisplayMember)?.ToString() ?? "";
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
			TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			object item = Find(DisplayMember, formattedValue, true);
			return item == null || !_picked
				? Value
				: Member(item, ValueMember);
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			object item = Find(DisplayMember, initialFormattedValue, true);
			_picked = false;
			if (DataGridView.EditingControl is ComboBox cb)
			{
				cb.SelectedIndex = item == null ? -1 : cb.Items.IndexOf(item);
				cb.SelectionChangeCommitted -= Picked;
				cb.SelectionChangeCommitted += Picked;
			}
		}
	}
}
