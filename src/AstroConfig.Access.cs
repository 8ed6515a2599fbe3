/*
 * Maps configuration display names to files in the user folder, saves and loads the whole object
 * through MySerializer, and brings files with an older version number up to VERSION while loading.
 * LoadFromFile stores the loaded file name in settings, and Save and Load reuse it later. It also
 * turns the old inline ruler arrays into a rulers file when none exists, then loads the six ruler
 * tables by name. Lookup helpers pick strategy, object-set and branch-alias names from exception
 * tables, falling back to the configured names. Other helpers translate between generic and
 * configured bodies and keep wheel ring offsets consistent by reflecting over the offset
 * properties.
 */
#region --- Заголовки ---

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Garvevia.Components.Misc;

#endregion

namespace Garvevia
{
    public partial class AstroConfig
	{
		#region Input visual elements set
		/// <summary>
		/// Strips the directory and only the last extension, so "dir/a.b.cfg" gives "a.b"; this is
		/// the inverse of ConfigFileName for names that carry FILE_EXT.
		/// </summary>
		public static string ConfigDisplayName(string fileName) { return Path.GetFileNameWithoutExtension(fileName); }
		
		/// <summary>
		/// FILE_EXT is appended to the whole display name, so a display name such as "a.b"
		/// yields "a.b" plus FILE_EXT.
		/// </summary>
		public static string ConfigFileName(string displayName) { return displayName + FILE_EXT; }
		
		/// <summary>
		/// Passes the file name built by ConfigFileName to Misc.GetUserFolder, so the path is
		/// resolved against the same folder that UpdateCfgList scans.
		/// </summary>
		public static string ConfigFilePath(string displayName) { return Misc.GetUserFolder(ConfigFileName(displayName)); }

		/// <summary>
		/// Fills the list from files matching "*" + FILE_EXT directly in the user folder, without
		/// subfolders, and shows each entry through ConfigDisplayName.
		/// </summary>
		public static void UpdateCfgList( System.Collections.Generic.IList<string> cfgList )
		{ Misc.UpdateFileList( cfgList, Misc.GetUserFolder(), "*" + FILE_EXT, ConfigDisplayName, System.IO.SearchOption.TopDirectoryOnly ); }
		#endregion
		#region I/O
		/// <summary>
		/// Returns the serializer's success flag as is; this method does not catch exceptions.
		/// </summary>
		public bool SaveToFile( string fileName ) { return MySerializer<AstroConfig>.SaveToXml( this, fileName ); }
		
		/// <summary>
		/// Writes to the file named by the cfgName setting, which LoadFromFile updates on every
		/// successful load.
		/// </summary>
		public bool Save() { return SaveToFile( Misc.GetUserFolder(Garvevia.Properties.Settings.Default.cfgName) ); }
		
		/// <summary>
		/// Each table loads itself by its current Name; LoadFromFile calls this after
		/// deserialization has set the *RulersName properties.
		/// </summary>
		public void LoadRulers( ) {
			Rulers.Load();
			RulersDegrees.Load();
			RulersFaces.Load();
			RulersTriplicity.Load();
			RulersTerm.Load();
			HNaturalSign.Load();
		}

