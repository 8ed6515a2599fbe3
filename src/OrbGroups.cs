/*
 * Builds and patches a list of orb groups, each pairing a label and numeric ID with a set of
 * bodies. Default fills the list in a fixed ID order and then sorts it. UpdateObjects edits
 * existing groups by ID, using the two private lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
    public class OrbGroups : System.Collections.Generic.List<OrbGroup>
    {
        public void Default()
        {
            // IDs start at 1 and rise by one per group added, so each planet and other body gets
            // its own consecutive ID.
            int id = 1;
            foreach (var item in BodyGroup.Planets.Concat(BodyGroup.OtherBodies))
                Add(new OrbGroup(AstroFontMap.Glyph(item), id++, new System.Collections.Generic.List<Body> { item }));
            // Both lunar nodes share one group, labelled with the north node glyph.
            Add(new OrbGroup(AstroFontMap.Glyph(Body.NorthNode), id, new List<Body> { Body.NorthNode, Body.SouthNode }));
            id++;
            Add(new OrbGroup(AstroFontMap.Glyph(Body.WhiteMoon) + AstroFontMap.Glyph(Body.BlackMoon), id++, new List<Body> { Body.WhiteMoon, Body.BlackMoon }));
            // Bodies that already got a group of their own above are left out here.
            Add(new OrbGroup("Asteroids", id++, BodyGroup.Asteroids.Except(BodyGroup.OtherBodies)));
            Add(new OrbGroup("Fictive", id++, BodyGroup.Hamburgers));
            Add(new OrbGroup("Axes", id++, BodyGroup.Axes));
            Add(new OrbGroup("Cusps", id++, BodyGroup.Cusps.Concat(BodyGroup.HouseObjs)));
            Add(new OrbGroup("Points", id++, BodyGroup.Parts.Concat(BodyGroup.TranzitPoints)));
            // Virtual star groups start at ID 25 or later, leaving a gap in IDs when fewer groups
            // came before.
            if (id < 25)
                id = 25;
            foreach (var body in BodyGroup.VirtualStars)
            { Add(new OrbGroup(body.ToString(), id, new List<Body> { body })); id++; }
            Sort();
        }
        public void UpdateObjects()
        {
            // When no group has ID 17 but one has ID 18, the axes are merged into group 18 and its
            // description is rebuilt.
            if (FindByID(17) == null && FindByID(18) is OrbGroup grina)
            { grina.Objects?.UnionWith(BodyGroup.Axes); grina.Description = OrbGroup.GetDescription(grina.Objects); }
            // Chiron joins group 15 only if no group holds it yet, so it is not added twice.
            if (!FindObj(Body.Chiron) && FindByID(15) is OrbGroup grn)
            { grn.Objects?.Add(Body.Chiron); grn.Description = OrbGroup.GetDescription(grn.Objects); }
        }

        private OrbGroup FindByID(int id)
        {
            // Returns null when no group has the ID, which the callers test for.
            return this.FirstOrDefault(og => og.ID == id);
        }

        private bool FindObj(Body body)
        {
            // Groups whose Objects is null are treated as not containing the body.
            return this.Any(og => ((og.Objects != null) && og.Objects.Contains(body)));
        }
    }
}
