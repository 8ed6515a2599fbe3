using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvevia.ui
{
	/// <summary>
	/// A list of file names to choose from, with a button that opens the editor of the chosen one.
	/// </summary>
	public partial class ComboBoxEdit : UserControl
	{
		private string _objName = "";
		private IList<string> _fileList;
		private Func<string, IList<string>, string> _editDialog;

		public ComboBoxEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Raised when the chosen name changes; data bindings of ObjName listen to it.
		/// </summary>
		public event EventHandler ObjNameChanged;

		public event EventHandler ValueChanged;

		public ComboBox MyComboBox
		{
			get { return cmbName; }
		}

		public Button MyButton
		{
			get { return btnEdit; }
		}

		/// <summary>
		/// The names offered. A BindingList shows the names its editors add.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList<string> FileList
		{
			get { return _fileList; }
			set
			{
				_fileList = value;
				if (value != null)
				{
					// A BindingSource of its own, so that boxes sharing one list keep their own
					// choice, and keep it when the list changes.
					BindingSource source = new BindingSource(value, null);

					cmbName.DataSource = source;
					source.ListChanged += (sender, e) => SelectName();
				}
				else
					cmbName.DataSource = null;
				SelectName();
			}
		}

		/// <summary>
		/// Edits the named object, given the name and the file list, and returns the name it ends
		/// with (the editor may save under another name).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Func<string, IList<string>, string> EditDialog
		{
			get { return _editDialog; }
			set
			{
				_editDialog = value;
				btnEdit.Enabled = value != null;
			}
		}

		[Bindable(true)]
		public string ObjName
		{
			get { return _objName; }
			set
			{
				value = value ?? "";

				if (value != _objName)
				{
					_objName = value;
					SelectName();
					OnObjNameChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual void OnObjNameChanged(EventArgs e)
		{
			ObjNameChanged?.Invoke(this, e);
			ValueChanged?.Invoke(this, e);
		}

		private void SelectName()
		{
			if (_fileList != null)
				cmbName.SelectedIndex = _fileList.IndexOf(_objName);
		}

		private void cmbName_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cmbName.SelectedItem is string name)
				ObjName = name;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			string name = _editDialog(_objName, _fileList);

			// The list may have changed while editing; the name is chosen again in it.
			if (name != null && name != _objName)
				ObjName = name;
			else
				SelectName();
		}
	}
}
