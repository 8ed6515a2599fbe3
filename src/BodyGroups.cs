/*
 * Collects named sets of Body values and helpers that classify a Body by group, house, sign,
 * element and mode. Fixed groups are static fields built once when BodyGroup is first used. Groups
 * that depend on configuration are properties that build a fresh BodySet from Config.customObj on
 * every read, so they follow configuration changes at the cost of an allocation per call. The
 * index and range helpers rely on houses, signs, elements and modes being consecutive runs of Body
 * values. ElModeSynthesis inverts Element and Mode through a hard-coded matrix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvevia
{
    /// <summary>
    /// A hash set of Body values under its own name; duplicates given to a constructor collapse to
    /// one entry, and enumeration order is not guaranteed to follow the order the bodies were
    /// listed in.
    /// </summary>
    public class BodySet : System.Collections.Generic.HashSet<Body>
        {
        public BodySet() : base() { }
        public BodySet(IEnumerable<Body> set) : base(set) { }
        public BodySet(SerializationInfo info, StreamingContext context) : base (info, context)	{	}
        public BodySet(params Body[] args) : base(args)
        {
        }
        }

    /// <summary>
    /// Static fields are initialised in textual order when the class is first used, so a field may
    /// only use fields declared above it.
    /// </summary>
    public static class BodyGroup
    {
        // ***  основные группы тел

        public static BodySet None = new BodySet { Body.None };
        /// <summary>
        /// These fields are public and mutable, so changing one changes it for every caller.
        /// Properties re-read it on each get, while fields built from it, such as Virtual, copied
        /// it once at initialisation.
        /// </summary>
        public static BodySet Planets = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto, Body.Chiron, Body.Selena, Body.BlackMoon,
                                                      Body.NorthNode, Body.Isida, Body.Vulcanus
        };
        /// <summary>
        /// The seven classical planets, the rulers of the firdaria and of SeptenerRuler.
        /// </summary>
        public static BodySet Septener = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn };
        public static BodySet AlwaysDirect = new BodySet { Body.Chiron, Body.SouthNode, Body.NorthNode, Body.Pholus, Body.PartFortune, Body.BlackMoon,
                                                            Body.WhiteMoon, Body.PartSpirit, Body.Vertex
        };
        /// <summary>
        /// Bodies taken out of the asteroids and fictive bodies to stand beside the planets. No
        /// configuration names any, so the set is empty.
        /// </summary>
        public static BodySet OtherBodies = new BodySet();
        /// <summary>
        /// Chiron and Pholus also sit in other groups such as Planets and AlwaysDirect; unions of
        /// these groups keep one copy because the result is a set.
        /// </summary>
        public static BodySet Asteroids = new BodySet { Body.Ceres, Body.Pallas, Body.Juno, Body.Vesta, Body.Pholus, Body.Chiron };
        public static BodySet EphemLunarNodes = new BodySet { Body.MeanNode, Body.TrueNode };
        public static BodySet EphemBlackMoons = new BodySet { Body.MeanLilith, Body.TrueLilith };
        public static BodySet EphemWhiteMoons = new BodySet { Body.WhiteMoon };
        public static BodySet Hamburgers = new BodySet { Body.Cupido, Body.Hades, Body.Zeus, Body.Kronos, Body.Apollon, Body.Admetos, Body.Vulcanus, Body.Poseidon };
        public static BodySet Fictive = new BodySet { Body.PartFortune, Body.PartSpirit, Body.BlackMoon, Body.Proserpina, Body.Selena, Body.WhiteMoon };
        public static BodySet Houses = new BodySet { Body.Asc, Body.h2, Body.h3, Body.IC, Body.h5, Body.h6, Body.Dsc, Body.h8, Body.h9, Body.MC, Body.h11, Body.h12 };
        public static BodySet Axes = new BodySet { Body.Asc, Body.IC, Body.Dsc, Body.MC };
        public static BodySet Cusps = new BodySet { Body.Asc, Body.IC, Body.Dsc, Body.MC, Body.Vertex };
        public static BodySet TrueAxes = new BodySet { Body.TrueAsc, Body.TrueIC, Body.TrueDsc, Body.TrueMC };
        public static BodySet HouseObjs = new BodySet { Body.Asc, Body.IC, Body.Dsc, Body.MC, Body.EastPoint, Body.CoAsc, Body.PolarAsc, Body.Vertex };
        public static BodySet Parts = new BodySet { Body.PartFortune, Body.PartSickness, Body.PartSpirit, Body.MPSM };
        public static BodySet TranzitPoints = new BodySet { Body.PartLife, Body.PartMortal, Body.PartHoroLife, Body.PartAgeHuber, Body.PartAgeMann, Body.PartAgeBevan };
        public static BodySet LunarNodes = new BodySet { Body.NorthNode, Body.SouthNode };
        public static BodySet BwMoons = new BodySet { Body.BlackMoon, Body.Proserpina, Body.WhiteMoon };
        public static BodySet VirtualStars = new BodySet { Body.m0, Body.m1, Body.m2, Body.m3, Body.m4 };
        public static BodySet Signs = new BodySet { Body.Aries, Body.Taurus, Body.Gemini, Body.Cancer, Body.Leo, Body.Virgo, Body.Libra, Body.Scorpio, Body.Sagittarius, Body.Capricorn, Body.Aquarius, Body.Pisces };
        public static BodySet MainPlanets = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn };
        public static BodySet Customizable = new BodySet { Body.Proserpina, Body.WhiteMoon, Body.Tistar, Body.Aza, Body.Rapitvina, Body.Sataves, Body.Rasi, Body.Haurang, Body.Vanand, Body.Vakshya, Body.Surya, Body.Isida, Body.Dharma, Body.Anubis, Body.Osiris };
        public static BodySet AdditionalEphemObjs = new BodySet { Body.Proserpina, Body.LastSyzygy, Body.MeanArta };
        public static BodySet EphemBodiesConst = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto, Body.Ceres, Body.Pallas, Body.Juno, Body.Vesta, Body.Chiron,
                                                               Body.MeanNode, Body.TrueNode, Body.MeanLilith, Body.TrueLilith, Body.Pholus
        };
        public static BodySet MainBodies = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto };
        /// <summary>
        /// Copied from VirtualStars, Fictive and Customizable at initialisation, so those three
        /// must be declared above it, and later changes to them do not reach this set.
        /// </summary>
        public static BodySet Virtual = new BodySet(VirtualStars.Concat(Fictive).Concat(Customizable));

        // *** хелперы
        public static SortedSet<Body> AspTableDefault = new SortedSet<Body>(Planets.Concat(Asteroids));
        /// <summary>
        /// Diurnal and Nocturnal mix planets and signs; a body in neither, such as Mercury or any
        /// house, makes both IsDiurnal and IsNocturnal return false.
        /// </summary>
        public static BodySet Diurnal = new BodySet { Body.Sun, Body.Jupiter, Body.Saturn, Body.Aries, Body.Cancer, Body.Leo, Body.Libra, Body.Sagittarius, Body.Capricorn, Body.Aquarius };
        public static BodySet Nocturnal = new BodySet { Body.Moon, Body.Venus, Body.Mars, Body.Taurus, Body.Gemini, Body.Virgo, Body.Scorpio, Body.Pisces };
        public static BodySet Masculine = new BodySet { Body.Aries, Body.Leo, Body.Gemini, Body.Sagittarius, Body.Libra, Body.Aquarius, Body.Sun, Body.Moon, Body.Jupiter, Body.Saturn, Body.Mars, Body.Uranus, Body.Venus, Body.Mercury, Body.Neptune,
                                                        Body.Chiron, Body.BlackMoon, Body.Selena
        };
        /// <summary>
        /// Every non-sign body in Masculine is also in Feminine, and only the signs are split six
        /// and six, so for planets membership in one set says nothing about the other.
        /// </summary>
        public static BodySet Feminine = new BodySet { Body.Taurus, Body.Virgo, Body.Cancer, Body.Scorpio, Body.Pisces, Body.Capricorn, Body.Pluto, Body.Moon, Body.Neptune, Body.Venus, Body.Saturn, Body.Sun, Body.Mars, Body.Jupiter, Body.Mercury,
                                                       Body.Uranus, Body.Selena, Body.BlackMoon, Body.Chiron, Body.Proserpina, Body.Pholus
        };
		/// <summary>
        /// Все тела, которые могут управлять знаками (дневные\ ночные\ королли\ альмутены\ владыки триплицитов), без воображаемых точек
		/// </summary>
        public static BodySet CanBeARuler = new BodySet { Body.Sun, Body.Moon, Body.Jupiter, Body.Saturn, Body.Mars, Body.Venus, Body.Mercury };

        /// <summary>
        /// Весь набор наиболее полезных в смысле дирекций точек - для отображения на колесе, обновления запросов, списка запросов и пр
        /// </summary>		
        public static BodySet EphemBodiesDispl
        {
            // Each read unions the fixed ephemeris bodies with whatever GetEphemBodies currently
            // returns.
            get { return new BodySet(EphemBodiesConst.Concat(Config.customObj.GetEphemBodies())); }
        }

        public static BodySet EphemBodies
        {
            get { return new BodySet(EphemBodiesDispl.Concat(AdditionalEphemObjs)); }
        }

        public static BodySet DisplayedBodies
        {
            // Only the configured custom keys are filtered: the ephemeris white and black moon
            // keys and lot keys are dropped from that sequence alone, so WhiteMoon still arrives
            // through BwMoons and Fictive.
            get	{ return new BodySet(Planets.Concat(OtherBodies).Concat(LunarNodes).Concat(BwMoons).Concat(Asteroids).Concat(Hamburgers).Concat(HouseObjs).Concat(Parts).Concat(TranzitPoints).Concat(VirtualStars).Concat(Fictive).Concat(Config.customObj.Keys.Except(EphemWhiteMoons).Except(EphemBlackMoons).Except(Config.customObj.LotKeys))); }
        }

        public static BodySet PowerfulBodies
        {
            // Unlike DisplayedBodies it leaves out house objects, parts, transit points and
            // virtual stars, and it takes GetEphemBodies instead of the filtered custom keys.
            get	{ return new BodySet(Planets.Concat(OtherBodies).Concat(LunarNodes).Concat(BwMoons).Concat(Asteroids).Concat(Hamburgers).Concat(Fictive).Concat(Config.customObj.GetEphemBodies())); }
        }

        // *** наборы тел для выполнения синастрии и пр. операций с 2 и более наборами тел

        public static SortedSet<Body> ObjSetPoints
        {
            // Same members as DisplayedBodies plus Houses, held in a SortedSet so that enumeration
            // follows Body order instead of hash order.
            get	{ return new SortedSet<Body>(Planets.Concat(OtherBodies).Concat(LunarNodes).Concat(BwMoons).Concat(Asteroids).Concat(Hamburgers).Concat(Houses).Concat(HouseObjs).Concat(Parts).Concat(TranzitPoints).Concat(VirtualStars).Concat(Fictive)
                                            .Concat(Config.customObj.Keys.Except(EphemWhiteMoons).Except(EphemBlackMoons).Except(Config.customObj.LotKeys))); }
        }

        // *** наборы тел для обхода в Printer Подписи`
        public static BodySet LblBodies
        {
            // Copying into a hash set means the Body order of ObjSetPoints is not guaranteed to
            // survive; Signs are added on top.
            get	{	return new BodySet(ObjSetPoints.Concat(Signs));	}
        }


        // *** наборы тел для обхода в Printer Отображение`
        public static BodySet Points
        {
            get { return new BodySet(HouseObjs.Concat(Parts).Concat(TranzitPoints).Concat(Config.customObj.GetPoints()));}
        }

        public static BodySet CalcPoints
        {
            // Reading this queries the configuration twice, once through EphemBodies and once
            // through Points; HouseObjs, which arrives both directly and via Points, is merged.
            get { return new BodySet(EphemBodies.Concat(Houses).Concat(Points).Concat(HouseObjs).Concat(TrueAxes));}
        }

        public static BodySet HouseRelated
        {
            // Except applies to the whole chain, so MPSM, brought in by Parts, is removed even if
            // GetPoints also returns it.
            get { return new BodySet(Houses.Concat(HouseObjs).Concat(Parts).Concat(Config.customObj.GetPoints()).Except(new Body[]{Body.MPSM})); }
        }

        // *** глифы домов
        public static Body House(int i)
        {
            // The index is zero-based: 0 gives Asc, 11 gives h12, and anything outside
            // 0..11 gives None. This relies on Asc..h12 being consecutive in Body.
            if (i >= 0) return (i < 12 ? Body.Asc + i : Body.None); else return Body.None;
		}

        public static Body AsHouse(this Int32 i) { return House(i); }
        /// <summary>
        /// A Byte widens to int and can never reach the negative branch; values 12 to 255 still
        /// give None.
        /// </summary>
        public static Body AsHouse(this Byte i) { return House(i); }

        // *** глифы знаков
        public static Body Sign(int i) // начинается с 0
        {
            // Zero-based like House: 0 gives Aries, 11 gives Pisces, anything else gives None. It
            // relies on Aries..Pisces being consecutive in Body.
            if (i >= 0) return (i < 12 ? Body.Aries + i : Body.None); else return Body.None;
        }
        public static Body AsSign(this Int32 i) { return Sign(i); }
        public static Body AsSign(this Byte i) { return Sign(i); }


        // *** группы тел
        public static bool BodyInGroup(this Body body, BodySet group) { return group.Contains(body); }
        public static bool IsHouse(this Body body) { return (body >= Body.Asc) && (body <= Body.h12); }
        public static bool IsSign(this Body body) { return (body >= Body.Aries) && (body <= Body.Pisces); }
        /// <summary>
        /// Every Body member from m0 to m4 (the stars by magnitude) counts as a star.
        /// </summary>
        public static bool IsStar(this Body body) { return (body >= Body.m0) && (body <= Body.m4); }


        // *** матрица синастрического синтеза элемент-качество
        public static Body[,] syntMatrix = new Body[,] { // проще хардкодить матрицу целиком, чем заморачиваться с тригонометрией
        // element      Кардинальный, Фиксированый, Мутабельный
        /* Саламандра */   {Body.Aries, Body.Leo,Body.Sagittarius},
        /* Гном      */     { Body.Capricorn, Body.Taurus, Body.Virgo},
        /* Сильф       */   {Body.Libra, Body.Aquarius, Body.Gemini},
        /* Ундина   */     {Body.Cancer,Body.Scorpio,Body.Pisces }
        };

        /// <summary>
        /// The row is element - Fire and the column is mode - Cardinal, so a value outside four
        /// elements or three modes throws IndexOutOfRangeException. For each of the twelve signs s,
        /// ElModeSynthesis(s.Element(), s.Mode()) returns s; Scorpio, for example, gives row 3,
        /// column 1.
        /// </summary>
        public static Body ElModeSynthesis(Body element, Body mode) { return syntMatrix[element - Body.Fire, mode - Body.Cardinal]; }
        /// <summary>
        /// This cycles with period four. Leo sits four values after Aries, so 4 % 4 = 0 gives Fire.
        /// Capricorn sits nine after, so 9 % 4 = 1 gives the matrix's second row. Non-sign input is
        /// not checked.
        /// </summary>
        public static Body Element(this Body sign) { return Body.Fire + ((sign - Body.Aries) % 4); }
        /// <summary>
        /// This cycles with period three. Leo gives 4 % 3 = 1, that is Cardinal + 1, the column
        /// where the matrix holds Leo.
        /// </summary>
        public static Body Mode(this Body sign) { return Body.Cardinal + ((sign - Body.Aries) % 3); }

        public static bool IsDiurnal(this Body pl) { return Diurnal.Contains(pl); }
        public static bool IsNocturnal(this Body pl) { return Nocturnal.Contains(pl); }
        /// <summary>
        /// Because PowerfulBodies is a property, each call builds the whole union and queries the
        /// configuration again.
        /// </summary>
        public static bool IsPowerful(this Body pl) { return PowerfulBodies.Contains(pl); }

    }
}