		/// <summary>
		/// Returns false with cfg set to null when any step throws, including the migration steps
		/// below; a false result from LoadFromXml leaves cfg as the serializer produced it.
		/// </summary>
		public static bool LoadFromFile( string path, out AstroConfig cfg )
		{
			bool ret = false;
			try {
				// The assignment inside the condition keeps the serializer's result in ret, so
				// migrations run only when it succeeded.
				if( ret = MySerializer<AstroConfig>.LoadFromXml( out cfg, path, true ) ) {
					Garvevia.Properties.Settings.Default.cfgName = System.IO.Path.GetFileName(path);

					// Files of every version reach LoadRulers here. The legacy ruler
					// fields are converted only when the rulers file does not exist yet.
					{
						// The rulers object built from the old Ruler1, Ruler2, Exaltation and
						// Ruler2Retrograde fields is saved once; clearing those fields afterwards
						// stops the conversion from repeating and keeps them out of later saves.
						if( ! cfg.Rulers.FileExists() ) {
							cfg._rulers = new RulersSgn( cfg.Ruler1, cfg.Ruler2, cfg.Exaltation, cfg.Ruler2Retrograde );
							cfg.Rulers.Save();
							cfg.Ruler1 = null;
							cfg.Ruler2 = null;
							cfg.Exaltation = null;
							cfg.Ruler2Retrograde = null;
						}
						// Runs on every successful load, converted or not, so the rulers file just
						// saved is read back like any other.
						cfg.LoadRulers();
					}
					// Each check below tests the file's own version separately, so a version 5
					// file goes through every step while a version 12 file only gets the < 13
					// step.
					if( cfg.version < 6 )
						cfg.StretchHousesOnPlanetArea();
					if( cfg.version < 7 ) {
						// EnabledBodies is a set, so adding a name that is already there changes
						// nothing.
						cfg.EnabledBodies.Add( "Proserpina" );
					}
					
					if( cfg.version < 13 ) {
						// These match the Stat values in SpeedDefDefault for Saturn and Uranus.
						cfg.SpeedDef[Body.Saturn].Stat = 0.003;
						cfg.SpeedDef[Body.Uranus].Stat = 0.0015;
						// Keeps exactly one of the two Proserpina entries. With MeanProserpina
						// true, "Proserpina" is swapped for "Proserpina#mean"; otherwise only the
						// plain name can remain.
						if( cfg.MeanProserpina ) {
							cfg.EnabledBodies.Add( "Proserpina#mean" );
							cfg.EnabledBodies.Remove( "Proserpina" );
						} else
							cfg.EnabledBodies.Remove( "Proserpina#mean" );
					}
					
					if( cfg.version < 11 ) {
						cfg.UseAspects.Default = true;
						cfg.WheelHouseDrawPA = false;
					}
					
					// Stamping VERSION means the next Save writes the current number, so these
					// migrations do not run again on that file.
					cfg.version = VERSION;
				}
			} catch {
				// Any exception is reported only as false; the caller gets no detail.
				cfg = null;
				ret = false;
			}
			return ret;
		}
		
		/// <summary>
		/// Reads the file named by the cfgName setting from the user folder.
		/// </summary>
		public static bool Load( out AstroConfig cfg )
		{ return LoadFromFile( Misc.GetUserFolder(Garvevia.Properties.Settings.Default.cfgName), out cfg ); }
		#endregion
		#region Groups of Beams - Utility function
		/// <summary>
		/// Files whose version attribute is lower than this value are migrated in LoadFromFile.
		/// </summary>
		private const int VERSION = 13;
		/// <summary>
		/// Read from settings once, when the type is initialized; all the name and path helpers
		/// above depend on it.
		/// </summary>
		public static string FILE_EXT = Garvevia.Properties.Settings.Default.ConfigFileExtension;


		/// <summary>
		/// Chooses SAname for a single chart (ct2 is None) and SA2name otherwise. If exceptions are
		/// on, it tries the exact pair, then (ct1, Any), then (Any, ct2). A lookup result replaces
		/// the name only when it is not null, so an empty string left by the last lookup is
		/// returned as is.
		/// </summary>
		public string GetSAname( ChartType ct1, ChartType ct2 ) {
			string name = ( ct2 == ChartType.None ) ? SAname : SA2name;
			string exc = null;
			if( UseSAExceptions ) {
				// Clears the table's Default before the lookups so that a configured default
				// cannot stand in for a missing pair.
				SAExceptions.Default = null;
				exc = SAExceptions[new ChartTypePair( ct1, ct2 )];
				if( string.IsNullOrEmpty( exc ) )
					exc = SAExceptions[new ChartTypePair( ct1, ChartType.Any )];
				if( string.IsNullOrEmpty( exc ) )
					exc = SAExceptions[new ChartTypePair( ChartType.Any, ct2 )];
			}
			return exc ?? name;
		}

