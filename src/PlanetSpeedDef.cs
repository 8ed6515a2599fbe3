/*
 * Holds six speed values for a planet, each written as an XML attribute of the same name, and
 * PlanetSpeedDefRec pairs them with a Body.
 */
using System.Xml.Serialization;

namespace Garvevia
{
	public class PlanetSpeedDef
	{
		[XmlAttribute("Mean")]
		public double Mean { get; set; }
		[XmlAttribute("Fast")]
		public double Fast { get; set; }
		[XmlAttribute("Slow")]
		public double Slow { get; set; }
		[XmlAttribute("Stat")]
		public double Stat { get; set; }
		[XmlAttribute("Max")]
		public double Max { get; set; }
		[XmlAttribute("MaxRetro")]
		public double MaxRetro { get; set; }

		/// <summary>
		/// The parameterless constructor lets XmlSerializer create instances.
		/// </summary>
		public PlanetSpeedDef() { }

		public PlanetSpeedDef(double mean, double fast, double slow, double stat, double max, double maxRetro) : this()
		{
			Mean = mean;
			Fast = fast;
			Slow = slow;
			Stat = stat;
			Max = max;
			MaxRetro = maxRetro;
		}
	}

	public class PlanetSpeedDefRec : PlanetSpeedDef {
		public Body Obj { get; set; }

		public PlanetSpeedDefRec(Body obj, double mean, double fast, double slow, double stat, double max, double maxRetro) : base(mean, fast, slow, stat, max, maxRetro) 
		{
			Obj = obj;
		}

		/// <summary>
		/// Copies the six numbers out of def, so later changes to def do not reach this record.
		/// </summary>
		public PlanetSpeedDefRec(Body obj, PlanetSpeedDef def) : this(obj, def.Mean, def.Fast, def.Slow, def.Stat, def.Max, def.MaxRetro) 
		{ }
	}
}
