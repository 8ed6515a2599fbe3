/*
 * Holds the settings of one ayanamsa and computes its zodiac offset for a date. The offset is
 * found in one of four ways, chosen by Model: a precession rate from a starting value, a fixed
 * star's longitude, precession relative to a reference date, or a formula string. The object is
 * read from and written to XML through its attributed properties. Property setters raise
 * PropertyChanged only when the value actually changes. ZodOffset and FindStar look up stars in
 * the shared Config.stars table.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows;
using Garvevia.engine;

namespace Garvevia
{
    /// <summary>
    /// класс информации по аянамсам
    /// при сериализации/десериализации записывает/считывает 
    /// аянамсы из файла ayanamsas.xml
    /// </summary>
    // xml - сериализация
    [Serializable]
    public class Ayanamsa : IEquatable<Ayanamsa>, INotifyPropertyChanged
    {
        /// <summary>
        /// Name, starting value, day-0 date and its BC flag. InitDate holds only the date, and the
        /// era comes from _initDateBC.
        /// </summary>
        private string _name;
        private double _initVal;
        private DateTime _initDate;
        private bool _initDateBC;

        /// <summary>
        /// Rate used by the precession model when _naturalPrecession is false. _noNutation adds
        /// nutation in longitude for every model when it is set.
        /// </summary>
        private double _precession;
        private bool _naturalPrecession;
        private bool _noNutation;

        /// <summary>
        /// _isCustom decides whether DisplayName is looked up as a resource or shown as stored.
        /// _model picks the branch used in ZodOffset.
        /// </summary>
        private bool _isCustom;
        private AyanamsaModel _model;

        /// <summary>
        /// For the star model this holds a star name. For the formula model it holds the formula
        /// text, so both models share this field.
        /// </summary>
        private string _starName;
        private bool _starOnDate;

        // интерфейс INotifyPropertyChanged
        #region INotifyPropertyChanged

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            // The null-conditional call makes raising the event harmless when nothing is
            // subscribed. CallerMemberName supplies the calling property's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Full constructor that every other constructor chains to. Each of the other constructors
        /// then overwrites a few fields after this one has run.
        /// </summary>
        public Ayanamsa(
            string name,
            double initVal,
            DateTime initDate,
            double precession,
            bool noNutation,
            bool isCustom,
            AyanamsaModel model,
            string starName,
            bool starOnDate,
            bool initDateBC,
            bool naturalPrecession)
        {
            _name = name;
            _initVal = initVal;
            _initDate = initDate;
            _initDateBC = initDateBC;
            _precession = precession;
            _noNutation = noNutation;
            _isCustom = isCustom;
            _model = model;
            _starName = starName;
            _starOnDate = starOnDate;
            _naturalPrecession = naturalPrecession;
        }

        /// <summary>
        /// Builds a plain precession ayanamsa with a fixed rate. Nutation and natural precession
        /// are off, and the object is not marked as custom.
        /// </summary>
        public Ayanamsa(
            string name,
            double initVal,
            DateTime initDate,
            double precession,
            bool initDateBC = false) :
        this(name, initVal, initDate, precession, false, false,
        AyanamsaModel.Precession, null, false, initDateBC, false)
        { }

        public Ayanamsa(string name, double JD, double initVal) :
        this(name, initVal, new DateTime(2000, 1, 1), 0, false)
        {
            // The date given to the chained constructor is replaced by the date and era converted
            // from JD. Natural precession is then turned on, so the rate of 0 passed above is
            // never used.
            EDateTime dt = new EDateTime(JD, true);
            _initDate = dt.DateTime;
            _initDateBC = dt.EraBC;
            _naturalPrecession = true;
        }

        /// <summary>
        /// Copies every field, including IsCustom, so the copy compares equal to the source.
        /// Listeners of the source are not carried over.
        /// </summary>
        public Ayanamsa(Ayanamsa a) :
        this(a._name, a._initVal, a._initDate, a._precession,
        a._noNutation, a._isCustom, a._model, a._starName,
        a._starOnDate, a._initDateBC, a._naturalPrecession)
        { }

        public Ayanamsa() :
        this("", 0, new DateTime(2000, 1, 1), 0, false, false,
        AyanamsaModel.Precession, null, false, false, false)
        { }

        /// <summary>
        /// Starts from the defaults of the parameterless constructor and changes only the custom
        /// flag.
        /// </summary>
        public Ayanamsa(bool isCustom) : this()
        {
            _isCustom = isCustom;
        }

        public Ayanamsa(OldAyanamsa ayan) :
        this(ayan.Name, ayan.InitVal, ayan.InitDate, ayan.Precession, false)
        {
            // The old object's UseNutation value goes into _noNutation. When it is true, ZodOffset
            // adds nutation. Every converted entry is marked custom.
            _noNutation = ayan.UseNutation;
            _isCustom = true;
        }

        // ST_
        public Ayanamsa(string name, string starName, double initVal) :
        this(name, initVal, new DateTime(2000, 1, 1), 0, false, false,
        AyanamsaModel.StarBased, starName, false, false, false)
        { }

        // F_
        public Ayanamsa(string name, string formula) :
        this(name, 0, new DateTime(2000, 1, 1), 0, false, false,
        AyanamsaModel.Formula, formula, false, false, false)
        { }

        /// <summary>
        /// название аянамсы (без t_ или s_ в начале)
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                // Setters follow one pattern: compare, assign, then notify. Assigning the same
                // value therefore raises no event.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                // For built-in entries the stored name is a resource key, and the localized text
                // is shown.
                if (!_isCustom)
                    return Str.GetResourceString(_name);

                return _name;
            }
            set
            {
                // Setting the display name of a built-in entry is ignored, so its resource key
                // cannot be overwritten.
                if (_isCustom)
                {
                    _name = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// дата 0 на
        /// </summary>
        [XmlAttribute("Date")]
        public DateTime InitDate
        {
            get { return _initDate; }
            set
            {
                if (_initDate != value)
                {
                    _initDate = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// год дня 0 до новой эры (только для прекессионной аянамсы)
        /// </summary>
        [XmlAttribute("BC")]
        public bool BC
        {
            get { return _initDateBC; }
            set
            {
                if (_initDateBC != value)
                {
                    _initDateBC = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// значение аянамсы на дату InitDate
        /// </summary>
        [XmlAttribute("Value")]
        public double InitVal
        {
            get { return _initVal; }
            set
            {
                if (_initVal != value)
                {
                    _initVal = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// скорость прецессии
        /// </summary>
        [XmlAttribute("PrecessionRate")]
        public double Precession
        {
            get { return _precession; }
            set
            {
                if (_precession != value)
                {
                    _precession = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// // добавка натуральной прецессии (только для прецессионной аянамсы)
        /// </summary>
        [XmlAttribute("NaturalPrecession")]
        public bool NaturalPrecession
        {
            get { return _naturalPrecession; }
            set
            {
                if (_naturalPrecession != value)
                {
                    _naturalPrecession = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// // не вычислять нутацию (для всех аянамс)
        /// </summary>
        [XmlAttribute("Nut")]
        public bool NoNutation
        {
            get { return _noNutation; }
            set
            {
                if (_noNutation != value)
                {
                    _noNutation = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// модель вычисления аянамсы
        /// 0 - прецессионная
        /// 1 - активна звезда на дату дня 0
        /// 2 - Руководство Хорарная астрология. Валери-Амойе.
        /// 3 - Рождественский. Пушкарёв-Розанов. Новая авестийская аянамса
        /// 4 - аянамса по формуле
        /// </summary>
        [XmlAttribute("Model")]
        public AyanamsaModel Model
        {
            get { return _model; }
            set
            {
                if (_model != value)
                {
                    _model = value;
                    OnPropertyChanged();
                }
            }
        }
        [XmlIgnore]
        public int ModelInd
        {
            // Exposes the model as its integer index. The setter casts any integer to
            // AyanamsaModel without checking its range.
            get { return (int)_model; }
            set
            {
                if ((int)_model != value)
                {
                    _model = (AyanamsaModel)value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// название звезды из Stars.xml
        /// </summary>
        [XmlAttribute("ST")]
        public string StarName
        {
            // Blank or whitespace names read back as null. XmlSerializer then leaves out the ST
            // attribute.
            get { return String.IsNullOrWhiteSpace(_starName) ? null : _starName; }
            set
            {
                if (_starName != value)
                {
                    _starName = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// true - эклиптическая долгота звезды на дату первоначального положения
        /// false - на дату дня 0
        /// </summary>
        [XmlIgnore]
        public bool StarOnDate
        {
            get { return _starOnDate; }
            set
            {
                if (_starOnDate != value)
                {
                    _starOnDate = value;
                    OnPropertyChanged();
                }
            }
        }
        [XmlAttribute("DateBound")]
        public string UseStarOnDate
        {
            // Written as "true" or "false" only for a star model that has a star name. Otherwise
            // it returns null and the DateBound attribute is omitted.
            get { return StarBasedAttrib ? _starOnDate.ToString().ToLower() : null; }

            // An attribute that cannot be parsed sets _starOnDate to false. No PropertyChanged
            // event is raised here.
            set { Boolean.TryParse(value, out _starOnDate); }
        }

        /// <summary>
        /// сериализуемое - пользовательская/заводская аянамса
        /// </summary>
        [XmlAttribute("Custom")]
        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                if (_isCustom != value)
                {
                    _isCustom = value;
                    OnPropertyChanged();
                }
            }
        }

        private bool StarBasedAttrib
        {
            // True only for the star model with a non-blank star name. This controls whether
            // DateBound is serialized.
            get { return (Model == AyanamsaModel.StarBased) && !String.IsNullOrWhiteSpace(_starName); }
        }

        /// <summary>
        /// копирование данных в другую аянамсу
        /// </summary>
        /// <param name="a"></param>
        public void CopyFrom(Ayanamsa a)
        {
            // Fields are assigned directly, so no PropertyChanged events are raised for the copied
            // values.
            _name = a._name;
            _initVal = a._initVal;
            _initDate = a._initDate;
            _initDateBC = a._initDateBC;
            _precession = a._precession;
            _noNutation = a._noNutation;
            _isCustom = a._isCustom;
            _model = a._model;
            _starName = a._starName;
            _starOnDate = a._starOnDate;
            _naturalPrecession = a._naturalPrecession;
        }

        /// <summary>
        /// сдвиг положительный по возрастанию эклиптической долготы
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="refDt"></param>
        /// <returns></returns>
        public double ZodOffset(EDateTime dt, EDateTime refDt = null)
        {
            // A null date yields 0, and nutation is not added in that case.
            if (dt == null)
                return 0;

            // Rebuilds the day-0 moment with its era so that dates BC are handled.
            EDateTime initDate = new EDateTime(_initDate, _initDateBC);
            double res = 0;

            switch (_model)
            {
                // With a fixed rate, elapsed days are turned into years of 365.25 days, and
                // arcseconds are turned into degrees by dividing by 3600. Example: a rate of 50.29
                // and 36525 days give 100 years, so 5029 / 3600 ≈ 1.397 is added to InitVal.
                case AyanamsaModel.Precession:
                    // прецессионная модель, например: Лахири (= true citra)
                    if (_naturalPrecession)
                        res = _initVal + Ephem.NaturalPrecessionLon(dt, initDate);
                    else
                        res = _initVal + _precession * ((dt.MJD - initDate.MJD) / 365.25) / 3600;
                    break;

                // The star's longitude is computed on the day-0 date when StarOnDate is true,
                // otherwise on dt. ΔT is always taken from dt. InitVal is subtracted from the
                // star's longitude. If the star is unknown the result stays 0, and if CalcStar
                // fails it stays 0 before the StarOnDate step. When StarOnDate is true, precession
                // from day 0 up to dt is then added.
                case AyanamsaModel.StarBased:
                    // звёздная модель
                    string key = FindStarKey();

                    if (key != null)
                    {
                        FixedStar star = Config.stars[key];
                        Position p = new Position();

                        // долгота звезды на дату первоначального положения или на дату дня 0
                        if (Ephem.CalcStar(_starOnDate ? initDate : dt, Ephem.DeltaT(dt), star, ref p))
                            res = p.Lon - _initVal;

                        // прецессия от даты первоначального положения
                        if (_starOnDate)
                            res += Ephem.NaturalPrecessionLon(dt, initDate);
                    }
                    break;

                // Without a reference date this model gives 0, apart from any nutation added
                // below.
                case AyanamsaModel.BirthBased:
                    // прецессия относительно опорной даты
                    if (refDt != null)
                        res = Ephem.NaturalPrecessionLon(dt, refDt);
                    break;

                // The formula text is read from StarName, so a blank formula leaves the result at
                // 0.
                case AyanamsaModel.Formula:
                    // произвольная формула
                    if (!String.IsNullOrWhiteSpace(StarName))
                        res = AstroFormula.ParseDateDtx(StarName, dt, refDt);
                    break;
            }

            // Applied after every model's result, so nutation is added on top of the star, formula
            // and reference-date branches as well.
            if (_noNutation)
                res += Ephem.NutLong(dt);

            return res;
        }

        // найти имя звезды из Stars.xml
        private string FindStarKey()
        {
            // Underscores in the stored name become spaces. An exact key match is tried first,
            // then the table's own name parsing, for example "Spica" matching a differently
            // written key. If neither matches, the result is null.
            if (Model == AyanamsaModel.StarBased && !String.IsNullOrWhiteSpace(_starName))
            {
                string k = _starName.Replace('_', ' ').Trim();

                if (Config.stars.ContainsKey(k))
                    return k;
                else
                {
                    string n;
                    if (Config.stars.TryParseName(k, out n))
                        return n;
                }
            }
            return null;
        }

        /// <summary>
        /// получить полное имя звезды
        /// </summary>
        /// <returns></returns>
        public string FindStar()
        {
            // Returns the empty string when no star applies and null when a star name is set but
            // not found. Callers can therefore tell the two cases apart.
            if (Model == AyanamsaModel.StarBased && !String.IsNullOrWhiteSpace(_starName))
            {
                string k;
                if ((k = FindStarKey()) != null)
                    return Config.stars[k].FullName;
                return null;
            }
            return "";
        }

        public bool Equals(Ayanamsa other)
        {
            // All fields are compared except _isCustom, so a custom entry and a built-in entry
            // with the same data compare equal. A null star name counts as equal to an empty one.
            return (_name == other._name) &&
                    (_initVal == other._initVal) &&
                    (_initDate == other._initDate) &&
                    (_initDateBC == other._initDateBC) &&
                    (_precession == other._precession) &&
                    (_noNutation == other._noNutation) &&
                    (_model == other._model) &&
                    ((_starName ?? "") == (other._starName ?? "")) &&
                    (_starOnDate == other._starOnDate) &&
                    (_naturalPrecession == other._naturalPrecession);
        }
    }
}
