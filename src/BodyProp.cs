/*
 * Plain property bag that pairs a Body with its Glyph, Name, Pos and House strings and an optional
 * H2 number.
 */
using System.Xml.Serialization;

namespace Garvevia
{
  public class BodyProp {
    public string Glyph { get; set; }
    public string Name { get; set; }
    public string Pos { get; set; }
    public string House { get; set; }
    public string House2 { get; set; }
    public Body Body{ get; set; }
    public double? H2 { get; set; }
  }
}
