using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace Garvevia
{
    [Serializable]
    public class Aspect : INotifyPropertyChanged
    {
        public const int NUM_ORBS = 30;

        private double _value;
        private string _name, _symbol;
        private AspKind _kind;
        private bool _antis;
        private AspType _type;
        private double _orbexact;
        private bool _major;
        private AspOrb[] _orb;
        private Color _color, _colorEx;
        private DashStyle _lineStyle;
        private AspDrawStyle _drawStyle;

        /// <summary>
        /// Subscribers are left out of binary serialization, so a deserialized aspect starts with
        /// no handlers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler eventHandler;
                PropertyChangedEventHandler current = this._propertyChanged;
                // Lock-free subscribe. If another thread changes the handler between the read and
                // the exchange, the loop retries with the newer delegate, so no subscription is
                // lost.
                do
                {
                    eventHandler = current;
                    var value2 = (PropertyChangedEventHandler)Delegate.Combine(eventHandler, value);
                    current = Interlocked.CompareExchange(ref this._propertyChanged, value2, eventHandler);
                } while (current != eventHandler);
            }
            remove
            {
                PropertyChangedEventHandler eventHandler;
                PropertyChangedEventHandler current = this._propertyChanged;
                // Same retry loop as add, so a concurrent unsubscribe is not overwritten.
                do
                {
                    eventHandler = current;
                    var value2 = (PropertyChangedEventHandler)Delegate.Remove(eventHandler, value);
                    current = Interlocked.CompareExchange(ref this._propertyChanged, value2, eventHandler);
                } while (current != eventHandler);
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public static AspType GetTypeByValue(double value)
        {
            // Keys are hundredths of a degree, so seventh and eleventh divisions match after
            // rounding. For example, 360/7 = 51.4286 gives 5143, and 360/11 = 32.727 gives 3273.
            int valx100 = (int)Math.Round(value * 100.0);

            switch( valx100 )
            {
                case 0:
                    return AspType.Conjunction;

                case 3000:
                case 6000:
                case 12000:
                case 15000:
                    return AspType.Soft;

                case 4500:
                case 9000:
                case 13500:
                case 18000:
                    return AspType.Hard;

                case 3600:
                case 7200:
                case 10800:
                case 14400:
                    return AspType.Creative;

                case 2571:
                case 5143:
                case 10286:
                case 15429:
                    return AspType.Septile;

                case 2000:
                case 4000:
                case 8000:
                case 10000:
                case 16000:
                    return AspType.Novile;

                case 1636:
                case 3273:
                case 4909:
                case 6545:
                    return AspType.Undecile;
            }

            // Any angle that misses every listed key after rounding, even by one hundredth, is
            // classed as Other.
            return AspType.Other;
        }

        public static bool GetMajor(double value)
        {
            // Uses exact equality, so only 0, 60, 90, 120 and 180 count as major. A value such as
            // 59.999 does not.
            if( value != 0.0 )
            {
                if( value == 60.0 )
                    return true;
                if( value == 90.0 )
                    return true;
                if( value == 120.0 )
                    return true;
                return value == 180.0;
            }
            return true;
        }
        /// <summary>
        /// Set before any constructor body runs, so new aspects start enabled.
        /// </summary>
        private bool _enabled = true;
        #region Construction
        public Aspect(double val, string name,string symbol,AspKind kind, bool isAntis, AspType type,  DashStyle lineStyle, double orbExact, bool isMajor,  Color color,Color colorEx, AspDrawStyle drawStyle)
        {
            _value = val;
            _name = name;
            _symbol = symbol;
            _kind = kind;
            _antis = isAntis;
            _type = type;
            _lineStyle = lineStyle;
            _orbexact = orbExact;
            _major = isMajor;
            _color = color;
            _colorEx = colorEx;
            _drawStyle = drawStyle;
            // Must run after _kind and _orbexact are assigned, because the default orbs are
            // computed from them.
            DefaultOrbs();
        }
        /// <summary>
        /// The extra colour defaults to the main colour.
        /// </summary>
        public Aspect(double val, string name,string symbol,AspKind kind, bool isAntis, AspType type,  DashStyle lineStyle, double orbExact, bool isMajor,  Color color, AspDrawStyle drawStyle) : this(val, name,symbol,kind,isAntis,type,lineStyle,orbExact,isMajor,color,color,drawStyle)
        {
        }
        public Aspect() : this(0.0, "", "", AspKind.Longitude, false, AspType.Conjunction, DashStyle.Solid, 1.0, true, Color.Black, AspDrawStyle.Line)
        {
        }
        /// <summary>
        /// The number's text doubles as the symbol; type and major flag are derived from the angle.
        /// </summary>
        public Aspect(double value) : this(value, "", value.ToString(), AspKind.Longitude, false, GetTypeByValue(value), DashStyle.Solid, 1.0, GetMajor(value), Color.Black, AspDrawStyle.Line)
        {
        }
        public Aspect(Aspect a, bool copyOrbs)
            : this(a._value, a._name,a._symbol,a._kind, a._antis, a._type, a._lineStyle, a._orbexact, a._major, a._color, a._colorEx, a._drawStyle)
        {
            // Without copyOrbs, the orbs stay as the defaults derived from a's kind and exact orb.
            if (copyOrbs)
                for (int i = 0; i < _orb.Length; i++)
                    _orb[i].Orb = a._orb[i].Orb;
        }
        public Aspect(Aspect a) : this(a, true)
        {
        }
        #endregion
        #region Properties
        [XmlAttribute("Value")]
        public double Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged(); }
        }
        [XmlIgnore]
        public string ValueStr
        {
            get
            {
                // G4 shortens 51.4286 to "51.43". Trim removes the trailing space left when the
                // kind is Longitude.
                return String.Format("{0}{1:G4} {2}", _antis ? "±" : "", _value, _kind == AspKind.Longitude ? "" : EnumItem<AspKind>.GetEnumDescription(_kind).Substring(0, 1)).Trim();
            }
        }
        [Browsable(false)]
        public string KeyStr
        {
            get
            {
                // The angle is truncated, not rounded, so 51.43 with Antis set gives "a51". Angles
                // with the same whole degree, kind and Antis flag share a key.
                return String.Format("{0}{1:D}{2}", _antis ? "a" : "", (int)_value, _kind == AspKind.Longitude ? "" : _kind.ToString().Substring(0, 1).ToUpper());
            }
        }
        [Browsable(false)]
        public string ID
        {
            get
            {
                return String.Format("A{0}", KeyStr);
            }
        }
        [XmlIgnore]
        private string DefaultName
        {
            get
            {
                return Str.GetResourceString(ID, "");
            }
        }
        [XmlIgnore]
        public string Name
        {
		    get
		    {
                if (!String.IsNullOrEmpty(_name))
                    return _name;

                return DefaultName;
            }
		    set
            {
                // Setting the resource default stores an empty string, so the name keeps following
                // the resource for this ID.
                if (value != DefaultName)
                    _name = value;
                else
                    _name = "";
                OnPropertyChanged(); 
            }
		}
        [XmlAttribute("Name")]
        public string SavedName
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(); }
        }
        [XmlAttribute("Kind")]
        public AspKind Kind
        {
            get { return _kind; }
            set { _kind = value; OnPropertyChanged(); }
        }

        [XmlAttribute("Antis")]
        public bool Antis
        {
            get { return _antis; }
            set { _antis = value; OnPropertyChanged(); }
        }
        [XmlAttribute("Type")]
        public AspType Type
        {
            get { return _type; }
            set { _type = value; OnPropertyChanged(); }
        }
        [XmlAttribute("Major")]
        public bool Major
        {
            get { return _major; }
            set { _major = value; OnPropertyChanged(); }
        }
        [XmlAttribute("Symbol")]
        public string Symbol
        {
            get { return _symbol; }
            set
            {
                _symbol = value;
                OnPropertyChanged();
            }
        }
        [XmlIgnore]
        public Color Color
        {
            get { return _color; }
            set { _color = value; OnPropertyChanged(); }
        }
        [Browsable(false)]
        [XmlAttribute("Color")]
        public string ColorHtml
        {
            get
            {
                return ColorTranslator.ToHtml(_color);
            }
            set
            {
                // Only the main colour is saved in XML, so a loaded aspect gets ColorEx equal to
                // Color.
                _color = ColorTranslator.FromHtml(value);
                _colorEx = _color;
                OnPropertyChanged();
            }
        }
        [XmlIgnore]
        public Color ColorEx
        {
            get { return _colorEx; }
            set { _colorEx = value; OnPropertyChanged(); }
        }
        [XmlAttribute("LineStyle")]
        public DashStyle LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value; OnPropertyChanged(); }
        }
        [XmlAttribute("DrawStyle")]
        public AspDrawStyle DrawStyle
        {
            get { return _drawStyle; }
            set { _drawStyle = value; OnPropertyChanged(); }
        }
        [XmlAttribute("Exact")]
        public double OrbExact
        {
            get { return _orbexact; }
            set { _orbexact = value; OnPropertyChanged(); }
        }
        [XmlAttribute("Enabled")]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnPropertyChanged(); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public AspOrb[] Orb
        {
            get
            {
                // Rebuilds the defaults if the array was set to null.
                if (_orb != null)
                    return _orb;
                DefaultOrbs();
                return _orb;
            }
            set { _orb = value; OnPropertyChanged(); }
        }
        [Browsable(false)]
        [XmlElement("Orbises")]
        [XmlElement("Orbs")]
        [XmlChoiceIdentifier("OrbXMLName")]
        public string Orbs
        {
            get
            {
                if (_orb == null)
                    return null;

                StringBuilder sb = new StringBuilder();
                AspOrb[] orbs = _orb;
                for (int i = 0; i < orbs.Length; i++)
                {
                    AspOrb orb = orbs[i];
                    sb.AppendFormat("{0}{1}", orb.Orb, AspOrb.OUTER_SEPARATORS[0]);
                }
                // Drops the trailing separator added after the last orb.
                sb.Remove(sb.Length - 1, 1);
                return sb.ToString();

            }
            set
            {
                // An empty or null string leaves the current orbs unchanged.
                if (!String.IsNullOrEmpty(value))
                {
                    string[] orbs = value.Split(AspOrb.OUTER_SEPARATORS);
                    // Writes into the existing array by position. Entries beyond the number of
                    // parsed parts keep their previous values.
                    for (int i = 0; i < orbs.Length; i++)
                        _orb[i].Orb = orbs[i];
                }
            }
        }

        [XmlIgnore] public AspectOrbsXMLName OrbXMLName;

        public string ShortString
        {
            get
            {
                return this.ToString();
            }
        }
        #endregion
        #region Methods
        public override string ToString()
        {
            return String.Format("{0}{2} ({1})", Symbol,ValueStr, Name);
        }
        public void DefaultOrbs()
        {
            _orb = new AspOrb[NUM_ORBS];
            for (int i = 0; i < _orb.Length; i++)
            {
                double orb;
                #region Setting orb values
                // For Longitude, entries 0..16 get 5 degrees. Entries 25..29 are always
                // 0. Everything else uses the exact orb, which for other kinds covers 0..24.
                if (i < 17 && _kind == AspKind.Longitude)
                    orb = 5.0;
                else if (i >= 25)
                    orb = 0.0;
                else
                    orb = _orbexact;
                #endregion
                _orb[i] = new AspOrb(orb);
            }
        }
        #endregion
    }
}
