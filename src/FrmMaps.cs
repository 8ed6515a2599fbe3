/*
 * Shows Google Maps in an embedded WebBrowser, centred on a latitude and longitude held as doubles
 * and bound to two degree text boxes. The Load handler restores saved form settings and navigates
 * once to a URL built from the coordinates, so Lat and Lon must be set before the form is shown.
 * Each completed page shows its address in lblUrl, and the form settings are saved on closing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Garvevia
{
  public class FrmMaps : Form
  {
    double _lat, _lon;

    #region Private fields
    private IContainer components;

    private StatusStrip statusStripHTML;

    private Panel panel1;
    public WebBrowser webBrowser;
    private SaveFileDialog saveFileDialog1;
    private FlowLayoutPanel flowLayoutPanel1;
    private Label lblLat;
    private DegreeTextBox dtbLat;
    private Label lblLon;
    private DegreeTextBox dtbLon;
    private Label lblUrl;
    #endregion

    public Degree Lat
    {
      get { return new Degree(_lat, true); }
      set { _lat = (double)value; }
    }

    public Degree Lon
    {
      get { return new Degree(_lon, true); }
      set { _lon = (double)value; }
    }

    private string FormattedCoor
    {
      // Invariant culture keeps a dot as the decimal separator; for example, 48.8566 and 2.3522
      // give "@48.8566000,2.3522000".
      get { return String.Format(System.Globalization.CultureInfo.InvariantCulture, "@{0:F7},{1:F7}", _lat, _lon); }
    }

    public FrmMaps()
    {
      InitializeComponent();
      // Edits made in these boxes after Load update the fields but do not trigger a new
      // navigation.
      dtbLat.DataBindings.Add("Value", this, "Lat");
      dtbLon.DataBindings.Add("Value", this, "Lon");
    }

    private void FrmMaps_Load(object sender, EventArgs e)
    {
      Misc.RestoreFormSettings(this, true, true);

      webBrowser.Navigate(new Uri(string.Format(
        "https://www.google.com/maps/{0}",
        FormattedCoor)));
    }

    private void FrmMaps_FormClosing(object sender, FormClosingEventArgs e)
    {
      Misc.SaveFormSettings(this);
    }

    private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      lblUrl.Text = webBrowser.Url.ToString();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaps));
      this.statusStripHTML = new StatusStrip();
      this.panel1 = new Panel();
      this.webBrowser = new WebBrowser();
      this.flowLayoutPanel1 = new FlowLayoutPanel();
      this.lblLat = new Label();
      this.dtbLat = new DegreeTextBox();
      this.lblLon = new Label();
      this.dtbLon = new DegreeTextBox();
      this.saveFileDialog1 = new SaveFileDialog();
      this.lblUrl = new Label();
      this.panel1.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStripHTML
      // 
      resources.ApplyResources(this.statusStripHTML, "statusStripHTML");
      this.statusStripHTML.Name = "statusStripHTML";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.webBrowser);
      this.panel1.Controls.Add(this.flowLayoutPanel1);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // webBrowser
      // 
      resources.ApplyResources(this.webBrowser, "webBrowser");
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.lblLat);
      this.flowLayoutPanel1.Controls.Add(this.dtbLat);
      this.flowLayoutPanel1.Controls.Add(this.lblLon);
      this.flowLayoutPanel1.Controls.Add(this.dtbLon);
      this.flowLayoutPanel1.Controls.Add(this.lblUrl);
      resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // lblLat
      // 
      resources.ApplyResources(this.lblLat, "lblLat");
      this.lblLat.Name = "lblLat";
      // 
      // dtbLat
      // 
      this.dtbLat.EditMode = DegreeEditMode.Latitude;
      this.dtbLat.Flags = 393216;
      resources.ApplyResources(this.dtbLat, "dtbLat");
      this.dtbLat.Name = "dtbLat";
      this.dtbLat.ShowSeconds = true;
      // 
      // lblLon
      // 
      resources.ApplyResources(this.lblLon, "lblLon");
      this.lblLon.Name = "lblLon";
      // 
      // dtbLon
      // 
      this.dtbLon.EditMode = DegreeEditMode.Longitude;
      this.dtbLon.Flags = 393216;
      resources.ApplyResources(this.dtbLon, "dtbLon");
      this.dtbLon.Name = "dtbLon";
      this.dtbLon.ShowSeconds = true;
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.DefaultExt = "html";
      resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
      this.saveFileDialog1.RestoreDirectory = true;
      // 
      // lblUrl
      // 
      resources.ApplyResources(this.lblUrl, "lblUrl");
      this.lblUrl.Name = "lblUrl";
      // 
      // FrmMaps
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusStripHTML);
      this.Name = "FrmMaps";
      this.ShowIcon = false;
      this.FormClosing += new FormClosingEventHandler(this.FrmMaps_FormClosing);
      this.Load += new EventHandler(this.FrmMaps_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