		/// <summary>
		/// isFirst selects both the base name and which Use flag applies; the exceptions table is
		/// shared by both.
		/// </summary>
		public string GetObjSetName( ChartType ct, bool isFirst ) {
			string name = isFirst ? ObjSetName : ObjSet2Name;
			if( isFirst ? UseObjSetExceptions : UseObjSet2Exceptions ) {
				// The base name becomes the table's Default before the lookup, and the lookup
				// result is returned directly.
				ObjSetExceptions.Default = name;
				name = ObjSetExceptions[ct];
			}
			return name;
		}

		/// <summary>
		/// Starts from SingleChartLbiAlias or DoubleChartLbiAlias, depending on whether a second
		/// chart of a real type exists. It then tries up to eight keys, from KeyStr with each flag
		/// combination, through Any in place of each chart, to the two-argument KeyStr forms. The
		/// first non-empty alias wins; otherwise the base name is used.
		/// </summary>
		public string GetLbiAlias( ChartTypeExt ct1, ChartTypeExt ct2 ) {
			string name = ( ct2 == null || ct2.CType == ChartType.None ) ? SingleChartLbiAlias : DoubleChartLbiAlias;
			string alias = null;
			if( UseLbiAutomation ) {
				// Cleared, as in GetSAname, so each fallback key below is reached instead of a
				// table default.
				LbiSelectionTable.Default = null;
				alias = LbiSelectionTable[ChartTypeExt.KeyStr( ct1, ct2, false, false )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( ct1, ct2, true, false )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( ct1, ct2, false, true )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( ct1, ct2, true, true )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( new ChartTypeExt( ChartType.Any ), ct2, true, true )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( ct1, new ChartTypeExt( ChartType.Any ), true, true )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( ChartType.Any, ct2, false )];
				if( string.IsNullOrEmpty( alias ) )
					alias = LbiSelectionTable[ChartTypeExt.KeyStr( ct1, ChartType.Any, false )];
			}
			return alias ?? name;
		}
		#endregion
		#region Utility Functions
		/// <summary>
		/// A body found in range is returned unchanged. Otherwise both NorthNode and SouthNode
		/// resolve to the configured LunarNode, and Arta and BlackMoon resolve to their configured
		/// bodies. Any other body passes through.
		/// </summary>
		public Body BodyRef( Body body, System.Collections.Generic.ICollection<Body> range = null ) {
			if( range != null && range.Contains ( body ) )
				return body;
			else
				switch( body ) {
					case Body.NorthNode:
					case Body.SouthNode: return LunarNode;
					case Body.Arta: return Arta;
					case Body.BlackMoon: return BlackMoon;
					default: return body;
				}
		}
		
		/// <summary>
		/// Provides corresponding Virtual Body.
		///
		/// Table:
		///   Arta      -> Arta,
		///   LunarNode -> NorthNode,
		///   BlackMoon -> BlackMoon.
		/// </summary>
		/// <param name="body"></param>
		/// <returns></returns>
		public Body Virtual( Body body ) {
			// Does the reverse of BodyRef, comparing against the configured bodies in this order.
			// If two settings hold the same body, BlackMoon is matched first. The node body always
			// maps back to NorthNode, never SouthNode.
			if( body == BlackMoon )
				return Body.BlackMoon;
			else if( body == Arta )
				return Body.Arta;
			else if( body == LunarNode )
				return Body.NorthNode;
			else
				return body;
		}
		
		/// <summary>
		/// Only replaces an item that is present; for a set that already holds repl, the result
		/// keeps a single repl.
		/// </summary>
		private void CollectionReplace( System.Collections.Generic.ICollection<Body> collection, Body search, Body repl ) {
			if ( collection.Contains( search ) ) {
				collection.Remove ( search );
				collection.Add ( repl );
			}
		}
		
		/// <summary>
		/// NorthNode and SouthNode both become LunarNode, so a set holding both ends up with one
		/// LunarNode entry.
		/// </summary>
		public void ToEphemBodies( System.Collections.Generic.ICollection<Body> collection ) {
			CollectionReplace( collection, Body.BlackMoon, BlackMoon );
			CollectionReplace( collection, Body.Arta, Arta );
			CollectionReplace( collection, Body.NorthNode, LunarNode );
			CollectionReplace( collection, Body.SouthNode, LunarNode );
		}
		
