using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Garvevia.ui
{
	public partial class AspectsFilter : UserControl
	{

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AspectsFilter));
			grpAspects = new GroupBox();
			btnUncheckAll = new Button();
			btnCheckAll = new Button();
			clbExact = new CheckedListBox();
			clbAspectType = new CheckedListBox();
			clbMajMin = new CheckedListBox();
			grpAspects.SuspendLayout();
			SuspendLayout();
			// 
			// grpAspects
			// 
			grpAspects.Controls.Add(btnUncheckAll);
			grpAspects.Controls.Add(btnCheckAll);
			grpAspects.Controls.Add(clbExact);
			grpAspects.Controls.Add(clbAspectType);
			grpAspects.Controls.Add(clbMajMin);
			resources.ApplyResources(grpAspects, "grpAspects");
			grpAspects.Name = "grpAspects";
			grpAspects.TabStop = false;
			// 
			// btnUncheckAll
			// 
			resources.ApplyResources(btnUncheckAll, "btnUncheckAll");
			btnUncheckAll.Name = "btnUncheckAll";
			btnUncheckAll.UseVisualStyleBackColor = true;
			btnUncheckAll.Click += this.btnUncheckAll_Click;
			// 
			// btnCheckAll
			// 
			resources.ApplyResources(btnCheckAll, "btnCheckAll");
			btnCheckAll.Name = "btnCheckAll";
			btnCheckAll.UseVisualStyleBackColor = true;
			btnCheckAll.Click += this.btnCheckAll_Click;
			// 
			// clbExact
			// 
			resources.ApplyResources(clbExact, "clbExact");
			clbExact.BorderStyle = BorderStyle.None;
			clbExact.CausesValidation = false;
			clbExact.CheckOnClick = true;
			clbExact.FormattingEnabled = true;
			clbExact.Items.AddRange(new object[] { resources.GetString("clbExact.Items"), resources.GetString("clbExact.Items1") });
			clbExact.Name = "clbExact";
			clbExact.UseCompatibleTextRendering = true;
			clbExact.ItemCheck += this.clbExact_ItemCheck;
			clbExact.Leave += this.clbAspectType_Leave;
			// 
			// clbAspectType
			// 
			resources.ApplyResources(clbAspectType, "clbAspectType");
			clbAspectType.BackColor = SystemColors.Window;
			clbAspectType.BorderStyle = BorderStyle.None;
			clbAspectType.CausesValidation = false;
			clbAspectType.CheckOnClick = true;
			clbAspectType.FormattingEnabled = true;
			clbAspectType.Items.AddRange(new object[] { resources.GetString("clbAspectType.Items"), resources.GetString("clbAspectType.Items1"), resources.GetString("clbAspectType.Items2"), resources.GetString("clbAspectType.Items3"), resources.GetString("clbAspectType.Items4"), resources.GetString("clbAspectType.Items5"), resources.GetString("clbAspectType.Items6"), resources.GetString("clbAspectType.Items7"), resources.GetString("clbAspectType.Items8"), resources.GetString("clbAspectType.Items9"), resources.GetString("clbAspectType.Items10") });
			clbAspectType.Name = "clbAspectType";
			clbAspectType.UseCompatibleTextRendering = true;
			clbAspectType.ItemCheck += this.clbAspectType_ItemCheck;
			clbAspectType.Leave += this.clbAspectType_Leave;
			// 
			// clbMajMin
			// 
			resources.ApplyResources(clbMajMin, "clbMajMin");
			clbMajMin.BorderStyle = BorderStyle.None;
			clbMajMin.CausesValidation = false;
			clbMajMin.CheckOnClick = true;
			clbMajMin.FormattingEnabled = true;
			clbMajMin.Items.AddRange(new object[] { resources.GetString("clbMajMin.Items"), resources.GetString("clbMajMin.Items1") });
			clbMajMin.Name = "clbMajMin";
			clbMajMin.UseCompatibleTextRendering = true;
			clbMajMin.ItemCheck += this.clbMajMin_ItemCheck;
			clbMajMin.Leave += this.clbAspectType_Leave;
			// 
			// AspectsFilter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(grpAspects);
			this.Name = "AspectsFilter";
			this.BackColorChanged += this.AspectsFilter_BackColorChanged;
			grpAspects.ResumeLayout(false);
			ResumeLayout(false);

		}

		private IContainer components;
		private GroupBox grpAspects;
		private Button btnUncheckAll;
		private Button btnCheckAll;
		private CheckedListBox clbExact;
		private CheckedListBox clbAspectType;
		private CheckedListBox clbMajMin;

		#region private members

		private bool _massUpdate;
		private readonly System.Collections.Generic.IList<EnumItem<AspType>> _atList = EnumList<AspType>.GetEnumItemList();
		private EDictionary<AspType, bool> _useAspects = new EDictionary<AspType, bool>(true);
		private bool[] _useAspMajor = new bool[2];
		private bool[] _useAspExact = new bool[2];
		private bool _exactFilterVisible = true;

		#endregion

		#region public properties

		/// <summary>
		/// Is aspect enabled in the filter
		/// </summary>
		public EDictionary<AspType, bool> UseAspects
		{
			get { return _useAspects; }
			set
			{
				_useAspects = value;
				for (int cc = 0; cc < clbAspectType.Items.Count; cc++)
					clbAspectType.SetItemChecked(cc, _useAspects[_atList[cc].EnumValue]);
			}
		}

		/// <summary>
		/// Are major / minor aspects enabled in the filter
		/// </summary>
		public bool[] UseAspMajor
		{
			get { return _useAspMajor; }
			set
			{
				_useAspMajor = value;
				for (int cc = 0; cc < 2; cc++)
					clbMajMin.SetItemChecked(cc, _useAspMajor[cc]);
			}
		}

		/// <summary>
		/// Are exact / inexact aspects enabled in the filter
		/// </summary>
		public bool[] UseAspExact
		{
			get { return _useAspExact; }
			set
			{
				_useAspExact = value;
				for (int cc = 0; cc < 2; cc++)
					clbExact.SetItemChecked(cc, _useAspExact[cc]);
			}

		}

		/// <summary>
		/// Control if the "exact aspect" filter options should be visible.
		/// </summary>
		public bool ExactFilterVisible
		{
			get { return _exactFilterVisible; }
			set
			{
				_exactFilterVisible = value;
				clbExact.Visible = _exactFilterVisible;
			}
		}

		#endregion

		#region public members

		public event EventHandler FilterChanged;

		private void OnFilterChanged()
		{
			if (FilterChanged != null)
				FilterChanged(this, new EventArgs());
		}

		#endregion

		#region constructor

		public AspectsFilter()
		{
			_massUpdate = true;
			InitializeComponent();
			clbAspectType.Items.Clear();
			foreach (EnumItem<AspType> item in _atList)
				clbAspectType.Items.Add(item.Description, _useAspects[item.EnumValue]);
			_massUpdate = false;
			this.AspectsFilter_BackColorChanged(this, null);
		}

		#endregion

		#region private methods

		private void UseAspSetValue(bool newValue)
		{
			_massUpdate = true;
			for (int cc = 0; cc < clbAspectType.Items.Count; cc++)
				clbAspectType.SetItemChecked(cc, newValue);
			for (int cc = 0; cc < 2; cc++)
				clbMajMin.SetItemChecked(cc, newValue);
			for (int cc = 0; cc < 2; cc++)
				clbExact.SetItemChecked(cc, newValue);
			_massUpdate = false;
			this.OnFilterChanged();
		}

		#endregion

		#region event handlers

		private void btnCheckAll_Click(object sender, EventArgs e)
		{
			this.UseAspSetValue(true);
		}

		private void btnUncheckAll_Click(object sender, EventArgs e)
		{
			this.UseAspSetValue(false);
		}

		private void AspectsFilter_BackColorChanged(object sender, EventArgs e)
		{
			Color newColor;
			newColor = (this.BackColor != Color.Transparent ? this.BackColor : SystemColors.Window);
			clbAspectType.BackColor = newColor;
			clbMajMin.BackColor = newColor;
			clbExact.BackColor = newColor;
		}

		private void clbAspectType_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			_useAspects[_atList[e.Index].EnumValue] = (e.NewValue == CheckState.Checked);
			if (!_massUpdate)
				this.OnFilterChanged();
		}

		private void clbMajMin_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			_useAspMajor[e.Index] = (e.NewValue == CheckState.Checked);
			if (!_massUpdate)
				this.OnFilterChanged();
		}

		private void clbExact_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			_useAspExact[e.Index] = (e.NewValue == CheckState.Checked);
			if (!_massUpdate)
				this.OnFilterChanged();
		}

		private void clbAspectType_Leave(object sender, EventArgs e)
		{
			if (sender is CheckedListBox)
				((CheckedListBox)sender).SelectedIndex = -1;
		}

		#endregion
	}
}
