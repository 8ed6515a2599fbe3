/*
 * Hosts one AspectsFilter control in a tool window, loads its aspect settings from Config.My, and
 * re-raises its FilterChanged with this form as sender; Misc restores window settings on load and
 * saves them on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
	public class FrmAspFilterEdit : Form
	{
		private System.ComponentModel.IContainer components;
		private AspectsFilter aspFilter;

		public event EventHandler FilterChanged;

		public FrmAspFilterEdit()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so these Config values replace the bool[2] arrays
			// set there.
			aspFilter.UseAspects = Config.My.UseAspects;
			aspFilter.UseAspExact = Config.My.UseAspExact;
			aspFilter.UseAspMajor = Config.My.UseAspMajor;
		}

		private void aspFilter_FilterChanged(object sender, EventArgs e)
		{
			OnFilterChanged();
		}

		private void FrmAspFilterEdit_Load(object sender, EventArgs e)
		{
			Misc.RestoreFormSettings(this, false, false);
		}

		private void FrmAspFilterEdit_FormClosed(object sender, FormClosedEventArgs e)
		{
			Misc.SaveFormSettings(this);
		}

		private void OnFilterChanged()
		{
			// The local copy keeps a handler removed after the null check from causing a null
			// call.
			EventHandler ev = FilterChanged;
			if (ev != null)
				ev(this, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			aspFilter = new AspectsFilter();
			SuspendLayout();
			// 
			// aspFilter
			// 
			aspFilter.ExactFilterVisible = true;
			aspFilter.Location = new Point(1, 3);
			aspFilter.Name = "aspFilter";
			aspFilter.Size = new Size(252, 188);
			aspFilter.TabIndex = 0;
			aspFilter.UseAspExact = new bool[2];
			aspFilter.UseAspMajor = new bool[2];
			aspFilter.FilterChanged += new EventHandler(aspFilter_FilterChanged);
			// 
			// FrmAspFilterEdit
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ClientSize = new Size(258, 195);
			Controls.Add(aspFilter);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Name = "FrmAspFilterEdit";
			FormClosed += new FormClosedEventHandler(FrmAspFilterEdit_FormClosed);
			Load += new EventHandler(FrmAspFilterEdit_Load);
			ResumeLayout(false);
		}
	}
}
