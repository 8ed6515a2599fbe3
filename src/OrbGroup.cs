using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Garvevia
{
    /// <summary>
    /// A group of bodies that share one orb column of an aspect system (AspectSystem.OGroup).
    /// </summary>
    public class OrbGroup : IComparable<OrbGroup>
    {
        [XmlAttribute]
        public int ID { get; set; }

        /// <summary> Column caption: the glyphs of the group's bodies or the group's name. </summary>
        [XmlIgnore]
        public string Description { get; set; }

        public HashSet<Body> Objects { get; set; } = new HashSet<Body>();

        public OrbGroup() { }

        public OrbGroup(string description, int id, IEnumerable<Body> objects)
        {
            Description = description;
            ID = id;
            Objects = new HashSet<Body>(objects);
        }

        public static string GetDescription(IEnumerable<Body> objects)
        {
            return objects == null ? "" : string.Concat(objects.Select(AstroFontMap.Glyph));
        }

        public void UpdateDescription()
        {
            Description = GetDescription(Objects);
        }

        public int CompareTo(OrbGroup other)
        {
            return ID.CompareTo(other.ID);
        }
    }
}
