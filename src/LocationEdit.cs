/*
 * Keeps a group of place and time controls in step with a Location (Place) and an EDateTime (DT):
 * the place name, latitude, longitude, UTC offset, GMT time and time-zone label. Every setter and
 * every Validated handler raises PropertyChanged with a property name. The control listens to its
 * own event in LocationEdit_PropertyChanged, which either pushes an edit back into Place or DT or
 * refreshes the fields that depend on it, so data flows both ways through that one switch. A
 * search filters the Places table through placeBindingSource and loads the chosen row into the
 * place, which cascades into a time-zone lookup in UpdateTZoffset. Owners hear about changes
 * through TimeZoneChanged, SavePlaceCheckedChanged and PropertyChanged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Garvevia
{
    public partial class LocationEdit : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by the owner through PlacesDB; a search loads it on demand and does nothing while it
        /// is null.
        /// </summary>
        private Places _places;
        private bool _gmtVisible = true;
        /// <summary>
        /// Setting this through Place refills every field, while UpdatePlaceFromDB changes the
        /// object in place and raises the notification itself.
        /// </summary>
        private Location _place;
        /// <summary>
        /// _dt is the date whose offset this control edits; _chartdt, when set, takes precedence
        /// over _dt as the source of the GMT display.
        /// </summary>
        private EDateTime _dt, _chartdt;
        /// <summary>
        /// Captured once in the constructor so TimeOffsetVisible can move the label back to its
        /// designed position.
        /// </summary>
        private readonly int lblTimeOffsetTopSaved;
        /// <summary>
        /// Stays false while the search view is first bound, so
        /// placeBindingSource_CurrentItemChanged does not load a row during that rebinding.
        /// </summary>
        bool searchActive;
        /// <summary>
        /// Built on the first search and reused afterwards; it replaces the designer's data source
        /// for placeBindingSource.
        /// </summary>
        DataView _searchView;
        /// <summary>
        /// Filled by Place.GetUtcOffset through an out parameter and shown in lblTzFormat.
        /// </summary>
        private string _tzFormat;
        /// <summary>
        /// UpdatePlaceFromDB clears this so that the next TZoneID assignment counts as a change.
        /// </summary>
        private string _tZoneID;
        private bool _timeOffsetVisible;
        private PropertyChangedEventHandler _propertyChanged = null;
        /// <summary>
        /// Each accessor builds the new invocation list and installs it with
        /// Interlocked.CompareExchange, looping until the field holds a list equal to the one just
        /// built.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange
                              (ref _propertyChanged, newHandler, handler);
                }
                while (handler != newHandler);
            }
            remove
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange
                              (ref _propertyChanged, newHandler, handler);
                }
                while (handler != newHandler);
            }
        }
        /// <summary>
        /// CallerMemberName lets a setter announce itself by its own name; other callers pass the
        /// name explicitly so that it matches a case in LocationEdit_PropertyChanged.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName=null)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public Places PlacesDB
        {
            get { return _places; }
            set { _places = value; }
        }
        
        public Location Place
        {
            get { return _place; }
            set
            {
                if (_place != value)
                {
                    _place = value;
                    OnPropertyChanged();
                }
            }
        }
        public EDateTime DT
        {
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
        /// When GMT display is off, the GMT setter also skips its writes, so the box keeps its last
        /// value.
        /// </summary>
        public bool DisplayGMT
        {
            get { return _gmtVisible; }
            set
            {
                _gmtVisible = value;
                dttGMT.Visible = _gmtVisible;
                lblGMT.Visible = _gmtVisible;
            }
        }
        /// <summary>
        /// When true, UpdateTZoffset keeps DT's MJD unchanged while it replaces the offset.
        /// </summary>
        public bool KeepMJDmode { get; set; }
        /// <summary>
        /// Uses the same compare-exchange add and remove loop as PropertyChanged.
        /// </summary>
        public event EventHandler TimeZoneChanged
        {
            add
            {
                EventHandler handler = _timeZoneChanged;
                EventHandler newHandler;
                do
                {
                    newHandler = (EventHandler)Delegate.Combine(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange
                              (ref _timeZoneChanged, newHandler, handler);
                }
                while (handler != newHandler);
            }
            remove
            {
                EventHandler handler = _timeZoneChanged;
                EventHandler newHandler;
                do
                {
                    newHandler = (EventHandler)Delegate.Remove(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange
                              (ref _timeZoneChanged, newHandler, handler);
                }
                while (handler != newHandler);
            }
        }
        private EventHandler _timeZoneChanged = null;
        /// <summary>
        /// Raised only from the Offset branch of LocationEdit_PropertyChanged, after DT and the GMT
        /// box have been updated.
        /// </summary>
        private void OnTimeZoneChanged()
        {
            _timeZoneChanged?.Invoke(this, new EventArgs());
        }
        
        public event EventHandler SavePlaceCheckedChanged
        {
            add
            {
                EventHandler handler = _savePlaceCheckedChanged;
                EventHandler newHandler;
                do
                {
                    newHandler = (EventHandler)Delegate.Combine(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange
                              (ref _savePlaceCheckedChanged, newHandler, handler);
                }
                while (handler != newHandler);
            }
            remove
            {
                EventHandler handler = _savePlaceCheckedChanged;
                EventHandler newHandler;
                do
                {
                    newHandler = (EventHandler)Delegate.Remove(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange
                              (ref _savePlaceCheckedChanged, newHandler, handler);
                }
                while (handler != newHandler);
            }
        }
        EventHandler _savePlaceCheckedChanged = null;
        private void OnSavePlaceCheckedChanged(object sender, EventArgs e)
        {
            _savePlaceCheckedChanged?.Invoke(sender, e);
        }
        public bool SavePlaceChecked
        {
            get { return chkSavePlace.Checked; }
            set { chkSavePlace.Checked = value; }
        }
        public bool chkSavePlaceVisible
        {
            get { return chkSavePlace.Visible; }
            set { chkSavePlace.Visible = value; }
        }
        public bool btnDefaultPlaceVisible
        {
            get { return btnDefaultPlace.Visible; }
            set { btnDefaultPlace.Visible = value; }
        }
        /// <summary>
        /// Redirects Text to the group box caption; the attributes let the designer show and
        /// serialize it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Text in Top of GroupBox.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return grbPlace.Text; }
            set { grbPlace.Text = value; }
        }

        /// <summary>
        /// The null test runs first because the getter casts the box value. Setting a new value
        /// raises "Lat", whose handler copies it into Place.
        /// </summary>
        Degree Lat
        {
            get { return (Degree)dtbLatitude.Value; }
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
        /// Works the same way as Lat, raising "Lon".
        /// </summary>
        Degree Lon
        {
            get { return (Degree)dtbLongitude.Value; }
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
        /// Shows the ID in the label and raises "TZoneID", whose handler calls UpdateTZoffset.
        /// </summary>
        private string TZoneID
        {
            get { return _tZoneID; }
            set
            {
                if (TZoneID != value)
                {
                    _tZoneID = value;
                    TZoneText = _tZoneID;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// If the text is too wide for the label, a line break goes after the last slash, e.g.
        /// "America/Argentina/Buenos_Aires" becomes "America/Argentina/" and "Buenos_Aires" on two
        /// lines; text with no slash gets the break at position 0.
        /// </summary>
        private string TZoneText
        {
            get { return lblTimeZone.Text; }
            set
            {
                if (TZoneText != value)
                {
                    lblTimeZone.Text = value;
                    if (lblTimeZone.PreferredWidth > lblTimeZone.ClientSize.Width)
                    {
                        int Lidx = lblTimeZone.Text.LastIndexOf('/');
                        lblTimeZone.Text = lblTimeZone.Text.Insert(Lidx + 1, Environment.NewLine);
                    }
                }
            }
        }
        private string PlaceName
        {
            get { return cmbCity.Text; }
            set
            {
                if (PlaceName != value)
                {
                    cmbCity.Text = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Raises "Offset", whose handler writes the value into DT and fires TimeZoneChanged.
        /// </summary>
        private TimeSpan Offset
        {
            get { return (TimeSpan)tmsTimeOffset.Value; }
            set
            {
                if (tmsTimeOffset.Value == null || Offset != value)
                {
                    tmsTimeOffset.Value = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// The || short-circuits, so the casting getter is not read while the box is empty; nothing
        /// is written while DisplayGMT is false.
        /// </summary>
        private DateTime GMT
        {
            get { return (DateTime)dttGMT.Value; }
            set
            {
                if (DisplayGMT && (dttGMT.Value == null || GMT != value))
                    dttGMT.Value = value;
            }
        }
        /// <summary>
        /// When shown, the offset label moves up to the GMT row and widens to 120 pixels; when
        /// hidden, it returns to its saved top and 60 pixels. The format label follows the same
        /// visibility.
        /// </summary>
        private bool TimeOffsetVisible
        {
            get { return _timeOffsetVisible; }
            set
            {
                _timeOffsetVisible = value;
                tmsTimeOffset.Visible = value;
                if (value)
                {
                    lblTimeOffset.Top = lblGMT.Top;
                    lblTimeOffset.Width = 120;
                }
                else
                {
                    lblTimeOffset.Top = lblTimeOffsetTopSaved;
                    lblTimeOffset.Width = 60;
                }
                lblTzFormat.Visible = value;
            }
        }
        public LocationEdit()
        {
            InitializeComponent();

            // The control subscribes to its own event, which drives all synchronisation between
            // fields, Place and DT.
            PropertyChanged += LocationEdit_PropertyChanged;

            // Must be read before TimeOffsetVisible is first set, because that setter moves the
            // label to this saved position.
            lblTimeOffsetTopSaved = lblTimeOffset.Top;
            TimeOffsetVisible = false;
        }

        /// <summary>
        /// Asks Place for the UTC offset at DT, which also fills the format text and zone text,
        /// then re-raises "DT". That refreshes the Offset box and GMT, and through the Offset
        /// branch fires TimeZoneChanged. Does nothing without both DT and Place.
        /// </summary>
        public void UpdateTZoffset()
        {
            if (DT != null && Place != null)
            {
                string tZoneText = _tZoneID;
                // MJD is saved before the offset is replaced and written back afterwards, so the
                // MJD stays the same while the offset changes.
                if (KeepMJDmode)
                {
                    double mjd = DT.MJD;
                    _dt.Offset = Place.GetUtcOffset(DT, out _tzFormat, out tZoneText);
                    _dt.MJD = mjd;
                }
                else
                    _dt.Offset = Place.GetUtcOffset(DT, out _tzFormat, out tZoneText);
                // The zone and format labels are refreshed only while the offset row is shown,
                // which happens once DT or ChartDT is set.
                if (TimeOffsetVisible)
                {
                    lblTzFormat.Text = _tzFormat;
                    TZoneText = tZoneText;
                }
                OnPropertyChanged(nameof(DT));
            }
        }
        /// <summary>
        /// Each branch compares values before writing, so an echo raised by a field that was just
        /// filled from Place stops there instead of writing the same value back.
        /// </summary>
        void LocationEdit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(PlaceName):
                    if (Place != null && Place.Name != PlaceName)
                        Place.Name = PlaceName;
                    break;
                // Filling the four fields raises their own notifications; the TZoneID one runs
                // UpdateTZoffset for the new place.
                case nameof(Place):
                    if (Place != null)
                    {
                        PlaceName = Place.Name;
                        Lat = new Degree(Place.Lat,true);
                        Lon = new Degree(Place.Lon,true);
                        TZoneID = Place.TZoneID;
                    }
                    break;
                case nameof(Lat):
					if (Place!=null && Place.Lat != (double)Lat)
                    {
                        Place.Lat = (double)Lat;
                    }
                    break;
                case nameof(Lon):
                    if (Place!=null && Place.Lon != (double)Lon)
                     {
                        Place.Lon = (double)Lon;
                     }
                   break;
                // Setting Offset may raise "Offset", which also fires TimeZoneChanged. GMT prefers
                // ChartDT's UT when ChartDT is set.
                case nameof(DT):
                    if (DT != null)
                    {
                        Offset = DT.Offset;
                        GMT = ChartDT?.UT ?? DT.UT;
                    }
                    TimeOffsetVisible = DT != null;
                    break;
                // Either date is enough to show GMT; ChartDT wins when both are set.
                case nameof(ChartDT):
                    if (ChartDT != null || DT != null)
                        GMT = ChartDT?.UT ?? DT.UT;
                    TimeOffsetVisible = ChartDT != null || DT != null;
                    break;
                // Reached from the Offset setter, from Validated and from arrow keys in the offset
                // box; it has no effect until DT is set.
                case nameof(Offset):
                    if (DT != null)
                    {
                        if (DT.Offset != Offset)
                            DT.Offset = Offset;
                        GMT = ChartDT?.UT ?? DT.UT;
                        OnTimeZoneChanged();
                    }
                    break;
                case nameof(TZoneID):
                    UpdateTZoffset();
                    break;
            }
        }
        /// <summary>
        /// Doubles single quotes for RowFilter literals, e.g. O'Hare becomes O''Hare; null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Runs on the button, Ctrl+K or F7. Empty or whitespace input, or a null PlacesDB, leaves
        /// everything as it is.
        /// </summary>
        private void btnSearchPlace_Click(object sender, EventArgs e)
        {
            string DBsearch;
            string userText = cmbCity.Text.Trim();
            if (string.IsNullOrEmpty(userText)) return;
            if (_places != null)
            {
                if (!_places.Loaded)
                {
                    lblStatus.Visible = true;
                    lblStatus.Refresh();
                    _places.LoadAsync();
                }
                // Pumps the message loop and sleeps 100 ms per pass until loading ends, so the
                // status label can paint. A load that ends unfinished hides the label and returns.
                while (_places.Loading)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                if (!_places.Loaded)
                {
                    lblStatus.Visible = false;
                    return;
                }
                // searchActive is cleared before rebinding so CurrentItemChanged does not load a
                // row from the new view.
                if (_searchView == null)
                {
                    searchActive = false;
                    _searchView = new DataView(_places.Tables["Place"],
                        "name='1'", "fullname", DataViewRowState.CurrentRows);
                    placeBindingSource.DataSource = _searchView;
                }
                lblStatus.Visible = false;
                lblStatus.Refresh();
                // Field 0 of the input, as Str.GetCSVField returns it, is prefix-matched against
                // localname and name.
                DBsearch = Str.GetCSVField(userText, 0);
                searchActive = true;
                // find hits for names:
                placeBindingSource.Filter = string.Format("localname LIKE '{0}*' or name LIKE '{0}*'", EscapeFilterValue(DBsearch));
                // Example: "Saint Xyz" with no hits is retried as the prefix "Saint".
                if (placeBindingSource.Count == 0 && userText.Contains(" "))
                {
                    // try the first word only:
                    DBsearch = userText.Substring(0, userText.IndexOf(' '));
                    placeBindingSource.Filter = string.Format("localname LIKE '{0}*' or name LIKE '{0}*'", EscapeFilterValue(DBsearch));
                }
                // The last fallback matches the whole trimmed input anywhere in fullname.
                if (placeBindingSource.Count == 0)
                {
                    // no name hits, try fullname wihtout adding * on the end, to find structures with space in them:
                    placeBindingSource.Filter = string.Format("fullname LIKE '*{0}*'", EscapeFilterValue(userText));
                }
                // Binding the combo shows FullName for each hit. Several hits drop the list down
                // for the user to choose, one hit loads at once, and no hits leaves the place
                // unchanged.
                cmbCity.DataSource = placeBindingSource;
                cmbCity.DisplayMember = "FullName";
                if (placeBindingSource.Count > 1)
                {
                    cmbCity.DroppedDown = true;// let user decide...
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                else if (placeBindingSource.Count > 0)
                {
                    UpdatePlaceFromDB();
                }
            }
        }
        /// <summary>
        /// Precondition: the binding source has a current row. Both callers check Count &gt; 0
        /// first. This writes into the existing _place object, or into a new one when the control
        /// was given no place.
        /// </summary>
        void UpdatePlaceFromDB()
        {
            Places.PlaceRow row = (Places.PlaceRow)((DataRowView)placeBindingSource.Current).Row;
            if (_place == null)
                _place = new Location();
            _place.Name = row.FullName;
            _place.LonDms = Misc.ParseDoubleInvariant(row.Lon, 0);
            _place.LatDms = Misc.ParseDoubleInvariant(row.Lat, 0);
            _place.TZoneID = row.TimeZoneID;
            _place.Reg = row.CountryCode + "." + row.RegCode;
            // Clearing the cached ID makes the Place branch's TZoneID assignment register as a
            // change, so UpdateTZoffset runs even when the new row has the same zone as before.
            _tZoneID = "";
            // Raised directly because _place may be the same object, which the Place setter's
            // reference check would treat as unchanged.
            OnPropertyChanged(nameof(Place));
        }

        /// <summary>
        /// Loads a row whenever the current item changes while a search result is bound and the
        /// control is visible, for example when the user picks an entry from the dropped-down list.
        /// </summary>
        private void placeBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // update timeZoneID if already visible and search performed.
            if (placeBindingSource.Count > 0 && searchActive && this.Visible)
                UpdatePlaceFromDB();
        }

        private void cmbCity_KeyDown(object sender, KeyEventArgs e)
        {
            // && binds tighter than ||, so this matches Ctrl+K, or F7 with any modifiers.
            if (e.Control && e.KeyCode == Keys.K || e.KeyCode == Keys.F7)
                btnSearchPlace_Click(sender, null);
        }

        private void btnDefaultPlace_Click(object sender, EventArgs e)
        {
            // Stores a new Location built from the current Place as the configured default.
            Config.DefaultPlace = new Location(Place);
        }

        private void chkSavePlace_CheckedChanged(object sender, EventArgs e)
        {
            OnSavePlaceCheckedChanged(sender,e);
        }
        /// <summary>
        /// Typed offsets are pushed to DT only once focus leaves the box and validation passes.
        /// </summary>
        private void tmsTimeOffset_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged("Offset");
        }
        private void dtbLongitude_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(Lon));
        }
        private void dtbLatitude_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(Lat));
        }
        /// <summary>
        /// Pushes a typed name into Place.Name through the PlaceName branch.
        /// </summary>
        private void cmbCity_Validated(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(PlaceName));
        }

        /// <summary>
        /// Up and Down change the value without leaving the box, so they push the offset at once.
        /// </summary>
        private void tmsTimeOffset_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                OnPropertyChanged("Offset");
        }
        /// <summary>
        /// components owns the binding source and the tooltip, which the designer created with it
        /// as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
