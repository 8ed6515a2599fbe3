/*
 * Rewrites stored interpretation keys into dotted keys built from Body enum names. ParseKey is the
 * entry point. For type "G1" or an empty type it runs ParseLegacyKey, which picks one legacy
 * format by regex or by suffix and decodes its numeric body, sign and house parts with
 * ParseBodyNum, ParseSignNum and ParseHouseNum. For any type other than "G1" it then runs
 * ParseKeyNames, which swaps name-like parts for Body names using lookup tables. Those tables are
 * filled once in the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Garvevia
{
    public class LibKeyConversion
    {
        /// <summary>
        /// Body number, then z (sign) or h (house), then a number, with an optional leading A.
        /// IsMatch is unanchored, so this also matches inside longer keys such as combined ones.
        /// </summary>
        private Regex old_Obj_in = new Regex("A*?\\d+[zh]\\d+", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches legacy aspect keys anywhere in the key. ParseLegacyKey also requires a dot and
        /// splits on '.' itself instead of using these groups.
        /// </summary>
        private readonly Regex old_Asp = new Regex("t*?\\d+\\.(t*?\\d+)|nomaj|(~*?[pPA])\\.\\d+(\\.n*?(t*?\\d+)|nomaj|(~*?[pPA]))*?", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// The capturing group keeps the separator in Split's result, so "12z3" gives
        /// ["12","z","3"] and index 1 tells sign from house.
        /// </summary>
        private readonly Regex old_Obj_in_sp = new Regex("([zh])", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// Body with two location parts: Split by old_Obj_in_sp yields five items, [body, z|h, n,
        /// z|h, n].
        /// </summary>
        private readonly Regex old_Obj_comb = new Regex("A*?\\d+[zh]\\d+[zh]\\d+", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private readonly Regex old_SunAsc = new Regex("sun\\d+asc\\d+", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// Capturing digit groups: "sun3asc5" splits into ["sun","3","asc","5",""], so the sign
        /// numbers sit at indexes 1 and 3.
        /// </summary>
        private readonly Regex old_SunAsc_sp = new Regex("(\\d+)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private readonly Regex old_Obj_in_t = new Regex("A*?\\d+h[nt]\\d+", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// "5ht3" splits into ["5","ht","3"]; the two-letter separator says which side gets the
        /// apostrophe marker.
        /// </summary>
        private readonly Regex old_Obj_in_t_sp = new Regex("(h[nt])", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>
        /// bod2 and bod3 map the first two or three letters of a Body name to that name, and bodloc
        /// maps display descriptions with '_' for spaces. bodloc compares case by current culture,
        /// the others invariantly.
        /// </summary>
        private Dictionary<string, string> bod2 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, string> bod3 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, string> bodloc = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// House-cusp keys back to angle names, used only when ParseKey is called with toBody.
        /// </summary>
        private Dictionary<string, string> keyToBody = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) { { "h1", "Asc" }, { "h4", "IC" }, { "h7", "Dsc" }, { "h10", "MC" } };

        public LibKeyConversion()
        {
            // Body values 1 to 16 plus the Hamburgers group; only these get two-letter prefixes.
            var bodiesNames = new HashSet<EnumItem<Body>>(EnumList<Body>.GetEnumItemList().Where(ei => (int)ei.EnumValue > 0 && (int)ei.EnumValue < 17).Union(EnumList<Body>.GetEnumItemList(BodyGroup.Hamburgers)));
            var bodies = new HashSet<EnumItem<Body>>(bodiesNames.Union(EnumList<Body>.GetEnumItemList(BodyGroup.Asteroids)).Union(EnumList<Body>.GetEnumItemList(BodyGroup.Signs)));
            var houseObjsAndFics = new HashSet<EnumItem<Body>>(EnumList<Body>.GetEnumItemList(BodyGroup.HouseObjs).Union(EnumList<Body>.GetEnumItemList(BodyGroup.Fictive)));
            foreach (var item in bodies)
            {                
                var valAr = item.EnumValue.ToString();
                if (bodiesNames.Contains(item))
                {
                    // Indexer assignment lets a later body with the same prefix overwrite an
                    // earlier one, so a prefix clash is settled by the set's enumeration order.
                    // Names shorter than three letters would make Substring throw and fail
                    // construction.
                    bod2[valAr.Substring(0, 2)] = valAr;
                }
                bod3[valAr.Substring(0, 3)] = valAr;
                bodloc[item.Description.Replace(' ', '_')] = valAr;
            }
            foreach (var item in houseObjsAndFics)
            {
                var valAr = item.EnumValue.ToString();
                bodloc[item.Description.Replace(' ', '_')] = valAr;
            }
            // Add throws on a duplicate key, so these fixed aliases must not also arise from an
            // enum description.
            bodloc.Add("EqAsc", Body.EastPoint.ToString());
            bodloc.Add("Fortune", Body.PartFortune.ToString());
            bodloc.Add("Cross", Body.PartSickness.ToString());
            bodloc.Add("Spirit", Body.PartSpirit.ToString());
            bod3.Add("For", Body.PartFortune.ToString());
            bod3.Add("Spi", Body.PartSpirit.ToString());
            bod3.Add("Kre", Body.PartSickness.ToString());
            // Which of WhiteMoon and Selena ToString gives differs between runtimes: "Whi" may be there already.
            bod3["Whi"] = Body.WhiteMoon.ToString();
            bod3.Add("Lil", Body.BlackMoon.ToString());
            bod3.Add("Rah", Body.NorthNode.ToString());
            bod3.Add("Mon", Body.Moon.ToString());
            bod3.Add("Lun", Body.Moon.ToString());
            bodloc.Add("Ket", Body.SouthNode.ToString());
            bodloc.Add("Lilith", Body.BlackMoon.ToString());
            bodloc.Add("Лилит", Body.BlackMoon.ToString());
            // Angle abbreviations map to house keys, so "Asc" becomes "h1"; with toBody, ParseKey
            // maps "h1" back to "Asc".
            bod3.Add("Asc", "h1");
            bod3.Add("Dsc", "h7");
            bod2.Add("As", "h1");
            bod2.Add("Ds", "h7");
            bod2.Add("IC", "h4");
            bod3.Add("MC", "h10");
        }

        /// <summary>
        /// type "G1" runs only legacy parsing, any other non-empty type only name parsing, and an
        /// empty or null type runs both in that order.
        /// </summary>
        public string ParseKey(string key, string type = "", bool toBody = false)
        {
            string bodyKey;
            if (type == "G1" || string.IsNullOrEmpty(type))
            {
                key = ParseLegacyKey(key);
            }
            if (type != "G1")
            {
                key = ParseKeyNames(key);
            }
            // Matches the whole key only, so "h1" becomes "Asc" but "Sun.h1" is left alone.
            if (toBody && keyToBody.TryGetValue(key, out bodyKey))
            {
                key = bodyKey;
            }
            return key;
        }

        /// <summary>
        /// Drops the four-letter suffix ("slow"/"fast") and reads the rest as a Body value: "5slow"
        /// gives the name of Body 5 plus ".Slow". A non-numeric rest throws, and ParseLegacyKey
        /// then returns an empty key.
        /// </summary>
        private string ParsePlanetSpeed(string key, PlanetSpeed sp)
        {
            string bodyNum = key.Remove(key.Length - 4);
            var bod = (Body)(int.Parse(bodyNum));
            bodyNum = bod.ToString();
            return string.Format("{0}.{1}", bodyNum, sp);
        }

        /// <summary>
        /// Парсит тип аспекта.
        /// </summary>
        /// <param name="sv">Данные для парсинга.</param>
        /// <param name="isType">Если true, значит тип аспекта указан в качестве примера выборки, а на измерение.</param>
        /// <returns></returns>
        private string ParseAspValue(string sv, bool isType)
        {
            // Type codes, with or without a leading 't', become selectors: "t4" gives "^9", "t1"
            // gives "0", "t3" gives "^3". Other values go through the fixed table, and unknown
            // codes are returned unchanged.
            if (isType || sv.StartsWith("t"))
            {
                if (sv.StartsWith("t"))
                {
                    sv = sv.Remove(0, 1);
                }

                if (sv == "1") sv = "0";
                else if (sv == "4") sv = "^9";
                else if (sv == "6") sv = "^7";
                else if (sv == "7") sv = "^11";
                else sv = "^" + sv;
            }
            else
            {
                switch (sv)
                {
                    case "255": sv = "None"; break;
                    case "A": sv = "a90"; break;
                    case "p": sv = "0L"; break;
                    case "~p": sv = "a0L"; break;
                    case "~A": sv = "a0"; break;
                    case "P": sv = "0D"; break;
                    case "~P": sv = "a0D"; break;
                    case "nomaj": sv = Str.ToTittleCase(sv); break;
                }
            }
            return sv;
        }

        /// <summary>
        /// Парсит номер, который обычно используется в качестве обозначения планеты.
        /// </summary>
        /// <param name="key">Планета, которую нужно распарсить.</param>
        /// <returns></returns>
        private string ParseBodyNum(string key)
        {
            // Non-numeric input throws FormatException, which ParseLegacyKey turns into an empty
            // key. That is why parts starting with "A" are never passed here.
            var num = int.Parse(key);
            // Negative numbers and numbers of 46 and up are returned as the original text.
            if (num < 0) return key;
            if (num >= 29)
            {
                switch (num)
                {
                    case 29: return Body.PartFortune.ToString();
                    case 30: return Body.PartSickness.ToString();
                    case 31: return Body.MPSM.ToString();
                    case 32: return Body.EastPoint.ToString();
                    case 33: return Body.Vertex.ToString();
                    default:
                        if (num >= 46) return key;
                        // Numbers 34 to 45 are shifted by four, so 34 gives Body 38 and 45 gives
                        // Body 49.
                        return ((Body)(num - 34 + 38)).ToString();
                }
            }
            else
            {
                return Interpretation.GetBodyKey((Body)num);
            }
        }
        /// <summary>
        /// Парсит номер, который обычно используется в качестве обозначения знака.
        /// </summary>
        /// <param name="key">Знак, который нужно распарсить.</param>
        /// <returns></returns>
        private string ParseSignNum(string key)
        {
            // Sign numbers start at 1: sign 1 is Body 81 and sign 12 is Body 92.
            return ((Body)(int.Parse(key) - 1 + 81)).ToString();
        }
        /// <summary>
        /// Парсит номер, который обычно используется в качестве обозначения дома.
        /// </summary>
        /// <param name="key">Дом, который нужно распарсить.</param>
        /// <returns></returns>
        private string ParseHouseNum(string key)
        {
            // House 1 is Body 17; the key text comes from Str.HouseKey.
            return Str.HouseKey((Body)(int.Parse(key) - 1 + 17));
        }


        /// <summary>
        /// Branch order matters. The combined-location pattern is tested before the single one,
        /// because old_Obj_in also matches the first half of "5z3h2". Any exception yields an empty
        /// string, and a key that fits no branch is returned unchanged.
        /// </summary>
        private string ParseLegacyKey(string key)
        {
            try
            {
                if (key.EndsWith("slow"))
                {
                    key = ParsePlanetSpeed(key, PlanetSpeed.Slow);
                }
                else if (key.EndsWith("fast"))
                {
                    key = ParsePlanetSpeed(key, PlanetSpeed.Fast);
                }
                else if (old_Obj_comb.IsMatch(key))
                {
                    var old_cs = old_Obj_in_sp.Split(key);
                    // The "A" check is case-sensitive while the regex ignores case, so only an
                    // uppercase A prefix keeps the body part verbatim.
                    if (!old_cs[0].StartsWith("A"))
                    {
                        old_cs[0] = ParseBodyNum(old_cs[0]);
                    }

                    string sign = "";
                    string house = "";
                    if (old_cs[1].ToLower() == "z")
                    {
                        sign = ParseSignNum(old_cs[2]);
                    }
                    else if (old_cs[1].ToLower() == "h")
                    {
                        house = ParseHouseNum(old_cs[2]);
                    }

                    // If both parts are signs (or both houses), the second overwrites the first
                    // and the other slot stays empty, giving "body..sign" or "body.house.".
                    if (old_cs[3].ToLower() == "z")
                    {
                        sign = ParseSignNum(old_cs[4]);
                    }
                    else if (old_cs[3].ToLower() == "h")
                    {
                        house = ParseHouseNum(old_cs[4]);
                    }

                    // Output order is body.house.sign even when the legacy key gave the sign
                    // first.
                    key = string.Format("{0}.{1}.{2}", old_cs[0], house, sign);
                }
                else if (old_Obj_in.IsMatch(key))
                {
                    var old_in = old_Obj_in_sp.Split(key);
                    if (!old_in[0].StartsWith("A"))
                    {
                        old_in[0] = ParseBodyNum(old_in[0]);
                    }

                    if (old_in[1].ToLower() == "z")
                    {
                        old_in[2] = ParseSignNum(old_in[2]);
                    }
                    else if (old_in[1].ToLower() == "h")
                    {
                        old_in[2] = ParseHouseNum(old_in[2]);
                    }

                    // "12h3" becomes the body for 12, a dot, then the key of house 3.
                    key = string.Format("{0}.{1}", old_in[0], old_in[2]);
                }
                else if (old_Obj_in_t.IsMatch(key))
                {
                    var old_ins = old_Obj_in_t_sp.Split(key);
                    if (!old_ins[0].StartsWith("A"))
                    {
                        old_ins[0] = ParseBodyNum(old_ins[0]);
                    }

                    old_ins[2] = ParseHouseNum(old_ins[2]);
                    // "ht" puts the apostrophe before the body and "hn" before the house; the
                    // house number is decoded in both cases.
                    if (old_ins[1].ToLower() == "ht")
                    {
                        key = string.Format("'{0}.{1}", old_ins[0], old_ins[2]);
                    }
                    else if (old_ins[1].ToLower() == "hn")
                    {
                        key = string.Format("{0}.'{1}", old_ins[0], old_ins[2]);
                    }
                }
                else if (old_SunAsc.IsMatch(key))
                {
                    var old_oldcss = old_SunAsc_sp.Split(key);
                    old_oldcss[1] = ParseSignNum(old_oldcss[1]);
                    old_oldcss[3] = ParseSignNum(old_oldcss[3]);
                    // The literal "h1" sits between the two signs, giving "Sun.<sign>.h1.<sign>".
                    key = string.Format("Sun.{0}.h1.{1}", old_oldcss[1], old_oldcss[3]);
                }
                else if (old_Asp.IsMatch(key) && key.Contains("."))
                {
                    // At least three parts are needed; "3.4" alone makes old_aspp[2] throw, and
                    // the key becomes empty.
                    var old_aspp = key.Split('.');
                    string old_asp_pre = string.Empty;
                    string old_asp_pre2 = string.Empty;

                    // A 't' on the first body adds an apostrophe, but the format places it before
                    // the second body. "t3.t4.5" becomes "<body3>.^9.'<body5>".
                    if (old_aspp[0].StartsWith("t"))
                    {
                        old_aspp[0] = old_aspp[0].Remove(0, 1);
                        old_asp_pre = "'";
                    }

                    old_aspp[0] = ParseBodyNum(old_aspp[0]);
                    old_aspp[2] = ParseBodyNum(old_aspp[2]);

                    var isType = old_aspp[1].StartsWith("t");
                    old_aspp[1] = ParseAspValue(old_aspp[1], isType);

                    var old_asp_n = string.Empty;
                    // The optional fourth part is decoded with the same isType as the second,
                    // after an optional 'n' that adds an apostrophe. Parts after the fourth are
                    // dropped.
                    if (old_aspp.Length > 3)
                    {
                        if (old_aspp[3].StartsWith("n"))
                        {
                            old_aspp[3] = old_aspp[3].Remove(0, 1);
                            old_asp_pre2 = "'";
                        }
                        old_asp_n = string.Format(".{0}{1}", old_asp_pre2, ParseAspValue(old_aspp[3], isType));
                    }
                    key = string.Format("{0}.{1}.{3}{2}{4}", old_aspp[0], old_aspp[1], old_aspp[2], old_asp_pre, old_asp_n);
                }
                else if (key.StartsWith("max") || key.StartsWith("min"))
                {
                    // "minOgo" splits into "min" and "Ogo" and becomes "UnFireType". An unknown
                    // code leaves old_type empty, giving "Type" or "UnType".
                    var old_m = new[] { key.Substring(0, 3), key.Substring(3) };
                    var old_type = string.Empty;
                    switch (old_m[1])
                    {
                        case "Ogo": old_type = Body.Fire.ToString(); break;
                        case "Zem": old_type = Body.Earth.ToString(); break;
                        case "Voz": old_type = Body.Air.ToString(); break;
                        case "Vod": old_type = Body.Water.ToString(); break;
                        case "Kar": old_type = Body.Cardinal.ToString(); break;
                        case "Fix": old_type = Body.Fixed.ToString(); break;
                        case "Mut": old_type = Body.Mutable.ToString(); break;
                    }
                    key = string.Format("{0}{1}Type", old_m[0] == "min" ? "Un" : "", old_type);
                }
                else if (key.EndsWith("dor"))
                {
                    // Each suffix becomes a one-letter marker after the decoded body: "3dor" gives
                    // "<body3>.D".
                    key = string.Format("{0}.D", ParseBodyNum(key.Remove(key.Length - 3)));
                }
                else if (key.EndsWith("voz"))
                {
                    key = string.Format("{0}.A", ParseBodyNum(key.Remove(key.Length - 3)));
                }
                else if (key.EndsWith("evng"))
                {
                    key = string.Format("{0}.E", ParseBodyNum(key.Remove(key.Length - 4)));
                }
                else if (key.EndsWith("morn"))
                {
                    key = string.Format("{0}.M", ParseBodyNum(key.Remove(key.Length - 4)));
                }
                else if (key.EndsWith("nomaj"))
                {
                    key = string.Format("{0}.Nomaj", ParseBodyNum(key.Remove(key.Length - 5)));
                }
                else if (key == "stikrezag")
                {
                    // This exact key is checked before the general "zag" suffix, which would
                    // otherwise only strip it to "stikre".
                    key = "stat";
                }
                else if (key.EndsWith("zag"))
                {
                    key = key.Remove(key.Length - 3);
                }
                else if (key == "endall")
                {
                    key = "titleend";
                }
                else if (key.StartsWith("y") && key.Length == 2)
                {
                    // Only two-character keys: "y5" becomes "y.<body5>".
                    key = string.Format("{0}.{1}", key.Substring(0, 1), ParseBodyNum(key.Remove(0, 1)));
                }
            }
            catch
            {
                key = string.Empty;
            }
            return key;
        }
        /// <param name="key">Ключ для парсинга.</param>
        /// <returns></returns>
        private string ParseKeyNames(string key)
        {
            // Empty pieces are removed, so ar[i][0] never indexes an empty string.
            var ar = key.Split(new[] { ".", "'" }, StringSplitOptions.RemoveEmptyEntries);
            var pl = false;
            string pp;

            for (int i = 0; i < ar.Length; i++)
            {
                // Each whole part is looked up as is: bodloc only for parts starting with a
                // letter, then the three-letter and two-letter prefix tables. A part is replaced
                // only when the found name differs beyond case.
                if ((Char.IsLetter(ar[i][0]) && bodloc.TryGetValue(ar[i], out pp))
                    || bod3.TryGetValue(ar[i], out pp)
                    || bod2.TryGetValue(ar[i], out pp))
                {
                    if (!ar[i].Equals(pp, StringComparison.CurrentCultureIgnoreCase))
                    {
                        ar[i] = pp;
                        pl = true;
                    }
                }
            }
            // With no change, the original string is returned as given. Otherwise the parts are
            // rejoined with the original '.' and '\'' separators.
            if (!pl)
            {
                return key;
            }
            var sb = new System.Text.StringBuilder();
            var j = 0;
            // The capturing group keeps the separators in the split, and empty pieces are skipped
            // just as RemoveEmptyEntries dropped them, so j stays in step with ar.
            foreach (var part in Regex.Split(key, "([.'])"))
            {
                if (part == "." || part == "'") sb.Append(part);
                else if (part.Length > 0) sb.Append(ar[j++]);
            }
            return sb.ToString();
            
        }
    }
}
