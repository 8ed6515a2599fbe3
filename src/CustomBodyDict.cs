/*
 * Maps body numbers to custom body definitions. The list constructor loads the custom body table,
 * keeps only rows whose ID is in the given set, and picks a key for each row: either its IDU
 * parsed as a Body name, or a number counted up inside a range set aside for its kind. Both paths
 * end by adding White Moon if no entry took its key. Lots share the dictionary inside the
 * half-open range from LOT_OFFSET to MIDP_OFFSET and are swapped out as a group by AddLots. The
 * lookups scan every entry without regard to case, and the listing helpers filter by kind and by
 * Config.My.EnabledBodies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Garvevia
{
    // Słownik ciał niestandardowych
    public class CustomBodyDict : Dictionary<Body, CustomBody>
    {
        // Tworzy pusty słownik
        public CustomBodyDict()
        {
            new TraceSource("Main").TraceEvent(TraceEventType.Verbose, 0, "CustomBodyDict - Constructor");
        }

        // Tworzy słownik załadowany wartościami z tabeli ciał niestandardowych
        // Mogą zostać pominięte te, których identyfikatory nie
        // znajdują się na podanej liście
        public CustomBodyDict(HashSet<string> ids)
        {
            CustomBodyTable table;

            // A null or empty set skips the table entirely, so the dictionary then holds only the
            // standard bodies.
            if (ids?.Count > 0)
            {
                table = new CustomBodyTable();

                if (table.Load())
                {
                    // Each counter numbers its kind in table order, so the third fictive row with
                    // no Body name gets FICTIVE_OFFSET + 2.
                    int fictiveCount = 0;
                    int asteroidCount = 0;
                    int pointCount = 0;

                    foreach (CustomBody cb in table.Where(cb => ids == null || ids.Contains(cb.ID)))
                    {
                        Body keyIndex = Body.None;
                        string idText = cb.IDU;

                        // An IDU that starts with a digit never reaches Enum.TryParse, which would
                        // accept a numeric string as a raw enum value. A failed parse leaves
                        // keyIndex at zero, so the kind switch must pick the key.
                        if (Char.IsDigit(idText[0]) || Enum.TryParse(idText, out keyIndex) == false)
                        {
                            switch (cb.Kind)
                            {
                                case CustomBodyKind.Fictive:
                                    keyIndex = (Body)(Const.FICTIVE_OFFSET + fictiveCount++);
                                    break;
                                case CustomBodyKind.Asteroid:
                                    // A numeric asteroid ID such as "433" maps to AST_OFFSET +
                                    // 433. A non-numeric one takes the next free number after
                                    // NAST_OFFSET.
                                    if (int.TryParse(idText, out int cens))
                                        keyIndex = (Body)(Const.AST_OFFSET + cens);
                                    else
                                        keyIndex = (Body)(Const.NAST_OFFSET + asteroidCount++);
                                    break;
                                case CustomBodyKind.Point:
                                    keyIndex = (Body)(Const.PNT_OFFSET + pointCount++);
                                    break;
                            }
                        }
                        // A kind the switch does not handle keeps a zero key and is dropped. The
                        // indexer lets a later row with the same key replace an earlier one.
                        if (keyIndex != 0)
                            this[keyIndex] = cb;
                    }
                }
            }
            AddStandardBodies();
        }

        /// <summary>
        /// The Keys check keeps Add from throwing when a loaded table row already holds the
        /// WhiteMoon key, and that row is kept.
        /// </summary>
        public void AddStandardBodies()
        {
            // Dodaje standardowe ciała: White Moon

            if (!Keys.Contains(Body.WhiteMoon))
                this.Add(Body.WhiteMoon, new CustomBody("", "", "", "J2000",
                   "JDATE", "242.2205555 + 5143.5418158 * T", "0.05280098949",
                   "0", "0", "0", "0", true, "", 0f, "F", "", ""));
        }

        public void AddLots(LotsTable lots)
        {
            // Old lots are removed first so that lots missing from the new table do not stay. Rows
            // with a blank ID are skipped, and rows sharing a LotBody overwrite one another.
            ClearLots();

            foreach (Lot lot in lots.Where(l => !String.IsNullOrWhiteSpace(l.ID)))
                this[lot.LotBody] = lot;
        }

        public IEnumerable<Body> LotKeys
        {
            // Evaluated lazily on each enumeration.
            get { return Keys.Where(b => (int)b >= Const.LOT_OFFSET && (int)b < Const.MIDP_OFFSET); }
        }

        public void ClearLots()
        {
            // ToList takes a snapshot, because removing entries while enumerating Keys would
            // throw.
            foreach (Body body in LotKeys.ToList())
                Remove(body);
        }

        // Sprawdza, czy słownik zawiera podane ciało
        public bool Defined(Body body) { return Keys.Contains(body); }

        // Zwraca rodzaj ciała
        public CustomBodyKind BodyKind(Body body) { return TryGetValue(body, out CustomBody cb) ? cb.Kind : CustomBodyKind.None; }

        // Zwraca nazwę ciała
        public string GetName(Body body, bool useGlyph = false)
        {
            // With useGlyph set, the result is null when FntGlyph is null. An unknown body gives
            // an empty string.
            if (TryGetValue(body, out CustomBody cb))
                return useGlyph ? cb.FntGlyph?.Symbol : cb.Name;

            return String.Empty;
        }

        // Wyszukuje w słowniku ciało o podanym identyfikatorze
        // Parametry
        // id   - szukany identyfikator
        // body - numer ciała, którego ID został znaleziony
        // Zwraca - Czy nastąpiło przypisanie
        public bool TryParseID(string id, out Body body)
        {
            // Both sides are lowercased, and the first match in dictionary order wins.
            id = id.ToLower();

            IEnumerable<Body> bodies = from kvp in this
                                       where kvp.Value.ID.ToLower() == id
                                       select kvp.Key;

            if (bodies.Any())
            {
                body = bodies.First();
                return true;
            }

            body = Body.None;
            return false;
        }

        // Wyszukuje w słowniku ciało o podanej nazwie
        // Parametry
        // name - szukana nazwa
        // body - numer ciała, którego ID został znaleziony
        // Zwraca - Czy nastąpiło przypisanie
        public bool TryParseName(string name, out Body body)
        {
            // A match on either the local Name or EngName counts.
            name = name.ToLower();

            IEnumerable<Body> bodies = from kvp in this
                                       where kvp.Value.Name.ToLower() == name ||
                                             kvp.Value.EngName.ToLower() == name
                                       select kvp.Key;

            if (bodies.Any())
            {
                body = bodies.First();
                return true;
            }
            body = Body.None;
            return false;
        }

        public IEnumerable<Body> EnabledBodies()
        {
            return from kvp in this
                   where Config.My.EnabledBodies.Contains(kvp.Value.ID)
                   select kvp.Key;
        }

        /// <summary>
        /// Same filter as GetBodies, but each key is passed through Config.My.BodyRef with a null
        /// second argument, so the results may differ from the stored keys.
        /// </summary>
        public IEnumerable<Body> GetEphemBodies()
        {
            return from kvp in this
                   where kvp.Value.Kind != CustomBodyKind.Point &&
                         Config.My.EnabledBodies.Contains(kvp.Value.ID)
                   select Config.My.BodyRef(kvp.Key, null);
        }

        /// <summary>
        /// Returns points whether or not they are enabled in the configuration.
        /// </summary>
        public IEnumerable<Body> GetPoints()
        {
            return from kvp in this
                   where kvp.Value.Kind == CustomBodyKind.Point
                   select kvp.Key;
        }

        public IEnumerable<Body> GetBodies()
        {
            return from kvp in this
                   where kvp.Value.Kind != CustomBodyKind.Point &&
                         Config.My.EnabledBodies.Contains(kvp.Value.ID)
                   select kvp.Key;
        }
    }
}
