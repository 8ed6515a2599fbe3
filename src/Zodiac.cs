using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Garvevia
{
	/// <summary>
	/// Zodiac in which positions are shown: tropical, draconic (0° Aries at the lunar node) or
	/// sidereal by an ayanamsa.
	/// </summary>
	public class Zodiac
	{
		private const string SIDEREAL_PREFIX = "s_";

		private readonly ZodType _kind;
		private readonly Ayanamsa _ayan;

		/// <summary>Tropical zodiac.</summary>
		public Zodiac()
			: this(ZodType.Tropical)
		{
		}

		internal Zodiac(ZodType kind)
		{
			_kind = kind;
		}

		/// <summary>Sidereal zodiac by the ayanamsa.</summary>
		public Zodiac(Ayanamsa ayan)
		{
			_kind = ZodType.Sidereal;
			_ayan = ayan;
		}

		public ZodType Kind
		{
			get { return _kind; }
		}

		public Ayanamsa Ayan
		{
			get { return _ayan; }
		}

		/// <summary>Key stored in the configuration (AstroConfig.ZodID).</summary>
		public string ID
		{
			get { return _kind == ZodType.Sidereal ? SIDEREAL_PREFIX + _ayan.Name : _kind.ToString(); }
		}

		public string Name
		{
			get { return _kind == ZodType.Sidereal ? _ayan.DisplayName : Str.GetResourceString(_kind.ToString()); }
		}

		/// <summary>
		/// Amount added to a tropical longitude: minus the ayanamsa for a sidereal zodiac, minus the
		/// node's longitude for the draconic one.
		/// </summary>
		public double Offset(EDateTime dt, double nodeLon, EDateTime refDt = null)
		{
			switch (_kind)
			{
				case ZodType.Sidereal:
					return -_ayan.ZodOffset(dt, refDt);
				case ZodType.Draconic:
					return -nodeLon;
				default:
					return 0;
			}
		}
	}

	/// <summary>
	/// The zodiacs to choose from: tropical, draconic, then the sidereal ones, whose ayanamsas are
	/// kept in the user's file (AyansFileName setting).
	/// </summary>
	public class ZodiacCollection : List<Zodiac>
	{
		private static string FilePath
		{
			get { return Misc.GetUserFolder(Properties.Settings.Default.AyansFileName); }
		}

		public Zodiac Zodiac(string id)
		{
			return Find(z => z.ID == id);
		}

		public int FirstSiderealIndex
		{
			get
			{
				int i = FindIndex(z => z.Kind == ZodType.Sidereal);
				return i < 0 ? Count : i;
			}
		}

		public bool Save()
		{
			var ayans = new AyanamsaCollection();
			ayans.AddRange(this.Where(z => z.Kind == ZodType.Sidereal).Select(z => z.Ayan));
			return Garvevia.Components.Misc.MySerializer<AyanamsaCollection>.SaveToXml(ayans, FilePath);
		}

		/// <summary>
		/// Without the user's file the sidereal zodiacs are those of the default ayanamsas.
		/// </summary>
		public static ZodiacCollection Load()
		{
			var zc = new ZodiacCollection { new Zodiac(ZodType.Tropical), new Zodiac(ZodType.Draconic) };
			AyanamsaCollection ayans;
			string path = FilePath;
			if (File.Exists(path)
				&& Garvevia.Components.Misc.MySerializer<AyanamsaCollection>.LoadFromXml(out ayans, path, true))
				zc.AddRange(ayans.Select(a => new Zodiac(a)));
			else
				zc.AddRange(AyanamsaCollection.DefaultValues.Values.Select(a => new Zodiac(new Ayanamsa(a))));
			return zc;
		}
	}

	/// <summary>
	/// List of ayanamsas as written to XML. DefaultValues holds the program's defaults by name, read
	/// from the file beside the exe (AyanDefFile setting).
	/// </summary>
	[XmlRoot("Ayanamsas")]
	public class AyanamsaCollection : List<Ayanamsa>
	{
		private static Dictionary<string, Ayanamsa> _defaultValues;

		public static Dictionary<string, Ayanamsa> DefaultValues
		{
			get
			{
				if (_defaultValues == null)
				{
					_defaultValues = new Dictionary<string, Ayanamsa>();
					AyanamsaCollection ayans;
					string path = Misc.GetUserFolder(Properties.Settings.Default.AyanDefFile, true);
					if (File.Exists(path)
						&& Garvevia.Components.Misc.MySerializer<AyanamsaCollection>.LoadFromXml(out ayans, path, true))
						foreach (Ayanamsa a in ayans)
							_defaultValues[a.Name] = a;
				}
				return _defaultValues;
			}
		}
	}

	/// <summary>
	/// Ayanamsa entry of the older settings type, converted by the Ayanamsa(OldAyanamsa) constructor.
	/// </summary>
	[Serializable]
	public class OldAyanamsa
	{
		public string Name { get; set; }
		public double InitVal { get; set; }
		public DateTime InitDate { get; set; }
		public double Precession { get; set; }
		public bool UseNutation { get; set; }
	}
}
