using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Garvevia
{
    using Conf = Config;

    public class AspectInfo
    {
        [XmlIgnore]
        public Aspect a = null;

        [XmlIgnore]
        public double orb;

        [XmlIgnore]
        public double orbOtherSide;

        [XmlIgnore]
        public double Speed;

        [XmlAttribute("Arc")]
        public double Arc;

        [XmlAttribute("R")]
        public bool Dexter = false;

        #region Property
        [XmlIgnore]
        public double OrbExact
        {
            get { return a?.OrbExact ?? 0; }
        }

        [XmlAttribute("Value")]
        public double Value
        {
            get { return a?.Value ?? -1; }
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return a?.Name ?? ""; }
        }

        public string NameExt
        {
            get { return !string.IsNullOrEmpty(Name) ? string.Format("{0} {1}", PropStr, Name) : ""; }
        }

        [XmlIgnore]
        public string KeyStr
        {
            // Unlike the other pass-throughs, this needs a to be set.
            get { return a.KeyStr; }
        }

        [XmlIgnore]
        public bool IsAspect
        {
            // Only orb is checked, never orbOtherSide.
            get { return a != null && OrbAbs <= orb; }
        }

        /// <summary>
        /// Применяется или сепарируется данный аспект.
        /// На примере транзита: сепарируется - когда (Value - Arc) Прямо и (Speed >= 0) или (Value - Arc) Обратно и (Speed < 0),
        /// иначе - применяется.
        /// 
        /// Сортировка кружка с аспектом
        /// </summary>
        [XmlAttribute("App")]
        public bool Applying
        {
            get
            {
                // Reduces to: dexter is applying when Arc is short of Value with Speed >= 0, or
                // past it with Speed < 0; sinister is the mirror. At Arc == Value both count as
                // applying when Speed >= 0.
                if (Dexter)
                    return Arc <= Value ? ((Speed >= 0) == Dexter ? true : false) : ((Speed >= 0) == Dexter ? false : true);
                else
                    return Arc < Value ? ((Speed < 0) == Dexter ? false : true) : ((Speed < 0) == Dexter ? true : false);
            }
            // The empty setter lets XmlSerializer write this computed value. On load the value is
            // discarded and recomputed.
            set
            {
            }
        }

        /// <summary>
        /// Реальный орбис аспекта: Прямо (-) или Обратно (+) только в том случае, когда - аспект.
        /// По реальному орбису проверяеяется вхождение в орбис аспекта транзита.
        /// </summary>
        [XmlAttribute("Orb")]
        public double OrbReal
        {
            // Negative while applying and positive while separating. 180 marks "not an aspect",
            // which lies outside any orb.
            get { return IsAspect ? (Applying ? -1 : 1) * OrbAbs : 180; }
            set
            {
            }
        }

        /// <summary>
        /// Точный аспект (exact) или нет
        /// </summary>
        [XmlAttribute("Exact")]
        public bool Exact
        {
            get { return IsAspect ? OrbAbs <= OrbExact : false; }
            set
            {
            }
        }
        
        /// <summary>
        /// Для выявления сильнейшего аспекта в данный момент - в ТР и в характеристиках
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public double Power
        {
            get
            {
                if (!IsAspect)
                    return 0;
                if (Exact)
                    return 1;
                double k = Major ? 1 : 0.7;
                // scale makes Power fall from k at zero orb to 0.1 at the orb edge for both kinds:
                // with k = 1, 10² − 1 = 99, so at |OrbReal| = orb the result is 1 / √(1 + 99) =
                // 0.1.
                double scale = Math.Pow(Misc.Sqr(k / 0.1) - 1, 1.0 / 3) / orb;
                return k / Math.Sqrt(1 + Math.Pow(Math.Abs(OrbReal * scale), 3));
            }
        }

        /// <summary>
        /// Орбис для проверок, с учётом Arc
        /// </summary>
        private double OrbVal
        {
            // Value − Arc brought into −180…180 so both directions compare by magnitude.
            get { return Misc.Range(Value - Arc, -180, 180); }
        }

        /// <summary>
        /// Модуль орбиса аспекта
        /// </summary>
        public double OrbAbs
        {
            get { return Math.Abs(OrbVal); }
        }

        /// <summary>
        /// Орбис с учётом направления на дексион
        /// </summary>
        public double OrbDex
        {
            // Signed to match Shift: dexter moves Arc up and sinister moves it down, so OrbDex /
            // Speed gives the days to exact.
            get { return (Dexter ? 1 : -1) * OrbVal; }
        }

        /// <summary>
        /// Орбис входа в аспект с учётом Applying
        /// </summary>
        public double OrbEnter
        {
            // Entry lies on the negative side. orb bounds the applying side and orbOtherSide
            // bounds the separating side, so the two swap with Applying.
            get { return Applying ? -orb : -orbOtherSide; }
        }

        /// <summary>
        /// Орбис выхода из аспекта с учётом Applying
        /// </summary>
        public double OrbLeave
        {
            get { return Applying ? orbOtherSide : orb; }
        }

        public double DaysToExact
        {
            // 100000 stands in for "never" when Speed is 0. Otherwise the result is negative once
            // exact is past. For example, dexter with Value 90, Arc 88 and Speed 0.5 gives 4 days.
            get { return Speed != 0 ? OrbDex / Speed : 100000; }
        }

        public double DaysToEnter
        {
            // Uses the same sign as OrbReal, where applying is negative. For example, applying
            // with orb 8, OrbReal −3 and |Speed| 1 gives −5, so the aspect was entered 5 days ago.
            get { return Speed != 0 ? (OrbEnter - OrbReal) / Math.Abs(Speed) : 100000; }
        }

        public double DaysToLeave
        {
            get { return Speed != 0 ? (OrbLeave - OrbReal) / Math.Abs(Speed) : 100000; }
        }

        public double DaysToEnterExact
        {
            get { return Speed != 0 ? (-OrbExact - OrbReal) / Math.Abs(Speed) : 100000; }
        }

        /// <summary>
        /// Во всех случаях - положительное число
        /// </summary>
        public double DaysToLeaveExact
        {
            get { return Speed != 0 ? (OrbExact - OrbReal) / Math.Abs(Speed) : 100000; }
        }

        /// <summary>
        /// Является ли данный аспект основным (соединение, секстиль, квадрат, тригон, оппозиция), или нет
        /// </summary>
        public bool Major
        {
            get { return a?.Major ?? false; }
        }

        public bool Enabled
        {
            // Index 0 of each flag array is major or exact, index 1 is the other case.
            get { return IsAspect ? (Conf.My.UseAspects[a.Type] && Conf.My.UseAspMajor[Major ? 0 : 1] && Conf.My.UseAspExact[Exact ? 0 : 1]) : false; }
        }

        public string ValueStr
        {
            get { return a?.ValueStr ?? ""; }
        }

        public string ValueStrExt
        {
            get { return !string.IsNullOrEmpty(ValueStr) ? string.Format("{0,3}{1}{2,1}", ValueStr, DexterStr.Substring(0, 1).ToLower(), ExactGlyph) : ""; }
        }

        /// <summary>
        /// Символический вид аспекта (знакогорафия)
        /// </summary>
        public string Symbol
        {
            get { return a?.Symbol ?? ""; }
        }

        /// <summary>
        /// Цвет аспекта (для графики)
        /// </summary>
        public Color Color
        {
            get { return a?.Color ?? Color.White; }
        }

        /// <summary>
        /// Вид аспекта
        /// </summary>
        public AspKind Kind
        {
            get { return a?.Kind ?? AspKind.Longitude; }
        }

        /// <summary>
        /// Это антисциа (для планет и точек - VOC и S) или не является (остальные)
        /// </summary>
        public bool Antis
        {
            get { return a?.Antis ?? false; }
        }

        public string DexterStr
        {
            get { return Dexter ? strDexter : strSinister; }
        }

        public string ApplyingStr
        {
            get { return Applying ? strApplying : strSeparating; }
        }

        public string ExactStr
        {
            get { return Exact ? strExact : ""; }
        }

        public AspType Type
        {
            get { return a?.Type ?? AspType.Other; }
        }

        /// <summary>
        /// Направленная треугольная зрительная пропо
        /// </summary>
        public string PropGlyph
        {
            get { return Dexter ? (Applying ? "↙" : "↖") : (Applying ? "↘" : "↗"); }
        }
        
        public string PropStr
        {
            get { return Applying ? string.Format(">{0}<", DexterStr.Substring(0, 1).ToLower() + ExactGlyph) : string.Format("<{0}>", DexterStr.Substring(0, 1).ToLower() + ExactGlyph); }
        }

        /// <summary>
        /// Смысл приложен (>) или сепарирован (<)
        /// </summary>
        public string AppSepStr
        {
            get { return Applying ? "><" : "<>"; }
        }

        public string ExactGlyph
        {
            get { return Exact ? AspectExactGlyph : ""; }
        }

        #endregion

        #region Constructor

        public AspectInfo() { }

        /// <summary>
        /// Создание копии и смещения даты на days
        /// </summary>
        /// <param name="ai"></param>
        public AspectInfo(AspectInfo ai, double days = 0)
        {
            a = ai.a;
            Dexter = ai.Dexter;

            orb = ai.orb;
            orbOtherSide = ai.orbOtherSide;

            Speed = ai.Speed;
            Arc = ai.Arc;

            if (days != 0)
                Shift(days);
        }

        /// <summary>
        /// Смещение даты на days
        /// </summary>
        /// <param name="days"></param>
        public void Shift(double days)
        {
            // Moves Arc as if days had passed. For example, Speed 1 over 2 days adds 2 for dexter
            // and subtracts 2 for sinister.
            Arc += Speed * days * (Dexter ? 1 : -1);
        }

        #endregion
        
        #region Static
        
        static string AspectExactGlyph = "*";

        public static string strDexter;
        public static string strSinister;
        public static string strApplying;
        public static string strSeparating;
        public static string strOrbis;
        public static string strExact;

        /// <summary>
        /// Localized labels are read once for all instances.
        /// </summary>
        static AspectInfo()
        {
            strDexter = Str.GetResourceString("Dexter");
            strSinister = Str.GetResourceString("Sinister");
            strApplying = Str.GetResourceString("Applying");
            strSeparating = Str.GetResourceString("Separating");
            strOrbis = Str.GetResourceString("Orb");
            strExact = Str.GetResourceString("Exact");
        }

        #endregion
    }
}