		/// <summary>
		/// Performs simple rearrangement to ensure correct wheel look
		/// (e.g. "Wheel Offset (top)" was bigger than "Wheel Offset (bottom)")
		/// </summary>
		public void StretchHousesOnPlanetArea( ) {
			// Puts the inner edge of the outer axes and houses at the planet area's inner
			// boundary. With defaults, PaOutOffsetExt = 40 + 30 = 70 and PaInnOffsetExt = 70 + 90
			// = 160, so these get 160 and the internal outer edges get 161.
			WheelAxesInnOffsetExt = PaInnOffsetExt;
			WheelHousesInnOffsetExt = PaInnOffsetExt;
			WheelAxesOutOffsetInt = PaInnOffsetExt+1;
			WheelHousesOutOffsetInt = PaInnOffsetExt+1;
			
			WheelAxesInnOffsetInt = PaInnOffsetInt;
			WheelHousesInnOffsetInt = PaInnOffsetInt;
			// With the default PaInnOffsetInt of 260, the internal house labels start at 240.
			WheelHouseLabelsOutOffsetInt = WheelHousesInnOffsetInt-20;
			
			// Outer edges lying at or inside the planet area's outer boundary are pushed just past
			// it; with defaults that boundary is 70, so 0 becomes 71.
			if( WheelAxesOutOffsetExt <= PaOutOffsetExt+1 )
				WheelAxesOutOffsetExt = PaOutOffsetExt+1;
			if( WheelHousesOutOffsetExt <= PaOutOffsetExt+1 )
				WheelHousesOutOffsetExt = PaOutOffsetExt+1;
			// House labels get a 20-unit gap instead of 1; with defaults, 10 becomes 90.
			if( WheelHouseLabelsOutOffsetExt <= PaOutOffsetExt+1 )
				WheelHouseLabelsOutOffsetExt = PaOutOffsetExt+20;
		}
		
		/// <summary>
		/// Shifts every offset property whose name starts with WheelAxes or WheelHouse, contains
		/// Offset and does not contain Cusp. A value moves only when it is at least bound - 1 and
		/// stays positive after the shift. Example: bound 70, delta 10 moves 230 to 240 and leaves
		/// 40.
		/// </summary>
		private void MoveHouses(int bound, int delta) {
			foreach(var prop in from i in typeof(AstroConfig).GetProperties()
			        where (i.Name.StartsWith("WheelAxes") || i.Name.StartsWith("WheelHouse"))
			        	&& i.Name.Contains("Offset") && !i.Name.Contains("Cusp") select i ) {
				// All properties matched by the filter are int in this class; any new matching
				// property of another type would fail this cast.
				int v = (int)prop.GetValue(this, null);
				if ( v >= bound - 1 && v + delta > 0 )
					prop.SetValue(this, v+delta, null);
			}
		}

		/// <summary>
		/// Writes the private ring widths directly instead of using the Wheel* setters, so
		/// MoveHouses is not triggered. All values here equal the field and property initializers.
		/// </summary>
		public void WheelResetSizes( ) {
			ZodiacOutOffset = 40;
			ZodiacWidth = 30;
			PlanetAreaWidthExt = 90;
			PlanetAreaWidthInt = 100;

			WheelCircleInCenterRadius = 35;
			WheelObjHatchWidthExt = 5;
			WheelObjHatchInnerLengthExt = 0;
			WheelObjHatchInnerWidthExt = 1;
			WheelObjHatchWidthInt = 5;
			WheelObjHatchInnerLengthInt = 0;
			WheelObjHatchInnerWidthInt = 1;

			WheelAxesOutOffsetExt = 0;
			WheelAxesInnOffsetExt = 40;
			WheelAxesOutOffsetInt = 230;
			WheelAxesInnOffsetInt = 260;
			WheelHouseLabelsOutOffsetExt = 10;
			WheelHousesOutOffsetExt = 20;
			WheelHousesInnOffsetExt = 40;
			WheelHouseLabelsOutOffsetInt = 240;
			WheelHousesOutOffsetInt = 240;
			WheelHousesInnOffsetInt = 260;
			
			WheelObjDeltaExt = 0;
			WheelObjDeltaInt = 0;
			WheelStarsDeltaExt = 0;
			WheelStarsDeltaInt = 0;
			WheelHouseLabelsCuspOffsetExt = 4;
			WheelHouseLabelsCuspOffsetInt = 5;

			WheelFontSizeDelta = 0.0f;
			WheelFontSizeDeltaHouseLabels = 0.0f;
			WheelFontSizeDeltaSignLabels = 0.0f;
			WheelFontSizeDeltaStars = 0.0f;
			WheelFontSizeDeltaAspects = 0.0f;
		}
		
