namespace Garvevia
{
    partial class LocationEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.GroupBox grbPlace;
        private System.Windows.Forms.Button btnDefaultPlace;
        private System.Windows.Forms.CheckBox chkSavePlace;
        private System.Windows.Forms.Button btnSearchPlace;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.Label lblGMT;
        private System.Windows.Forms.Label lblTimeOffset;
        private System.Windows.Forms.Label lblLongitude;
        private AMS.TextBox.DateTimeTextBox dttGMT;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.ComboBox cmbCity;
        private DegreeTextBox dtbLongitude;
        private System.Windows.Forms.Label lblPlaceName;
        private AMS.TextBox.TimeSpanTextBox tmsTimeOffset;
        private DegreeTextBox dtbLatitude;
        private System.Windows.Forms.BindingSource placeBindingSource;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTzFormat;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationEdit));
            Garvevia.Places places = new Garvevia.Places();
            this.grbPlace = new System.Windows.Forms.GroupBox();
            this.lblTzFormat = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnDefaultPlace = new System.Windows.Forms.Button();
            this.chkSavePlace = new System.Windows.Forms.CheckBox();
            this.btnSearchPlace = new System.Windows.Forms.Button();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.lblGMT = new System.Windows.Forms.Label();
            this.lblTimeOffset = new System.Windows.Forms.Label();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.dttGMT = new AMS.TextBox.DateTimeTextBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.dtbLongitude = new DegreeTextBox();
            this.lblPlaceName = new System.Windows.Forms.Label();
            this.tmsTimeOffset = new AMS.TextBox.TimeSpanTextBox();
            this.dtbLatitude = new DegreeTextBox();
            this.placeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grbPlace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(places)).BeginInit();
            this.SuspendLayout();
            // 
            // places
            // 
            places.DataSetName = "Places";
            places.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grbPlace
            // 
            resources.ApplyResources(this.grbPlace, "grbPlace");
            this.grbPlace.Controls.Add(this.lblTzFormat);
            this.grbPlace.Controls.Add(this.lblStatus);
            this.grbPlace.Controls.Add(this.btnDefaultPlace);
            this.grbPlace.Controls.Add(this.chkSavePlace);
            this.grbPlace.Controls.Add(this.btnSearchPlace);
            this.grbPlace.Controls.Add(this.lblTimeZone);
            this.grbPlace.Controls.Add(this.lblGMT);
            this.grbPlace.Controls.Add(this.lblTimeOffset);
            this.grbPlace.Controls.Add(this.lblLongitude);
            this.grbPlace.Controls.Add(this.dttGMT);
            this.grbPlace.Controls.Add(this.lblLatitude);
            this.grbPlace.Controls.Add(this.cmbCity);
            this.grbPlace.Controls.Add(this.dtbLongitude);
            this.grbPlace.Controls.Add(this.lblPlaceName);
            this.grbPlace.Controls.Add(this.tmsTimeOffset);
            this.grbPlace.Controls.Add(this.dtbLatitude);
            this.grbPlace.Name = "grbPlace";
            this.grbPlace.TabStop = false;
            this.toolTip1.SetToolTip(this.grbPlace, resources.GetString("grbPlace.ToolTip"));
            // 
            // lblTzFormat
            // 
            resources.ApplyResources(this.lblTzFormat, "lblTzFormat");
            this.lblTzFormat.Name = "lblTzFormat";
            this.toolTip1.SetToolTip(this.lblTzFormat, resources.GetString("lblTzFormat.ToolTip"));
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Name = "lblStatus";
            this.toolTip1.SetToolTip(this.lblStatus, resources.GetString("lblStatus.ToolTip"));
            // 
            // btnDefaultPlace
            // 
            resources.ApplyResources(this.btnDefaultPlace, "btnDefaultPlace");
            this.btnDefaultPlace.Image = global::Garvevia.Properties.Resources.saveHS;
            this.btnDefaultPlace.Name = "btnDefaultPlace";
            this.toolTip1.SetToolTip(this.btnDefaultPlace, resources.GetString("btnDefaultPlace.ToolTip"));
            this.btnDefaultPlace.UseVisualStyleBackColor = true;
            this.btnDefaultPlace.Click += new System.EventHandler(this.btnDefaultPlace_Click);
            // 
            // chkSavePlace
            // 
            resources.ApplyResources(this.chkSavePlace, "chkSavePlace");
            this.chkSavePlace.Image = global::Garvevia.Properties.Resources.pushpin_16xMD;
            this.chkSavePlace.Name = "chkSavePlace";
            this.toolTip1.SetToolTip(this.chkSavePlace, resources.GetString("chkSavePlace.ToolTip"));
            this.chkSavePlace.UseVisualStyleBackColor = true;
            this.chkSavePlace.CheckedChanged += new System.EventHandler(this.chkSavePlace_CheckedChanged);
            // 
            // btnSearchPlace
            // 
            resources.ApplyResources(this.btnSearchPlace, "btnSearchPlace");
            this.btnSearchPlace.Name = "btnSearchPlace";
            this.toolTip1.SetToolTip(this.btnSearchPlace, resources.GetString("btnSearchPlace.ToolTip"));
            this.btnSearchPlace.UseVisualStyleBackColor = true;
            this.btnSearchPlace.Click += new System.EventHandler(this.btnSearchPlace_Click);
            // 
            // lblTimeZone
            // 
            resources.ApplyResources(this.lblTimeZone, "lblTimeZone");
            this.lblTimeZone.Name = "lblTimeZone";
            this.toolTip1.SetToolTip(this.lblTimeZone, resources.GetString("lblTimeZone.ToolTip"));
            // 
            // lblGMT
            // 
            resources.ApplyResources(this.lblGMT, "lblGMT");
            this.lblGMT.Name = "lblGMT";
            this.toolTip1.SetToolTip(this.lblGMT, resources.GetString("lblGMT.ToolTip"));
            // 
            // lblTimeOffset
            // 
            resources.ApplyResources(this.lblTimeOffset, "lblTimeOffset");
            this.lblTimeOffset.Name = "lblTimeOffset";
            this.toolTip1.SetToolTip(this.lblTimeOffset, resources.GetString("lblTimeOffset.ToolTip"));
            // 
            // lblLongitude
            // 
            resources.ApplyResources(this.lblLongitude, "lblLongitude");
            this.lblLongitude.Name = "lblLongitude";
            this.toolTip1.SetToolTip(this.lblLongitude, resources.GetString("lblLongitude.ToolTip"));
            // 
            // dttGMT
            // 
            resources.ApplyResources(this.dttGMT, "dttGMT");
            this.dttGMT.BackColor = System.Drawing.SystemColors.Window;
            this.dttGMT.Flags = ((AMS.TextBox.DateTimeTextBoxFlags)(458752));
            this.dttGMT.Name = "dttGMT";
            this.dttGMT.RangeMax = new System.DateTime(9998, 12, 31, 23, 59, 59, 0);
            this.dttGMT.RangeMin = new System.DateTime(((long)(0)));
            this.dttGMT.ShowSeconds = true;
            this.toolTip1.SetToolTip(this.dttGMT, resources.GetString("dttGMT.ToolTip"));
            // 
            // lblLatitude
            // 
            resources.ApplyResources(this.lblLatitude, "lblLatitude");
            this.lblLatitude.Name = "lblLatitude";
            this.toolTip1.SetToolTip(this.lblLatitude, resources.GetString("lblLatitude.ToolTip"));
            // 
            // cmbCity
            // 
            resources.ApplyResources(this.cmbCity, "cmbCity");
            this.cmbCity.DisplayMember = "Place_ID";
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.ValueMember = "Place_ID";
            this.cmbCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCity_KeyDown);
            this.cmbCity.Validated += new System.EventHandler(this.cmbCity_Validated);
            this.toolTip1.SetToolTip(this.cmbCity, resources.GetString("cmbCity.ToolTip"));
            // 
            // dtbLongitude
            // 
            resources.ApplyResources(this.dtbLongitude, "dtbLongitude");
            this.dtbLongitude.EditMode = DegreeEditMode.Longitude;
            this.dtbLongitude.Flags = 131072;
            this.dtbLongitude.Name = "dtbLongitude";
            this.dtbLongitude.ShowSeconds = false;
            this.toolTip1.SetToolTip(this.dtbLongitude, resources.GetString("dtbLongitude.ToolTip"));
            this.dtbLongitude.Validated += new System.EventHandler(this.dtbLongitude_Validated);
            // 
            // lblPlaceName
            // 
            resources.ApplyResources(this.lblPlaceName, "lblPlaceName");
            this.lblPlaceName.Name = "lblPlaceName";
            this.toolTip1.SetToolTip(this.lblPlaceName, resources.GetString("lblPlaceName.ToolTip"));
            // 
            // tmsTimeOffset
            // 
            resources.ApplyResources(this.tmsTimeOffset, "tmsTimeOffset");
            this.tmsTimeOffset.AllowNegative = true;
            this.tmsTimeOffset.Flags = ((AMS.TextBox.TimeSpanTextBoxFlags)(0));
            this.tmsTimeOffset.Name = "tmsTimeOffset";
            this.tmsTimeOffset.RangeMax = System.TimeSpan.Parse("14:00:00");
            this.tmsTimeOffset.RangeMin = System.TimeSpan.Parse("-14:00:00");
            this.tmsTimeOffset.ShowSeconds = false;
            this.toolTip1.SetToolTip(this.tmsTimeOffset, resources.GetString("tmsTimeOffset.ToolTip"));
            this.tmsTimeOffset.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tmsTimeOffset_KeyUp);
            this.tmsTimeOffset.Validated += new System.EventHandler(this.tmsTimeOffset_Validated);
            // 
            // dtbLatitude
            // 
            resources.ApplyResources(this.dtbLatitude, "dtbLatitude");
            this.dtbLatitude.EditMode = DegreeEditMode.Latitude;
            this.dtbLatitude.Flags = 131072;
            this.dtbLatitude.Name = "dtbLatitude";
            this.dtbLatitude.ShowSeconds = false;
            this.toolTip1.SetToolTip(this.dtbLatitude, resources.GetString("dtbLatitude.ToolTip"));
            this.dtbLatitude.Validated += new System.EventHandler(this.dtbLatitude_Validated);
            // 
            // placeBindingSource
            // 
            this.placeBindingSource.DataMember = "Place";
            this.placeBindingSource.DataSource = places;
            this.placeBindingSource.Filter = "name=\'1\'";
            this.placeBindingSource.Sort = "fullname";
            this.placeBindingSource.CurrentItemChanged += new System.EventHandler(this.placeBindingSource_CurrentItemChanged);
            // 
            // LocationEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbPlace);
            this.Name = "LocationEdit";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grbPlace.ResumeLayout(false);
            this.grbPlace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(places)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
