/*
 * A WinForms user control that edits a place (name, latitude, longitude and time zone) and shows
 * the time offset and universal time of the date it is bound to. The control subscribes to its own
 * PropertyChanged event. The private Lat, Lon, PlaceName, TZoneID and Offset properties write a
 * child control and raise their own name. LocationEdit_PropertyChanged then copies edits back into
 * the shared Location and EDateTime objects, or cascades further: Place fills the fields, TZoneID
 * recomputes the offset, and DT refreshes Offset and GMT. A place search filters the Places data
 * set through a binding source and loads the chosen row into the place.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using AMS.TextBox;

namespace Garvevia.ui
{
    public class LocationEdit : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Data set searched by the place lookup; while it is null the search button does nothing.
        /// </summary>
        private Places _places;
        /// <summary>
        /// Place being edited; the property-changed handler writes name, latitude and longitude
        /// edits straight into this object.
        /// </summary>
        private Location _place;
        /// <summary>
        /// Copy of the place as last loaded from the data set; latitude and longitude edits compare
        /// against its DMS values.
        /// </summary>
        private Location _foundPlace;
        /// <summary>
        /// Date whose offset this control sets; offset edits are written into it directly.
        /// </summary>
        private EDateTime _dt;
        /// <summary>
        /// When set, its UT is shown in the GMT box instead of DT's.
        /// </summary>
        private EDateTime _chartdt;
        /// <summary>
        /// Shows or hides the GMT label and box together; while hidden, the GMT setter ignores
        /// writes.
        /// </summary>
        public bool DisplayGMT
        {
            get { return _gmtVisible; }
            set
            {
                _gmtVisible = value;
                lblGMT.Visible = _gmtVisible;
                dttGMT.Visible = _gmtVisible;
            }
        }

        /// <summary>
        /// The offset label's top is saved before TimeOffsetVisible is set false, because hiding
        /// moves that label onto the GMT row; swapping these lines would save the wrong position.
        /// The self-subscription connects every private property to the model.
        /// </summary>
        public LocationEdit()
        {
            InitializeComponent();
            lblTimeOffsetTopSaved = lblTimeOffset.Top;
            TimeOffsetVisible = false;
            PropertyChanged += LocationEdit_PropertyChanged;
        }

        public Places PlacesDB { get => _places; set => _places = value; }
        /// <summary>
        /// Only a value that differs under != raises "Place"; code that changes the current
        /// object's fields, as UpdatePlaceFromDB and tsmiCalcLMT do, raises "Place" itself.
        /// </summary>
        public Location Place {
            get { return _place; }
            set
            {
                if(_place!=value)
                {
                    _place = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A different date raises "DT", which copies its offset into the offset box and refreshes
        /// GMT.
        /// </summary>
        public EDateTime DT {
            get { return _dt; }
            set
            {
                if (_dt != value)
                {
                    _dt = value;
                    OnPropertyChanged();
                }
            }
        }
        public EDateTime ChartDT
        {
            get { return _chartdt; }
            set
            {
                if (_chartdt != value)
                {
                    _chartdt = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// When true, UpdateTZoffset restores the MJD read before the offset change, so the zone
        /// lookup leaves that MJD as it was.
        /// </summary>
        public bool KeepMJDmode { get; set; }
        public bool SavePlaceChecked { get => chkSavePlace.Checked; set => chkSavePlace.Checked = value; }
        public bool chkSavePlaceVisible { get => chkSavePlace.Visible; set => chkSavePlace.Visible = value; }
        public bool btnDefaultPlaceVisible { get => btnDefaultPlace.Visible; set => btnDefaultPlace.Visible = value; }

        /// <summary>
        /// Asks the place for its UTC offset at DT and stores it in DT, along with the format and
        /// zone ID the lookup returns; does nothing unless both DT and Place are set.
        /// </summary>
        public void UpdateTZoffset()
        {
            string tzID;
            if(DT!=null && Place!=null)
            {
                double MJD = DT.MJD;
                // Writes through _dt, not the DT setter, so no event fires here; the explicit "DT"
                // below refreshes the offset box and GMT.
                _dt.Offset = Place.GetUtcOffset(DT, out _tzFormat, out tzID);
                if (KeepMJDmode)
                    _dt.MJD = MJD;
                // The format and zone labels are refreshed only while the offset box is shown.
                if (TimeOffsetVisible)
                {
                    lblTzFormat.Text = _tzFormat;
                    TZoneText = tzID;
                }
                OnPropertyChanged("DT");
            }
        }
        #region Controls Glue
        /// <summary>
        /// Text maps to the group box caption rather than the user control's own text, and is
        /// exposed in the designer.
        /// </summary>
        [
    Browsable(true),
    EditorBrowsable(EditorBrowsableState.Always),
    Description("Text in Top of GroupBox."),
    Category("Appearance"),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
    Bindable(true)
]
        public override string Text
        {
            get { return grbPlace.Text; }
            set { grbPlace.Text = value; }
        }

        /// <summary>
        /// The setter compares as doubles and writes only when the value differs or the box is
        /// empty. A refresh from the place then raises "Lat", which returns early because the place
        /// already holds that value.
        /// </summary>
        private Degree Lat 
        {
            get
            {
                return (Degree)dtbLatitude.Value;
            }
            set
            {
                if (dtbLatitude.Value == null || (double)Lat != (double)value)
                {
                    dtbLatitude.Value = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same pattern as Lat, for the longitude box.
        /// </summary>
        private Degree Lon
        {
            get
            {
                return (Degree)dtbLongitude.Value;
            }
            set
            {
                if (dtbLongitude.Value == null || (double)Lon != (double)value)
                {
                    dtbLongitude.Value = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Filled by GetUtcOffset and shown in lblTzFormat.
        /// </summary>
        private string _tzFormat;
        private string _tZoneID;
        /// <summary>
        /// Only a changed ID updates the label and raises "TZoneID", which reruns UpdateTZoffset;
        /// callers clear _tZoneID first to force that rerun for an unchanged zone.
        /// </summary>
        private string TZoneID { get => _tZoneID; set
            {
                if(value!=TZoneID)
                {
                    _tZoneID = value;
                    TZoneText = _tZoneID;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// When the text is wider than the label, it is broken after the last '/':
        /// "America/Argentina/Buenos_Aires" shows "Buenos_Aires" on a second line. Text with no '/'
        /// gets the break at the start, since LastIndexOf returns -1.
        /// </summary>
        private string TZoneText {
            get { return lblTimeZone.Text; }
            set
            {
                if (value != TZoneText)
                {
                    lblTimeZone.Text = value;
                    if (lblTimeZone.PreferredWidth > lblTimeZone.ClientSize.Width)
                    {
                        int i = lblTimeZone.Text.LastIndexOf('/');
                        lblTimeZone.Text = lblTimeZone.Text.Insert(i+1, Environment.NewLine);
                    }
                }
            }

        }

        /// <summary>
        /// Combo text; the raised "PlaceName" renames the place and clears its ID.
        /// </summary>
        private string PlaceName { get => cmbCity.Text; set
            {
                if(value!=PlaceName)
                {
                    cmbCity.Text = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Bounded by the box to -14:00..+14:00; writes only when different or empty, then raises
        /// "Offset", which pushes the value into DT.
        /// </summary>
        private TimeSpan Offset { get => (TimeSpan)tmsTimeOffset.Value;
            set
            {
                if(tmsTimeOffset.Value==null || Offset!=value)
                {
                    tmsTimeOffset.Value = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Writes are dropped while DisplayGMT is false, and skipped when equal to the shown value.
        /// </summary>
        private DateTime GMT
        {
            get
            {
                return (DateTime)dttGMT.Value;
            }
            set
            {
                if(DisplayGMT)
                {
                    if (dttGMT.Value == null || GMT != value)
                        dttGMT.Value = value;
                }
            }
        }

        /// <summary>
        /// Designer top of lblTimeOffset, captured in the constructor so showing the offset box can
        /// restore it.
        /// </summary>
        private int lblTimeOffsetTopSaved;
        private bool _timeOffsetVisible;
        /// <summary>
        /// When hidden, the offset label moves up to the GMT row and widens from 60 to 120 pixels;
        /// showing it restores the saved top and width 60.
        /// </summary>
        private bool TimeOffsetVisible
        {
            get
            { return _timeOffsetVisible; }
            set
            {
                _timeOffsetVisible = value;
                tmsTimeOffset.Visible = value;
                if(value)
                {
                    lblTimeOffset.Top = lblTimeOffsetTopSaved;
                    lblTimeOffset.Width = 60;
                }
                else
                {
                    lblTimeOffset.Top = lblGMT.Top;
                    lblTimeOffset.Width = 120;
                }
                lblTzFormat.Visible = value;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// The switch in LocationEdit_PropertyChanged matches these names as strings, so renaming
        /// Lat, Lon, PlaceName, TZoneID, Offset, Place, DT or ChartDT needs its case renamed too.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set accessor of each property.
        // The CallerMemberName attribute that is applied to the optional propertyName
        // parameter causes the property name of the caller to be substituted as an argument.
        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region TimeZoneChanged event
        /// <summary>
        /// Raised only from the "Offset" case, after DT and GMT are updated.
        /// </summary>
        public event EventHandler TimeZoneChanged;
        private void OnTimeZoneChanged ()
        {
            TimeZoneChanged?.Invoke(this, new EventArgs());
        }
        #endregion

        #region SavePlaceCheckedChanged event
        public event EventHandler SavePlaceCheckedChanged;
        /// <summary>
        /// Forwards the checkbox's own sender and arguments.
        /// </summary>
        private void OnSavePlaceCheckedChanged(object sender, EventArgs e)
        {
            SavePlaceCheckedChanged?.Invoke(sender,e);
        }
        #endregion
        /// <summary>
        /// Selecting a place runs this chain: "Place" sets Lat, Lon, PlaceName and TZoneID. A
        /// changed TZoneID runs UpdateTZoffset, which raises "DT". "DT" sets Offset, and if that
        /// value changed, "Offset" refreshes GMT and raises TimeZoneChanged.
        /// </summary>
        private void LocationEdit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "DT":
                    if(DT!=null)
                    {
                        // GMT prefers ChartDT's UT and falls back to DT's; with no DT the offset
                        // controls are hidden.
                        Offset = DT.Offset;
                        GMT = (ChartDT?.UT ?? _dt.UT);
                    }
                    TimeOffsetVisible = DT != null;
                    return;
                case "ChartDT":
                    // The offset box stays shown while either date exists.
                    if (ChartDT != null || _dt != null)
                        GMT = (ChartDT?.UT ?? _dt.UT);
                    TimeOffsetVisible = ChartDT != null || _dt != null;
                    break;
                case "Place":
                    if (_place == null)
                        return;
                    Lat = new Degree(_place.Lat, true);
                    Lon = new Degree(_place.Lon, true);
                    PlaceName = _place.Name;
                    TZoneID = _place.TZoneID;
                    break;
                case "TZoneID":
                    UpdateTZoffset();
                    break;
                case "Lon":
                    // A place loaded from the data set has its ID cleared once its DMS longitude
                    // differs from the loaded copy.
                    if (_place == null || _place.Lon == (double)Lon)
                        return;
                    _place.Lon = (double)Lon;
                    if (_place.ID != null && _foundPlace != null && _foundPlace.LonDms != _place.LonDms)
                        _place.ID = null;
                    break;
                case "Lat":
                    if (_place == null || _place.Lat == (double)Lat)
                        return;
                    _place.Lat = (double)Lat;
                    if (_place.ID != null && _foundPlace != null && _foundPlace.LatDms != _place.LatDms)
                        _place.ID = null;
                    break;
                case "PlaceName":
                    // Any rename clears the ID, even for a place loaded from the data set.
                    if(_place==null || _place.Name==PlaceName)
                        return;
                    _place.ID = null;
                    _place.Name = PlaceName;
                    break;
                case "Offset":
                    // Validated raises "Offset" on every exit from the box, so TimeZoneChanged
                    // also fires when the offset equals DT's already.
                    if (_dt == null)
                        return;
                    if (_dt.Offset != Offset)
                        _dt.Offset = Offset;
                    GMT = (ChartDT?.UT ?? _dt.UT);
                    OnTimeZoneChanged();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// While false, row changes in the binding source load nothing; it is set once a search
        /// starts.
        /// </summary>
        private bool searchActive;
        /// <summary>
        /// View over the Place table, created on the first search with filter "name='1'" and sorted
        /// by fullname.
        /// </summary>
        private DataView _searchView;
        private void btnSearchPlace_Click(object sender, EventArgs e)
        {
            string searchStr = cmbCity.Text.Trim();
            // Text made only of wildcards, such as "*" or "%%", is ignored.
            if (string.IsNullOrEmpty(searchStr?.Replace("*", "").Replace("%", "")))
                return;
            if (_places == null)
                return;
            if (!_places.Loaded)
            {
                lblStatus.Visible = true;
                lblStatus.Refresh();
                _places.LoadAsync();
            }
            // Waits for a load in progress even when Loaded was already true, then gives up if
            // loading failed.
            _places.WaitForLoading();
            if (_places == null || !_places.Loaded)
            {
                lblStatus.Visible = false;
                return;
            }

            if (_searchView == null)
            {
                // Kept false while rebinding, so the rebind itself loads no place.
                searchActive = false;
                _searchView = new DataView(_places.Tables["Place"], "name='1'", "fullname", DataViewRowState.CurrentRows);
                placeBindingSource.DataSource = _searchView;
            }
            lblStatus.Visible = false;
            lblStatus.Refresh();

            // Filters are tried in order, each only when the previous found nothing: the first CSV
            // field as a name prefix, the text before the first space, fullname containing the
            // whole text, then the current place's ID.
            string filter = Str.GetCSVField(searchStr, 0);
            searchActive = true;
            ApplyNameFilter(filter);

            if (placeBindingSource.Count == 0 && searchStr.Contains(" "))
            {
                filter = searchStr.Substring(0, searchStr.IndexOf(' '));
                ApplyNameFilter(filter);
            }

            if (placeBindingSource.Count == 0)
            {
                // Leading or trailing wildcards are kept as typed: "*grad" gives fullname LIKE
                // '*grad', while "Perm" gives fullname LIKE '*Perm*'.
                if (searchStr.StartsWith("*") || searchStr.EndsWith("*") || searchStr.StartsWith("%") || searchStr.EndsWith("%"))
                    placeBindingSource.Filter = string.Format("fullname LIKE '{0}'", FilterText(searchStr));
                else
                    placeBindingSource.Filter = string.Format("fullname LIKE '*{0}*'", FilterText(searchStr.Replace("*", "").Replace("%", "")));
            }

            if (placeBindingSource.Count == 0)
                placeBindingSource.Filter = string.Format("place_id='{0}'", Place.ID);

            cmbCity.DataSource = placeBindingSource;
            cmbCity.DisplayMember = "FullName";
            // Several matches open the drop-down; moving through it loads rows via
            // CurrentItemChanged. A single match is loaded at once.
            if (placeBindingSource.Count > 1)
            {
                cmbCity.DroppedDown = true;
                Cursor.Current = Cursors.Default;
                if (!cmbCity.Focused)
                    cmbCity.Focus();
                return;
            }
            if (placeBindingSource.Count > 0)
                UpdatePlaceFromDB();
        }

        /// <summary>
        /// Example: "Ber" gives localname LIKE 'Ber*' or name LIKE 'Ber*' or AltNames LIKE '*Ber*';
        /// "*burg" matches all three columns by the pattern '*burg'.
        /// </summary>
        private void ApplyNameFilter(string filter)
        {
            if (filter.StartsWith("*") || filter.EndsWith("*") || filter.StartsWith("%") || filter.EndsWith("%"))
                placeBindingSource.Filter = string.Format("localname LIKE '{0}' or name LIKE '{0}' or AltNames LIKE '{0}'", FilterText(filter));
            else
                placeBindingSource.Filter = string.Format("localname LIKE '{0}*' or name LIKE '{0}*' or AltNames LIKE '*{0}*'", FilterText(filter.Replace("*", "").Replace("%", "")));
        }

        /// <summary>
        /// Doubles single quotes for DataView expressions: "O'Hare" becomes "O''Hare"; null stays
        /// null.
        /// </summary>
        private static string FilterText(string value)
        {
            return value?.Replace("'", "''");
        }

        private void UpdatePlaceFromDB()
        {
            // Uses the binding source's current row, so callers check Count first.
            Places.PlaceRow selectedPlace = (Places.PlaceRow)((DataRowView)placeBindingSource.Current).Row;

            // An editor given no place fills in a new one.
            if (_place == null)
                _place = new Location();
            _place.Name = selectedPlace.FullName;
            // Coordinates are parsed in invariant culture into the DMS properties, not into
            // Lat/Lon.
            _place.LatDms = Misc.ParseDoubleInvariant(selectedPlace.Lat);
            _place.LonDms = Misc.ParseDoubleInvariant(selectedPlace.Lon);
            _place.TZoneID = selectedPlace.TimeZoneID;
            _place.Reg = selectedPlace.CountryCode + "." + selectedPlace.RegCode;
            _place.ID = selectedPlace.Place_ID;
            // Snapshot used by the Lat and Lon cases to decide whether the ID still applies.
            _foundPlace = new Location(_place);
            // Clearing the cached zone ID makes the TZoneID setter see a change and recompute the
            // offset, even when the new place has the same zone.
            _tZoneID = "";
            OnPropertyChanged("Place");
        }

        /// <summary>
        /// Loads the place only while a search is active, rows exist and the control is visible.
        /// </summary>
        private void placeBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            if (searchActive)
            {
                if (placeBindingSource.Count > 0 && Visible)
                    UpdatePlaceFromDB();
            }
        }

        /// <summary>
        /// F7 or Ctrl+K runs the same search as the button.
        /// </summary>
        private void cmbCity_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F7 || (e.KeyCode == Keys.K && e.Control))
            {
                btnSearchPlace_Click(sender, null);

            }
        }


        #region Controls event

        private void btnDefaultPlace_Click(object sender, EventArgs e)
        {
            // Stores a copy, so later edits here do not change the default.
            Config.DefaultPlace = new Location(Place);
        }

        private void chkSavePlace_CheckedChanged(object sender, EventArgs e)
        {
            OnSavePlaceCheckedChanged(sender, e);
        }

        /// <summary>
        /// Edits reach the model only after the box validates.
        /// </summary>
        private void tmsTimeOffset_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged("Offset");
        }

        private void dtbLongitude_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged("Lon");
        }

        private void dtbLatitude_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged("Lat");
        }

        private void cmbCity_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged("PlaceName");
        }

        /// <summary>
        /// Up and Down arrow steps are applied at once, without waiting for validation.
        /// </summary>
        private void tmsTimeOffset_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                OnPropertyChanged("Offset");
            }
        }


        #endregion

        private void tsmiCalcLMT_Click(object sender, EventArgs e)
        {
            // Sets the "LMT" zone ID on the place and clears the cache so TZoneID sees a change
            // and reruns UpdateTZoffset.
            Place.TZoneID = "LMT";
            _tZoneID = "";
            OnPropertyChanged("Place");
        }

        private string WebFormattedCoor => string.Format("@{0:F7},{1:F7}", Place.Lat, Place.Lon);
        private bool _gmtVisible = true;

        private void btnMap_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposing the container releases the tooltip, context menu and binding source created on
        /// it.
        /// </summary>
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

        #region Component Designer generated code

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
        private System.Windows.Forms.ContextMenuStrip cmsTimeZone;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalcLMT;

        /// <summary>
        /// Builds the controls from resources and binds the binding source to a local Places data
        /// set filtered by "name='1'"; the first search rebinds it to a view over PlacesDB. Name,
        /// latitude, longitude and offset are wired to Validated, and the offset box also to KeyUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationEdit));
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
            this.cmsTimeZone = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCalcLMT = new System.Windows.Forms.ToolStripMenuItem();
            this.dtbLatitude = new DegreeTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.placeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            Places places = new Places();
            ((System.ComponentModel.ISupportInitialize)(this.placeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(places)).BeginInit();
            this.grbPlace.SuspendLayout();
            this.cmsTimeZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // places
            // 
            places.DataSetName = "Places";
            places.Locale = new System.Globalization.CultureInfo("ru");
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
            this.dttGMT.Flags = 458752;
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
            this.toolTip1.SetToolTip(this.cmbCity, resources.GetString("cmbCity.ToolTip"));
            this.cmbCity.ValueMember = "Place_ID";
            this.cmbCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCity_KeyDown);
            this.cmbCity.Validated += new System.EventHandler(this.cmbCity_Validated);
            // 
            // placeBindingSource
            // 
            this.placeBindingSource.DataMember = "Place";
            this.placeBindingSource.DataSource = places;
            this.placeBindingSource.Filter = "name='1'";
            this.placeBindingSource.CurrentItemChanged += new System.EventHandler(this.placeBindingSource_CurrentItemChanged);
            // 
            // dtbLongitude
            // 
            resources.ApplyResources(this.dtbLongitude, "dtbLongitude");
            this.dtbLongitude.EditMode = DegreeEditMode.Longitude;
            this.dtbLongitude.Flags = 393216;
            this.dtbLongitude.Name = "dtbLongitude";
            this.dtbLongitude.ShowSeconds = true;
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
            this.tmsTimeOffset.AllowNegative = true;
            resources.ApplyResources(this.tmsTimeOffset, "tmsTimeOffset");
            this.tmsTimeOffset.ContextMenuStrip = this.cmsTimeZone;
            this.tmsTimeOffset.Flags = 0;
            this.tmsTimeOffset.Name = "tmsTimeOffset";
            this.tmsTimeOffset.RangeMax = System.TimeSpan.Parse("14:00:00");
            this.tmsTimeOffset.RangeMin = System.TimeSpan.Parse("-14:00:00");
            this.tmsTimeOffset.ShowSeconds = false;
            this.toolTip1.SetToolTip(this.tmsTimeOffset, resources.GetString("tmsTimeOffset.ToolTip"));
            this.tmsTimeOffset.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tmsTimeOffset_KeyUp);
            this.tmsTimeOffset.Validated += new System.EventHandler(this.tmsTimeOffset_Validated);
            // 
            // cmsTimeZone
            // 
            this.cmsTimeZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCalcLMT});
            this.cmsTimeZone.Name = "cmsTimeZone";
            resources.ApplyResources(this.cmsTimeZone, "cmsTimeZone");
            this.toolTip1.SetToolTip(this.cmsTimeZone, resources.GetString("cmsTimeZone.ToolTip"));
            // 
            // tsmiCalcLMT
            // 
            resources.ApplyResources(this.tsmiCalcLMT, "tsmiCalcLMT");
            this.tsmiCalcLMT.Name = "tsmiCalcLMT";
            this.tsmiCalcLMT.Click += new System.EventHandler(this.tsmiCalcLMT_Click);
            // 
            // dtbLatitude
            // 
            resources.ApplyResources(this.dtbLatitude, "dtbLatitude");
            this.dtbLatitude.EditMode = DegreeEditMode.Latitude;
            this.dtbLatitude.Flags = 393216;
            this.dtbLatitude.Name = "dtbLatitude";
            this.dtbLatitude.ShowSeconds = true;
            this.toolTip1.SetToolTip(this.dtbLatitude, resources.GetString("dtbLatitude.ToolTip"));
            this.dtbLatitude.Validated += new System.EventHandler(this.dtbLatitude_Validated);
            // 
            // LocationEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbPlace);
            this.Name = "LocationEdit";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(places)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeBindingSource)).EndInit();
            // Mono refuses a sort while the source is initialising: it is set once the list is there.
            this.placeBindingSource.Sort = "fullname";
            this.cmsTimeZone.ResumeLayout(false);
            this.grbPlace.ResumeLayout(false);
            this.grbPlace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
