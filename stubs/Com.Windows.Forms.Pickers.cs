// Stand-in for the value pickers of the outside library Com.Windows.Forms (PickerBase, ColorPicker,
// DashStylePicker), which no registry serves. The project's own HatchStylePicker derives from
// PickerBase. Each picker is a drop-down list of the values of its type, each drawn with a swatch
// painted by the picker's Editor; ColorPicker offers the named colours and a colour dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Com.Windows.Forms
{
	/// <summary>
	/// Drop-down list of the standard values of a type (all members of an enum), showing the value
	/// as a swatch and its name.
	/// </summary>
	public class PickerBase : ComboBox
	{
		private Type _type;
		private object _value;
		private bool _textEditable = true;

		public PickerBase(Type type)
		{
			_type = type;
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDown;

			TypeConverter converter = Converter;

			// Enum members that share a value are listed once.
			if (converter.GetStandardValuesSupported())
				foreach (object value in converter.GetStandardValues())
					if (!Items.Contains(value))
						Items.Add(value);
		}

		public event EventHandler ValueChanged;

		private TypeConverter Converter
		{
			get { return TypeDescriptor.GetConverter(_type); }
		}

		/// <summary>
		/// Paints the swatch of each value.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UITypeEditor Editor { get; set; }

		/// <summary>
		/// The context handed to the Editor.
		/// </summary>
		[Browsable(false)]
		public ITypeDescriptorContext Context { get; set; }

		/// <summary>
		/// Whether the value can also be typed as its name.
		/// </summary>
		public bool TextEditable
		{
			get { return _textEditable; }
			set
			{
				_textEditable = value;
				DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>
		/// When set, the value shows and can't be changed.
		/// </summary>
		public bool ReadOnly { get; set; }

		public object Value
		{
			get { return _value; }
			set
			{
				bool changed = !Equals(_value, value);
				int index = value != null ? Items.IndexOf(value) : -1;

				_value = value;
				if (index < 0 && value != null)
					index = Items.Add(value);
				SelectedIndex = index;

				if (changed)
					OnValueChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
		}

		/// <summary>
		/// The user picked an entry of the list.
		/// </summary>
		protected virtual void Pick(object item)
		{
			Value = item;
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			base.OnSelectionChangeCommitted(e);

			if (ReadOnly)
				SelectedIndex = Items.IndexOf(_value);
			else if (SelectedItem != null && !Equals(SelectedItem, _value))
				Pick(SelectedItem);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);

			// A typed name is read back as a value; a name that isn't one puts the value back.
			if (DropDownStyle == ComboBoxStyle.DropDown && !ReadOnly && Text != Converter.ConvertToString(_value))
			{
				try
				{
					Value = Converter.ConvertFromString(Text);
				}
				catch (Exception)
				{
					Value = _value;
				}
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();

			if (e.Index >= 0)
			{
				object item = Items[e.Index];
				int x = e.Bounds.X + 2;

				if (Editor != null && Editor.GetPaintValueSupported(Context) && _type.IsInstanceOfType(item))
				{
					Rectangle swatch = new Rectangle(x, e.Bounds.Y + 2, 2 * (e.Bounds.Height - 4), e.Bounds.Height - 4);

					Editor.PaintValue(new PaintValueEventArgs(Context, item, e.Graphics, swatch));
					e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
					x = swatch.Right + 4;
				}

				string text = _type.IsInstanceOfType(item) ? Converter.ConvertToString(item) : item.ToString();

				TextRenderer.DrawText(e.Graphics, text, e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor,
					TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
			}

			e.DrawFocusRectangle();
		}
	}

	/// <summary>
	/// Picks a colour: the named colours, or any colour through the colour dialog.
	/// </summary>
	public class ColorPicker : PickerBase
	{
		// The last entry of the list, which opens the colour dialog
		private readonly object _more = "...";

		public ColorPicker()
			: base(typeof(Color))
		{
			for (int i = Items.Count - 1; i >= 0; i--)
			{
				Color color = (Color)Items[i];

				if (color.IsSystemColor || color.A == 0)
					Items.RemoveAt(i);
			}
			Items.Add(_more);

			this.Value = Color.Black;
			this.Editor = new ColorEditor();
			this.TextEditable = false;
		}

		public new Color Value
		{
			get { return (Color)base.Value; }
			set { base.Value = value; }
		}

		protected override void Pick(object item)
		{
			if (item != _more)
			{
				base.Pick(item);
				return;
			}

			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = Value;
				dialog.FullOpen = true;

				if (dialog.ShowDialog(this) == DialogResult.OK)
					Value = dialog.Color;
				else
					Value = Value;
			}
		}

		private class ColorEditor : UITypeEditor
		{
			public override bool GetPaintValueSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			public override void PaintValue(PaintValueEventArgs e)
			{
				using (Brush brush = new SolidBrush((Color)e.Value))
					e.Graphics.FillRectangle(brush, e.Bounds);
			}
		}
	}

	/// <summary>
	/// Picks a line style, each drawn as a line in LineColor.
	/// </summary>
	public class DashStylePicker : PickerBase
	{
		private Color _lineColor = SystemColors.WindowText;

		public DashStylePicker()
			: base(typeof(DashStyle))
		{
			// A custom style needs a dash pattern, which a picked style has none of.
			Items.Remove(DashStyle.Custom);

			this.Value = DashStyle.Solid;
			this.Editor = new DashStyleEditor(this);
			this.TextEditable = false;
		}

		public new DashStyle Value
		{
			get { return (DashStyle)base.Value; }
			set { base.Value = value; }
		}

		public Color LineColor
		{
			get { return _lineColor; }
			set
			{
				_lineColor = value;
				Invalidate();
			}
		}

		private class DashStyleEditor : UITypeEditor
		{
			private DashStylePicker _picker;

			public DashStyleEditor(DashStylePicker picker)
			{
				_picker = picker;
			}

			public override bool GetPaintValueSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			public override void PaintValue(PaintValueEventArgs e)
			{
				Rectangle r = e.Bounds;
				int y = r.Y + r.Height / 2;

				e.Graphics.FillRectangle(SystemBrushes.Window, r);
				using (Pen pen = new Pen(_picker.LineColor, 2))
				{
					pen.DashStyle = (DashStyle)e.Value;
					e.Graphics.DrawLine(pen, r.X + 1, y, r.Right - 1, y);
				}
			}
		}
	}
}
