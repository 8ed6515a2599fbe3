/*
 * Holds one event's date and time, place, name, memo, per-house flags and data source, and raises
 * PropertyChanged from most setters so bound views can follow edits. XML serialization goes
 * through string wrapper properties (NameXML, DS, CodeSource, RR) rather than the plain ones.
 * These wrappers return null for blank or undefined values, so the attribute is left out. Some
 * also accept alternative input forms. Time depends on place: the constructor and UpdateTimeOffset
 * take the UTC offset from the current Location for the current date, so DT must be re-localized
 * after Place changes.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Garvevia
{
    /// <summary>
    /// Информация о событии
    /// </summary>
    public class EventInfo : IEquatable<EventInfo>, INotifyPropertyChanged
    {
        #region private vars
        /// <summary>
        /// Starts as Undefined, and DS and RR treat that value as "nothing to write".
        /// </summary>
        TypeOfSource _ds;
        EDateTime _dt;
        /// <summary>
        /// Место события
        /// </summary>
        Location _place;
        /// <summary>
        /// Наименование события
        /// </summary>
        string _name;
        /// <summary>
        /// Заметка к событию
        /// </summary>
        string _memo;
        /// <summary>
        /// Дома, которые соответствуют событию в Домогаттии
        /// </summary>
        bool[] _evhouses;
        /// <summary>
        /// Источник данных
        /// </summary>
        string _dsNotes;
        #endregion
        #region init bottom
        public EventInfo()
        {
            _place = Config.DefaultPlace;
            _dt = new EDateTime();
            // Place is assigned first because the offset is looked up from it for this very date,
            // so a seasonal offset follows the default place's rules.
            _dt.ToLocal(_place.GetUtcOffset(_dt));
            _name = "";
            _memo = "";
            _ds = TypeOfSource.Undefined;
        }
        #endregion
        #region props
        /// <summary>
        /// Наименование события. Заметка событию
        /// </summary>
        [XmlIgnore]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        /// <summary>Атрибут XML для наименования</summary>
        [XmlAttribute("Name")]
        public virtual string NameXML
        {
            // Blank names come out as null so the XML attribute is omitted; on reading, null or
            // whitespace becomes "" and goes through Name so PropertyChanged still fires.
            get { return String.IsNullOrWhiteSpace(_name) ? null : _name; }
            set { Name = (String.IsNullOrWhiteSpace(value)) ? "" : value; }
        }
        /// <summary>
        /// Дома, которые соответствуют событию в Домогаттии
        /// </summary>
        [XmlAttribute("EvHouses")]
        public Boolean[] EvHouses
        {
            get { return _evhouses; }
            set
            {
                // The array reference is stored as given, so element changes made by the caller
                // later raise no notification.
                _evhouses = value;
                OnPropertyChanged("EvHouses");
            }
        }
        /// <summary>
        /// Дата и время события
        /// </summary>
        public EDateTime DT
        {
            get { return _dt; }
            set
            {
                _dt = value;
                OnPropertyChanged("DT");
            }
        }
        /// <summary>
        /// Место события
        /// </summary>
        public Location Place
        {
            get { return _place; }
            set { _place = value; OnPropertyChanged("Place"); }
        }

        /// <summary>
        /// Заметки к событию
        /// </summary>
        public string Memo
        {
            get { return _memo; }
            set
            { _memo = value; OnPropertyChanged("Memo"); }
        }

        /// <summary>
        /// Источник данных
        /// </summary>
        [XmlIgnore]
        public TypeOfSource Source
        {
            get { return this._ds; }
            set { 
                this._ds = value;
                OnPropertyChanged("Source");
            }
        }

        /// <summary>
        /// Источник данных
        /// </summary>
        [XmlAttribute("DS")]
        [Browsable(false)]
        public string DS
        {
            // Undefined gives null so no DS attribute is written; any other source is written as
            // its enum member name.
            get { return Source==  TypeOfSource.Undefined ? null : Source.ToString(); }
            set
            {
                TypeOfSource ds;
                if (value != null)
                {
                    // "Accurate" is read as "Trusted" before parsing. A string that TryParse
                    // rejects leaves Source unchanged.
                    if (value == "Accurate") value = "Trusted";
                    if (Enum.TryParse(value, out ds)) Source = ds;
                }
            }
        }

        /// <summary>
        /// Источник данных
        /// </summary>
        [XmlAttribute("Source")]
        [Browsable(false)]
        public string CodeSource
        {
            // This is read-only input for XML: the getter always returns null, so the attribute is
            // never written. The setter accepts a number that fits in a byte, e.g. "3" gives
            // (TypeOfSource)3. Non-numeric or out-of-range text is ignored.
            get { return null; }
            set
            {
                if (value != null)
                {
                    byte s;
                    if (byte.TryParse(value, out s)) Source = ((TypeOfSource)s);
                }
            }
        }

        [XmlIgnore]
        public string RoddenRating
        {
            // Label for the current source taken from the DataSourceGroup.RoddenRating lookup
            // keyed by TypeOfSource.
            get { return DataSourceGroup.RoddenRating[_ds]; }
        }
        [Browsable(false)]
        [XmlIgnore]
        public int RoddenRatingIndex
        {
            // Position of the current source among that lookup's keys in enumeration order;
            // List.IndexOf gives -1 when the source is not a key.
            get { return System.Linq.Enumerable.ToList(DataSourceGroup.RoddenRating.Keys).IndexOf(_ds); }
        }
        [XmlAttribute("RR")]
        [Browsable(false)]
        public string RR
        {
            // Written only for output; the empty setter discards whatever is read, so Source comes
            // from DS or CodeSource alone.
            get { return Source==  TypeOfSource.Undefined ? null : RoddenRating; }
            set { }
        }
        /// <summary>
        /// Источник данных
        /// </summary>
        [Browsable(false)]
        public string DSNotes { get { return this._dsNotes; } set { this._dsNotes = value; } }
        #endregion
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Повещает об изменениии свойстаа
        /// </summary>
        /// <param name="propertyName">Имя свойства</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call makes raising safe when nobody has subscribed;
            // CallerMemberName fills the name when a setter omits it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region IEquatable
        /// <summary>
        /// Определяет равенство
        /// </summary>
        /// <returns> true или &#160;</returns>
        public Boolean Equals(EventInfo ei)
        {
            // A reference match short-circuits. After that, only place, name and date-time are
            // compared with their == operators, so memo, house flags and source do not affect
            // equality.
            if (this == ei) return true;
            if (ei == null) return false;
            if (_place != ei._place ) return false;
            if (_name != ei._name) return false;
            if (_dt != ei._dt) return false;
            return true;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Копирует информацию из переданного объекта
        /// </summary>
        /// <param name="ei">Источник</param>
        protected void CopyFrom(EventInfo ei)
        {
            // Date, place and house flags are copied into new objects so the two events share no
            // mutable state; strings are immutable and can be shared. No PropertyChanged is raised
            // here.
            _dt = (ei._dt == null ? null : new EDateTime(ei._dt));
            _place = (ei._place == null ? null : new Location(ei._place));
            _name = ei._name;
            _memo = ei._memo;
            _evhouses = (ei._evhouses == null ? null:(bool[])ei._evhouses.Clone());
        }

        /// <summary>
        /// Обновляет часовой сдвиг
        /// </summary>
        public void UpdateTimeOffset()
        {
            // DT is re-localized in place using the offset Place gives for that date. Call this
            // after changing Place or DT; it raises no PropertyChanged itself.
            DT.ToLocal(Place.GetUtcOffset(DT));
        }

        #endregion
    }
}