		/// <summary>
		/// Makes one record per key, in the dictionary's enumeration order, for binding to a grid.
		/// </summary>
		public static BindingList<PlanetSpeedDefRec> SpeedDefToList( SerializableDictionary<Body, PlanetSpeedDef> dict ) {
			var ret = new BindingList<PlanetSpeedDefRec>();
			foreach( var key in dict.Keys )
				ret.Add( new PlanetSpeedDefRec(key, dict[key]) );
			return ret;
		}
		
		public BindingList<PlanetSpeedDefRec> SpeedDefToList( ) { return SpeedDefToList( SpeedDef ); }
		
		/// <summary>
		/// Rebuilds the dictionary from scratch, so bodies missing from the list are dropped; if
		/// two records share an Obj, the later one wins.
		/// </summary>
		public void ApplySpeedDefList( BindingList<PlanetSpeedDefRec> list ) {
			SpeedDef.Clear();
			foreach( var rec in list ) SpeedDef[rec.Obj] = new PlanetSpeedDef(rec.Mean, rec.Fast, rec.Slow,
			                                                                  rec.Stat, rec.Max, rec.MaxRetro);
		}
		
		/// <summary>
		/// Each row gives Mean, Fast, Slow, Stat, Max and MaxRetro, in the argument order
		/// ApplySpeedDefList uses; bodies not listed get no entry.
		/// </summary>
		public SerializableDictionary<Body, PlanetSpeedDef> SpeedDefDefault( ) {
			return new SerializableDictionary<Body, PlanetSpeedDef> ( new PlanetSpeedDef() ) {
				{ Body.Moon,    new PlanetSpeedDef(13.0, 14.5, 12.0, 0.0, 15.2, 0.0)},
				{ Body.Mercury, new PlanetSpeedDef(1.35, 1.7, 1.0, 0.2, 2.13, 1.4)},
				{ Body.Venus,   new PlanetSpeedDef(1.0, 1.18, 0.0, 0.1, 1.27, 0.63)},
				{ Body.Mars,    new PlanetSpeedDef(0.5, 0.7, 0.0, 0.03, 0.81, 0.4)},
				{ Body.Jupiter, new PlanetSpeedDef(0.07, 0.15, 0.0, 0.007, 0.23, 0.135)},
				{ Body.Saturn,  new PlanetSpeedDef(0.03, 0.09, 0.0, 0.003, 0.13, 0.081)},
				{ Body.Uranus,  new PlanetSpeedDef(0.01, 0.05, 0.0, 0.0015, 0.07, 0.043)},
				{ Body.Neptune, new PlanetSpeedDef(0.005, 0.02, 0.0, 0.001, 0.05, 0.028)},
				{ Body.Pluto,   new PlanetSpeedDef(0.005, 0.015, 0.0, 0.001, 0.04, 0.03)},
			};
		}
		
		public Body SeptenerRuler(int ZSign) {
			// Returns the first of the sign's rulers that is in BodyGroup.Septener, or
			// default(Body) when there is none.
			return Rulers.GetRulers(ZSign, null).Intersect(BodyGroup.Septener).FirstOrDefault();
		}
		#endregion
		#region Indexer
		/// <summary>
		/// Property access.
		/// </summary>
		[XmlIgnore]
		public object this[string propertyName] {
			// Uses reflection with the exact public property name. An unknown name makes
			// GetProperty return null and the call throw, and the value set must match the
			// property's type.
			get { return GetType().GetProperty(propertyName).GetValue(this, null); }
			set { GetType().GetProperty(propertyName).SetValue(this, value, null); }
		}
		#endregion
	}
}
