namespace Garvevia.ui
{
	partial class ComboBoxEdit
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.cmbName = new System.Windows.Forms.ComboBox();
			this.btnEdit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbName
			// 
			this.cmbName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbName.FormattingEnabled = true;
			this.cmbName.Location = new System.Drawing.Point(0, 0);
			this.cmbName.Name = "cmbName";
			this.cmbName.Size = new System.Drawing.Size(126, 21);
			this.cmbName.TabIndex = 0;
			this.cmbName.SelectionChangeCommitted += new System.EventHandler(this.cmbName_SelectionChangeCommitted);
			// 
			// btnEdit
			// 
			this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(126, 0);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(24, 21);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "...";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// ComboBoxEdit
			// 
			this.Controls.Add(this.cmbName);
			this.Controls.Add(this.btnEdit);
			this.Name = "ComboBoxEdit";
			this.Size = new System.Drawing.Size(150, 21);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox cmbName;
		private System.Windows.Forms.Button btnEdit;
	}
}
