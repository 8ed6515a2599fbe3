using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvevia
{
    /// <summary>
    /// A hash set of bodies, so each body is held at most once. Repeated entries in an initialiser
    /// or in a chain of Concat calls collapse to one.
    /// </summary>
    public class BodySet : System.Collections.Generic.HashSet<Body>
        {
        public BodySet() : base() { }
        public BodySet(IEnumerable<Body> set) : base(set) { }
        /// <summary>
        /// This is the deserialisation constructor that HashSet's ISerializable support calls.
        /// Without it, a serialised BodySet cannot be read back as this type.
        /// </summary>
        public BodySet(SerializationInfo info, StreamingContext context) : base (info, context)	{	}
        /// <summary>
        /// Allows BodySet(Body.Sun, Body.Moon) without building an array first.
        /// </summary>
        public BodySet(params Body[] args) : base(args)
        {
        }
        }

    /// <summary>
    /// Static fields are initialised in textual order when the class is first used, so a field may
    /// only use fields declared above it. The Config-based sets are read once at that moment and do
    /// not follow later configuration changes.
    /// </summary>
    public static class BodyGroup
    {
        // ***  основные группы тел

        public static BodySet None = new BodySet { Body.None };
        public static BodySet Planets = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto, Body.Chiron, Body.Cheiron, Body.Selena, Body.Lilith,
                                                      Body.NorthNode, Body.NorthNode_Swe, Body.BlackMoonLilith_Swe, Body.WhiteMoonSelena_Swe, Body.Liber, Body.Transpluto, Body.KalyBrahe, Body.BlackMoonLilith_Waldemath, Body.WhiteMoonSelena_Waldemath, Body.Vulkanus
        };
        /// <summary>
        /// Repeated names add nothing; the set holds nine distinct bodies.
        /// </summary>
        public static BodySet Septener = new BodySet { Body.Uranus, Body.Poseidon, Body.Hades, Body.Zeus, Body.Kronos, Body.Apollon, Body.Admetos, Body.Vulkanus, Body.Poseidon, Body.Hades, Body.Zeus, Body.Kronos, Body.Apollon, Body.Admetos, Body.Vulkanus, Body.Transpluto };
        public static BodySet AlwaysDirect = new BodySet { Body.Chiron, Body.Cheiron, Body.SouthNode, Body.NorthNode, Body.NorthNode_Swe, Body.Pholus, Body.Fortuna, Body.BlackMoonLili, Body.BlackMoonLilith_Swe, Body.BlackMoonLilith_Waldemath,
                                                            Body.WhiteMoonSelena_Swe, Body.WhiteMoonSelena_Waldemath, Body.SouthNode_Swe, Body.PurpleMoon, Body.FortunaArab, Body.Spirit, Body.Vertex, Body.Vertex_Campanus, Body.Vertex_Placidus, Body.Vertex_Porphyry, Body.RPAC_Placidus, Body.RPAC_Campanus, Body.RPAC_Porphyry,
                                                            Body.Aries_Campanus,Body.Taurus_Campanus, Body.Gemini_Campanus, Body.Cancer_Campanus, Body.Leo_Campanus, Body.Virgo_Campanus, Body.Libra_Campanus, Body.Scorpii_Campanus, Body.Sagittarius_Campanus, Body.Capricorb_Campanus, Body.Aquarius_Campanus, Body.Pisces_Campanus,
					                                        Body.Aries_Porphyry,Body.Taurus_Porphyry, Body.Gemini_Porphyry, Body.Cancer_Porphyry, Body.Leo_Porphyry, Body.Virgo_Porphyry, Body.Libra_Porphyry, Body.Scorpii_Porphyry, Body.Sagittarius_Porphyry, Body.Capricorb_Porphyry, Body.Aquarius_Porphyry, Body.Pisces_Porphyry,
                                                            Body.Aries_Placidus,Body.Taurus_Placidus, Body.Gemini_Placidus, Body.Cancer_Placidus, Body.Leo_Placidus, Body.Virgo_Placidus, Body.Libra_Placidus, Body.Scorpii_Placidus, Body.Sagittarius_Placidus, Body.Capricorb_Placidus, Body.Aquarius_Placidus, Body.Pisces_Placidus,
                                                            Body.ASC_otstoj,Body.ASC_otstoj_dcp,Body.ASC_otstoj_dcm, Body.MC_otstoj, Body.MC_otstoj_dcp,Body.MC_otstoj_dcm, Body.DSC_otstoj,Body.DSC_otstoj_dcp,Body.DSC_otstoj_dcm, Body.IC_otstoj, Body.IC_otstoj_dcp,Body.IC_otstoj_dcm, Body.MC_otstoj_Placidus,Body.MC_otstoj_Placidus_dcp,Body.MC_otstoj_Placidus_dcm,
                                                            Body.MC_otstoj_Porphyry,Body.MC_otstoj_Porphyry_dcp,Body.MC_otstoj_Porphyry_dcm, Body.Aries_Tum
        };
        /// <summary>
        /// Any exception thrown by Config here surfaces as a TypeInitializationException on the
        /// first use of BodyGroup. After that, every later use of BodyGroup fails the same way.
        /// </summary>
        public static BodySet OtherBodies = new BodySet(Config.Default.GetSecondPlanets());
        public static BodySet Asteroids = new BodySet { Body.Ceres, Body.Pallas, Body.Juno, Body.Vesta, Body.Pholus, Body.Chiron, Body.Cheiron };
        public static BodySet EphemLunarNodes = new BodySet { Body.NorthNode_Mean, Body.NorthNode_True, Body.SouthNode_Mean, Body.SouthNode_True, Body.CislaOfNorthNode, Body.ProtivoInJulian };
        public static BodySet EphemBlackMoons = new BodySet((Config.Default.GetMoonsBl()).Cast<Body>());
        public static BodySet EphemWhiteMoons = new BodySet((Config.Default.GetMoonsWh()).Cast<Body>());
        public static BodySet Hamburgers = new BodySet((Config.Default.GetHambLords()).Cast<Body>());
        public static BodySet Fictive = new BodySet { Body.Fortuna, Body.FortunaArab, Body.PoF, Body.Sivostib, Body.Synastrial_Ceustral, Body.Synastrial_Dispozitor_Septenar, Body.Synastrial_Dispozitor_Customisable, Body.Synastrial_Dispozitor_Powers, 
                                                           Body.Synastrial_Dispozitor_Houses, Body.Synastrial_Dispozitor_Signs, Body.Spirit, Body.BlackMoonLili, Body.Schele, Body.Proserpina, Body.Selena, Body.BlackMoonLilith_Swe, Body.WhiteMoonSelena_Swe,  
                                                           Body.WhiteMoonSelena_Waldemath, Body.BlackMoonLilith_Waldemath, Body.BlackMoonLilith_True_Waldemath, Body.WhiteMoonSelena_True_Waldemath, Body.Fortuna_Waldemath, Body.Fortuna_True_Waldemath, Body.EjectedPlanets };
        public static BodySet Houses = new BodySet { Body.House1, Body.House2, Body.House3, Body.House4, Body.House5, Body.House6, Body.House7, Body.House8, Body.House9, Body.House10, Body.House11, Body.House12 };
        public static BodySet Axes = new BodySet { Body.ASC, Body.IC, Body.DSC, Body.MC };
        public static BodySet Cusps = new BodySet { Body.ASC, Body.IC, Body.DSC, Body.MC, Body.Vertex };
        public static BodySet TrueAxes = new BodySet { Body.ASC_true, Body.IC_true, Body.DSC_true, Body.MC_true };
        public static BodySet HouseObjs = new BodySet { Body.ASC, Body.IC, Body.DSC, Body.MC, Body.NN_house, Body.SN_house, Body.Vertex, Body.Hyleg, Body.Antihyleg, Body.NastHyleg };
        public static BodySet Parts = new BodySet { Body.Part_ASC, Body.Part_DSC, Body.Part_MC, Body.Part_IC };
        public static BodySet TranzitPoints = new BodySet { Body.ParallelTransPeriod, Body.ParallelTransNight, Body.ParallelTransDay, Body.RaytTransPeriod, Body.RaytTransNight, Body.RaytTransDay };
        public static BodySet LunarNodes = new BodySet { Body.NorthNode_Swe, Body.SouthNode_Swe, Body.NorthNode_True, Body.SouthNode_True};
        public static BodySet BwMoons = new BodySet { Body.BlackMoonLili, Body.Schele, Body.Proserpina, Body.BlackMoonLilith_Swe, Body.BlackMoonLilith_Waldemath, Body.BlackMoonLilith_True_Waldemath, Body.WhiteMoonSelena_Swe, Body.WhiteMoonSelena_Waldemath,
                                                      Body.WhiteMoonSelena_True_Waldemath
        };
        public static BodySet VirtualStars = new BodySet((Config.Default.GetVirtualStars()).Cast<Body>());
        public static BodySet Signs = new BodySet { Body.Aries, Body.Taurus, Body.Gemini, Body.Cancer, Body.Leo, Body.Virgo, Body.Libra, Body.Scorpio, Body.Sagittarius, Body.Capricorn, Body.Aquarius, Body.Pisces };
        public static BodySet MainPlanets = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn };
        public static BodySet Customizable = new BodySet(Config.Default.GetFictiveBodies());
        public static BodySet AdditionalEphemObjs = new BodySet(Config.ephemeris.IdAdditionals);
        public static BodySet EphemBodiesConst = new BodySet { Body.Sun, Body.Moon, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto, Body.CeresJulian, Body.PallasJulian, Body.JunoJulian, Body.VestaJulian, Body.Chiron,
                                                               Body.NorthNode_Mean, Body.NorthNode_True, Body.SouthNode_Mean, Body.SouthNode_True, Body.CislaOfNorthNode, Body.ProtivoInJulian, Body.CeresJulian, Body.PallasJulian, Body.JunoJulian, Body.VestaJulian, Body.Chiron, Body.NorthNode,
            Body.Selena, Body.Lilith, Body.NorthNode_Swe,Body.CislaOfNorthNode_Swe, Body.ProtivoInJulian_Swe, Body.BlackMoonLilith_Swe, Body.WhiteMoonSelena_Swe, Body.BlackMoonLilith_Waldemath,  Body.WhiteMoonSelena_Waldemath, Body.Liber, Body.Cheiron, Body.KalyBrahe, Body.Vulkanus, Body.Transpluto,
            Body.SouthNode_Swe, Body.Arabs_Fortune
        };
        public static BodySet MainBodies;
        /// <summary>
        /// Must stay below VirtualStars, Fictive and Customizable. If moved above them, it would
        /// Concat a null field and break type initialisation.
        /// </summary>
        public static BodySet Virtual = new BodySet(VirtualStars.Concat(Fictive).Concat(Customizable));

        // *** хелперы
        public static SortedSet<Body> AspTableDefault = new SortedSet<Body>(Planets.Concat(Asteroids));
        /// <summary>
        /// Holds both planets and signs, so IsDiurnal answers for either kind of body.
        /// </summary>
        public static BodySet Diurnal = new BodySet { Body.Sun, Body.Jupiter, Body.Saturn, Body.Aries, Body.Cancer, Body.Leo, Body.Libra, Body.Sagittarius, Body.Capricorn, Body.Aquarius };
        public static BodySet Nocturnal = new BodySet { Body.Moon, Body.Venus, Body.Mars, Body.Taurus, Body.Gemini, Body.Virgo, Body.Scorpio, Body.Pisces };
        /// <summary>
        /// Sun, Moon, Mars and several others are in both Masculine and Feminine, so the two sets
        /// are not complements. Test the set you need rather than negating the other.
        /// </summary>
        public static BodySet Masculine = new BodySet { Body.Aries, Body.Leo, Body.Gemini, Body.Sagittarius, Body.Libra, Body.Aquarius, Body.Sun, Body.Moon, Body.Jupiter, Body.Saturn, Body.Mars, Body.Uranus, Body.Venus, Body.Mercury, Body.Neptune,
                                                        Body.Cheiron, Body.Chiron, Body.Lilith, Body.Selena, Body.Schele, Body.BlackMoonLilith_Swe, Body.WhiteMoonSelena_Swe, Body.WhiteMoonSelena_Waldemath, Body.BlackMoonLilith_Waldemath
        };
        public static BodySet Feminine = new BodySet { Body.Taurus, Body.Virgo, Body.Cancer, Body.Scorpio, Body.Pisces, Body.Capricorn, Body.Pluto, Body.Moon, Body.Neptune, Body.Venus, Body.Saturn, Body.Sun, Body.Mars, Body.Jupiter, Body.Mercury,
                                                       Body.Uranus, Body.Selena, Body.Lilith, Body.Chiron, Body.Proserpina, Body.Pholus, Body.Cheiron, Body.BlackMoonLilith_Waldemath, Body.WhiteMoonSelena_Waldemath,
                                                       Body.WhiteMoonSelena_Swe, Body.BlackMoonLilith_Swe, Body.Proserpina, Body.BlackMoonLili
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
            // Builds a new set on every read and reads Config.customObj each time, so the result
            // follows the current custom objects. Keep the result in a local variable rather than
            // reading the property inside a loop.
            get { return new BodySet(EphemBodiesConst.Concat(Config.customObj.GetEphemBodies())); }
        }

        public static BodySet EphemBodies
        {
            // Reading this also builds EphemBodiesDispl, so one read creates two sets.
            get { return new BodySet(EphemBodiesDispl.Concat(AdditionalEphemObjs)); }
        }

        public static BodySet DisplayedBodies
        {
            // Includes custom objects, except those in the black or white moon sets and the lot
            // keys.
            get	{ return new BodySet(Planets.Concat(OtherBodies).Concat(LunarNodes).Concat(BwMoons).Concat(Asteroids).Concat(Hamburgers).Concat(HouseObjs).Concat(Parts).Concat(TranzitPoints).Concat(VirtualStars).Concat(Fictive).Concat(Config.customObj.Keys.Except(EphemWhiteMoons).Except(EphemBlackMoons).Except(Config.customObj.LotKeys))); }
        }

        public static BodySet PowerfulBodies
        {
            get	{ return new BodySet(Planets.Concat(OtherBodies).Concat(LunarNodes).Concat(BwMoons).Concat(Asteroids).Concat(Hamburgers).Concat(Fictive).Concat(Config.customObj.GetEphemBodies())); }
        }

        // *** наборы тел для выполнения синастрии и пр. операций с 2 и более наборами тел

        public static SortedSet<Body> ObjSetPoints
        {
            // A SortedSet orders by the numeric Body value, not by the order of this Concat chain.
            get	{ return new SortedSet<Body>(Planets.Concat(OtherBodies).Concat(LunarNodes).Concat(BwMoons).Concat(Asteroids).Concat(Hamburgers).Concat(Houses).Concat(HouseObjs).Concat(Parts).Concat(TranzitPoints).Concat(VirtualStars).Concat(Fictive)
                                            .Concat(Config.customObj.Keys.Except(EphemWhiteMoons).Except(EphemBlackMoons).Except(Config.customObj.LotKeys))); }
        }

        // *** наборы тел для обхода в Printer Подписи`
        public static BodySet LblBodies
        {
            get	{	return new BodySet(ObjSetPoints.Concat(Signs));	}
        }


        // *** наборы тел для обхода в Printer Отображение`
        public static BodySet Points
        {
            get { return new BodySet(HouseObjs.Concat(Parts).Concat(TranzitPoints).Concat(Config.customObj.GetPoints()));}
        }

        public static BodySet CalcPoints
        {
            get { return new BodySet(EphemBodies.Concat(Houses).Concat(Points).Concat(HouseObjs).Concat(TrueAxes));}
        }

        public static BodySet HouseRelated
        {
            // MPSM is removed after the union, so it stays out even if a house object or custom
            // point supplies it.
            get { return new BodySet(Houses.Concat(HouseObjs).Concat(Parts).Concat(Config.customObj.GetPoints()).Except(new Body[]{Body.MPSM})); }
        }

        // *** глифы домов
        public static Body House(int i)
        {
            // The index is zero-based: 0 gives House1, 11 gives House12, and anything outside
            // 0..11 gives None. This relies on House1..House12 being consecutive in Body.
            if (i >= 0) return (i < 12 ? Body.House1 + i : Body.None); else return Body.None;
		}

        public static Body AsHouse(this Int32 i) { return House(i); }
        /// <summary>
        /// A byte is never negative, so only the upper bound applies; 200 gives None.
        /// </summary>
        public static Body AsHouse(this Byte i) { return House(i); }

        // *** глифы знаков
        public static Body Sign(int i) // начинается с 0
        {
            // 0 gives Aries, 3 gives Cancer and 11 gives Pisces. This needs Aries..Pisces to be
            // consecutive in Body.
            if (i >= 0) return (i < 12 ? Body.Aries + i : Body.None); else return Body.None;
        }
        public static Body AsSign(this Int32 i) { return Sign(i); }
        public static Body AsSign(this Byte i) { return Sign(i); }


        // *** группы тел
        public static bool BodyInGroup(this Body body, BodySet group) { return group.Contains(body); }
        /// <summary>
        /// These range tests count every Body member between the bounds. A member inserted inside a
        /// range would change the answer.
        /// </summary>
        public static bool IsHouse(this Body body) { return (body >= Body.House1) && (body <= Body.House12); }
        public static bool IsSign(this Body body) { return (body >= Body.Aries) && (body <= Body.Pisces); }
        /// <summary>
        /// Every Body member from Star_Eridan to Star_Mintaka counts as a star.
        /// </summary>
        public static bool IsStar(this Body body) { return (body >= Body.Star_Eridan) && (body <= Body.Star_Mintaka); }


        // *** матрица синастрического синтеза элемент-качество
        public static Body[,] syntMatrix = new Body[,] { // проще хардкодить матрицу целиком, чем заморачиваться с тригонометрией
        // element      Кардинальный, Фиксированый, Мутабельный
        /* Саламандра */   {Body.Agni, Body.PhoenixForge,Body.Vulcano},
        /* Гном      */     { Body.Vulcano, Body.GreenDragon, Body.Hekhla},
        /* Сильф       */   {Body.PurpleAir, Body.Hekhla, Body.Avenghara},
        /* Ундина   */     {Body.RiverAethers,Body.PhoenixForge,Body.Vulcano }
        };

        /// <summary>
        /// Rows are the four elements starting at Fire, and columns are the three modes starting at
        /// Cardinal. Any other body gives an index outside the 4×3 matrix and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static Body ElModeSynthesis(Body element, Body mode) { return syntMatrix[element - Body.Fire, mode - Body.Cardinal]; }
        /// <summary>
        /// Signs cycle through four elements in zodiac order: Aries (0) gives Fire, Taurus (1)
        /// gives Fire+1, Leo (4) gives Fire again, and Pisces (11) gives Fire+3. For a body below
        /// Aries, the C# remainder is negative.
        /// </summary>
        public static Body Element(this Body sign) { return Body.Fire + ((sign - Body.Aries) % 4); }
        /// <summary>
        /// Signs cycle through three modes: Aries (0) gives Cardinal, Gemini (2) gives Cardinal+2,
        /// Cancer (3) gives Cardinal again, and Pisces (11) gives Cardinal+2.
        /// </summary>
        public static Body Mode(this Body sign) { return Body.Cardinal + ((sign - Body.Aries) % 3); }

        public static bool IsDiurnal(this Body pl) { return Diurnal.Contains(pl); }
        public static bool IsNocturnal(this Body pl) { return Nocturnal.Contains(pl); }
        /// <summary>
        /// Rebuilds the whole PowerfulBodies set on every call, including a fresh read of custom
        /// objects.
        /// </summary>
        public static bool IsPowerful(this Body pl) { return PowerfulBodies.Contains(pl); }

    }
}
