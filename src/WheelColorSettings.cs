/*
 * Holds a wheel colour scheme as a map of boxed values keyed by property name, so the typed
 * properties, Clear, saving and loading all use one table. Clear fills every key from the
 * application settings. Saving turns each value into an invariant string with its TypeDescriptor
 * converter, and loading converts each line back with the type of the value already stored under
 * that name. Setting a property to a different value marks the scheme unsaved. EditDialog loads a
 * named scheme, opens the palette form on it and returns the name it has afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Garvevia.Properties;
using Garvevia.ui;

namespace Garvevia
{
	/// <summary>
	/// Colour scheme of the wheel and the panels around it, kept in a "*.wcs" file of
	/// "Property=Value" lines in the user folder. Missing lines keep the defaults, which come from
	/// the WheelColor*/WheelBrushStyle* settings.
	/// </summary>
	public class WheelColorSettings : FlatFileBased
	{
		private const string FILE_EXT = ".wcs";
		/// <summary>
		/// Read once from the settings when the type is first used; a later change to that setting
		/// does not reach NewName.
		/// </summary>
		private static readonly string NEW_NAME = Settings.Default.WcsName;
		/// <summary>
		/// Passed as the sub-folder to Misc.GetUserFolder by DefaultPath, AppPath and FileList, so
		/// all three work on the same folder.
		/// </summary>
		private static readonly string _path = "";
		private static readonly string _title = Str.GetResourceString("nmWheelColorSettings", "Color Scheme");

		/// <summary>
		/// Keys are property names taken by nameof, and values are boxed Color, HatchStyle or bool.
		/// LoadFromFile converts to the type already held under a key, so every key must be filled
		/// before loading; the constructor does this through Clear.
		/// </summary>
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public WheelColorSettings()
		{
			// Fills every key; without it, the first Get or Set would throw KeyNotFoundException.
			Clear();
		}

		/// <summary>
		/// this() runs first, so the defaults are in place before the name is set; nothing is read
		/// from a file here.
		/// </summary>
		public WheelColorSettings(string name) : this()
		{
			Name = name;
		}

		public override string Title => _title;
		public override string FileExt => FILE_EXT;
		public override string NewName => NEW_NAME;
		public override string DefaultPath => Misc.GetUserFolder(_path);
		public override string AppPath => Misc.GetUserFolder(_path, true);

		/// <summary>
		/// Unboxing cast: it needs the stored value to be exactly T. Keys are filled only by Clear,
		/// and LoadFromFile keeps each value's type.
		/// </summary>
		private T Get<T>(string name) => (T)_values[name];

		private void Set(string name, object value)
		{
			// Equals compares the boxed values, so assigning an equal value leaves Saved alone.
			// Color equality also compares how a colour was made, so Color.Red and
			// Color.FromArgb(255, 0, 0) count as different.
			if (!Equals(_values[name], value))
			{
				_values[name] = value;
				// Saved becomes false only on a real change, never on a read or an equal
				// assignment.
				Saved = false;
			}
		}

		#region Colours
		/// <summary>
		/// Each property reads and writes the map under its own name. Renaming a property changes
		/// its key, so lines saved under the old name are then skipped on load.
		/// </summary>
		public Color WheelForeColor { get => Get<Color>(nameof(WheelForeColor)); set => Set(nameof(WheelForeColor), value); }
		public Color WheelBackColor { get => Get<Color>(nameof(WheelBackColor)); set => Set(nameof(WheelBackColor), value); }
		public Color WheelColorWheel { get => Get<Color>(nameof(WheelColorWheel)); set => Set(nameof(WheelColorWheel), value); }
		public Color WheelColorAxes { get => Get<Color>(nameof(WheelColorAxes)); set => Set(nameof(WheelColorAxes), value); }
		/// <summary>
		/// Clear starts each property ending in 2 with the same default as the property without the
		/// 2.
		/// </summary>
		public Color WheelColorAxes2 { get => Get<Color>(nameof(WheelColorAxes2)); set => Set(nameof(WheelColorAxes2), value); }
		public Color WheelColorHouses { get => Get<Color>(nameof(WheelColorHouses)); set => Set(nameof(WheelColorHouses), value); }
		public Color WheelColorHouses2 { get => Get<Color>(nameof(WheelColorHouses2)); set => Set(nameof(WheelColorHouses2), value); }
		public Color WheelColorHouseLabels { get => Get<Color>(nameof(WheelColorHouseLabels)); set => Set(nameof(WheelColorHouseLabels), value); }
		public Color WheelColorHouseLabels2 { get => Get<Color>(nameof(WheelColorHouseLabels2)); set => Set(nameof(WheelColorHouseLabels2), value); }
		public Color WheelColorMainPlanets { get => Get<Color>(nameof(WheelColorMainPlanets)); set => Set(nameof(WheelColorMainPlanets), value); }
		public Color WheelColorMainPlanets2 { get => Get<Color>(nameof(WheelColorMainPlanets2)); set => Set(nameof(WheelColorMainPlanets2), value); }
		public Color WheelColorPlanets { get => Get<Color>(nameof(WheelColorPlanets)); set => Set(nameof(WheelColorPlanets), value); }
		public Color WheelColorPlanets2 { get => Get<Color>(nameof(WheelColorPlanets2)); set => Set(nameof(WheelColorPlanets2), value); }
		public Color WheelColorOtherBodies { get => Get<Color>(nameof(WheelColorOtherBodies)); set => Set(nameof(WheelColorOtherBodies), value); }
		public Color WheelColorOtherBodies2 { get => Get<Color>(nameof(WheelColorOtherBodies2)); set => Set(nameof(WheelColorOtherBodies2), value); }
		public Color WheelColorAsteroids { get => Get<Color>(nameof(WheelColorAsteroids)); set => Set(nameof(WheelColorAsteroids), value); }
		public Color WheelColorAsteroids2 { get => Get<Color>(nameof(WheelColorAsteroids2)); set => Set(nameof(WheelColorAsteroids2), value); }
		public Color WheelColorFictive { get => Get<Color>(nameof(WheelColorFictive)); set => Set(nameof(WheelColorFictive), value); }
		public Color WheelColorFictive2 { get => Get<Color>(nameof(WheelColorFictive2)); set => Set(nameof(WheelColorFictive2), value); }
		public Color WheelColorNodes { get => Get<Color>(nameof(WheelColorNodes)); set => Set(nameof(WheelColorNodes), value); }
		public Color WheelColorNodes2 { get => Get<Color>(nameof(WheelColorNodes2)); set => Set(nameof(WheelColorNodes2), value); }
		public Color WheelColorPoints { get => Get<Color>(nameof(WheelColorPoints)); set => Set(nameof(WheelColorPoints), value); }
		public Color WheelColorPoints2 { get => Get<Color>(nameof(WheelColorPoints2)); set => Set(nameof(WheelColorPoints2), value); }
		public Color WheelColorObjMark { get => Get<Color>(nameof(WheelColorObjMark)); set => Set(nameof(WheelColorObjMark), value); }
		public Color WheelColorObjMark2 { get => Get<Color>(nameof(WheelColorObjMark2)); set => Set(nameof(WheelColorObjMark2), value); }
		public Color WheelColorDegreeScale { get => Get<Color>(nameof(WheelColorDegreeScale)); set => Set(nameof(WheelColorDegreeScale), value); }
		public Color WheelColorFire { get => Get<Color>(nameof(WheelColorFire)); set => Set(nameof(WheelColorFire), value); }
		public Color WheelColorEarth { get => Get<Color>(nameof(WheelColorEarth)); set => Set(nameof(WheelColorEarth), value); }
		public Color WheelColorAir { get => Get<Color>(nameof(WheelColorAir)); set => Set(nameof(WheelColorAir), value); }
		public Color WheelColorWater { get => Get<Color>(nameof(WheelColorWater)); set => Set(nameof(WheelColorWater), value); }
		public Color WheelColorFireLabel { get => Get<Color>(nameof(WheelColorFireLabel)); set => Set(nameof(WheelColorFireLabel), value); }
		public Color WheelColorEarthLabel { get => Get<Color>(nameof(WheelColorEarthLabel)); set => Set(nameof(WheelColorEarthLabel), value); }
		public Color WheelColorAirLabel { get => Get<Color>(nameof(WheelColorAirLabel)); set => Set(nameof(WheelColorAirLabel), value); }
		public Color WheelColorWaterLabel { get => Get<Color>(nameof(WheelColorWaterLabel)); set => Set(nameof(WheelColorWaterLabel), value); }
		public Color WheelColorPlanetArea1 { get => Get<Color>(nameof(WheelColorPlanetArea1)); set => Set(nameof(WheelColorPlanetArea1), value); }
		public Color WheelColorPlanetArea2 { get => Get<Color>(nameof(WheelColorPlanetArea2)); set => Set(nameof(WheelColorPlanetArea2), value); }
		public Color WheelColorAspectArea { get => Get<Color>(nameof(WheelColorAspectArea)); set => Set(nameof(WheelColorAspectArea), value); }
		public Color WheelColorCoordinates { get => Get<Color>(nameof(WheelColorCoordinates)); set => Set(nameof(WheelColorCoordinates), value); }
		public Color WheelColorCoordinatesLabels { get => Get<Color>(nameof(WheelColorCoordinatesLabels)); set => Set(nameof(WheelColorCoordinatesLabels), value); }
		public Color WheelColorStarsBackground { get => Get<Color>(nameof(WheelColorStarsBackground)); set => Set(nameof(WheelColorStarsBackground), value); }
		public Color WheelColorInfo { get => Get<Color>(nameof(WheelColorInfo)); set => Set(nameof(WheelColorInfo), value); }
		#endregion

		#region Hatch styles and switches
		/// <summary>
		/// Hatch styles are enum values, saved and loaded through the enum converter of their type.
		/// </summary>
		public HatchStyle WheelHatchFire { get => Get<HatchStyle>(nameof(WheelHatchFire)); set => Set(nameof(WheelHatchFire), value); }
		public HatchStyle WheelHatchEarth { get => Get<HatchStyle>(nameof(WheelHatchEarth)); set => Set(nameof(WheelHatchEarth), value); }
		public HatchStyle WheelHatchAir { get => Get<HatchStyle>(nameof(WheelHatchAir)); set => Set(nameof(WheelHatchAir), value); }
		public HatchStyle WheelHatchWater { get => Get<HatchStyle>(nameof(WheelHatchWater)); set => Set(nameof(WheelHatchWater), value); }

		/// <summary>
		/// The switches are kept as boxed bools in the same map.
		/// </summary>
		public bool WheelUseSignCircles { get => Get<bool>(nameof(WheelUseSignCircles)); set => Set(nameof(WheelUseSignCircles), value); }
		public bool WheelUseHatch { get => Get<bool>(nameof(WheelUseHatch)); set => Set(nameof(WheelUseHatch), value); }
		public bool WheelHighlightElementsZodiac { get => Get<bool>(nameof(WheelHighlightElementsZodiac)); set => Set(nameof(WheelHighlightElementsZodiac), value); }
		public bool WheelHighlightElementsCoordinates { get => Get<bool>(nameof(WheelHighlightElementsCoordinates)); set => Set(nameof(WheelHighlightElementsCoordinates), value); }
		#endregion

		#region Arrays the wheel takes (element order Fire, Earth, Air, Water as the signs Aries..Cancer)
		/// <summary>
		/// Built anew on each get from the current values, so changing an element of the returned
		/// array does not change the scheme. Browsable(false) keeps these arrays out of a property
		/// grid.
		/// </summary>
		[Browsable(false)]
		public Color[] WheelElementsBrushColor => new[] { WheelColorFire, WheelColorEarth, WheelColorAir, WheelColorWater };

		[Browsable(false)]
		public HatchStyle[] WheelElementsBrushStyle => new[] { WheelHatchFire, WheelHatchEarth, WheelHatchAir, WheelHatchWater };

		[Browsable(false)]
		public Color[] WheelElementsLabelColor => new[] { WheelColorFireLabel, WheelColorEarthLabel, WheelColorAirLabel, WheelColorWaterLabel };

		/// <summary>
		/// Index 0 is WheelColorPlanetArea1 and index 1 is WheelColorPlanetArea2, which Clear takes
		/// from the settings WheelPlanetAreaColor0 and WheelPlanetAreaColor1.
		/// </summary>
		[Browsable(false)]
		public Color[] WheelPlanetAreaColor => new[] { WheelColorPlanetArea1, WheelColorPlanetArea2 };
		#endregion

		/// <summary> Puts back the defaults of the settings. </summary>
		public override void Clear()
		{
			// Writes the map directly instead of through Set, so Clear does not change Saved.
			Settings s = Settings.Default;
			_values[nameof(WheelForeColor)] = s.WheelForeColor;
			_values[nameof(WheelBackColor)] = s.WheelBackColor;
			_values[nameof(WheelColorWheel)] = s.WheelColorWheel;
			_values[nameof(WheelColorAxes)] = _values[nameof(WheelColorAxes2)] = s.WheelColorAxes;
			_values[nameof(WheelColorHouses)] = _values[nameof(WheelColorHouses2)] = s.WheelColorHouses;
			// House labels start with the houses colour, since there is no label setting of their
			// own.
			_values[nameof(WheelColorHouseLabels)] = _values[nameof(WheelColorHouseLabels2)] = s.WheelColorHouses;
			_values[nameof(WheelColorMainPlanets)] = _values[nameof(WheelColorMainPlanets2)] = s.WheelColorMainPlanets;
			_values[nameof(WheelColorPlanets)] = _values[nameof(WheelColorPlanets2)] = s.WheelColorPlanets;
			_values[nameof(WheelColorOtherBodies)] = _values[nameof(WheelColorOtherBodies2)] = s.WheelColorOtherBodies;
			_values[nameof(WheelColorAsteroids)] = _values[nameof(WheelColorAsteroids2)] = s.WheelColorAsteroids;
			_values[nameof(WheelColorFictive)] = _values[nameof(WheelColorFictive2)] = s.WheelColorFictive;
			_values[nameof(WheelColorNodes)] = _values[nameof(WheelColorNodes2)] = s.WheelColorNodes;
			_values[nameof(WheelColorPoints)] = _values[nameof(WheelColorPoints2)] = s.WheelColorPoints;
			// The object mark starts with the foreground colour.
			_values[nameof(WheelColorObjMark)] = _values[nameof(WheelColorObjMark2)] = s.WheelForeColor;
			_values[nameof(WheelColorDegreeScale)] = s.WheelColorDegreeScale;
			_values[nameof(WheelColorFire)] = s.WheelColorFire;
			_values[nameof(WheelColorEarth)] = s.WheelColorEarth;
			_values[nameof(WheelColorAir)] = s.WheelColorAir;
			_values[nameof(WheelColorWater)] = s.WheelColorWater;
			_values[nameof(WheelColorFireLabel)] = s.WheelColorFireLabel;
			_values[nameof(WheelColorEarthLabel)] = s.WheelColorEarthLabel;
			_values[nameof(WheelColorAirLabel)] = s.WheelColorAirLabel;
			_values[nameof(WheelColorWaterLabel)] = s.WheelColorWaterLabel;
			_values[nameof(WheelColorPlanetArea1)] = s.WheelPlanetAreaColor0;
			_values[nameof(WheelColorPlanetArea2)] = s.WheelPlanetAreaColor1;
			// The aspect area starts with the background colour.
			_values[nameof(WheelColorAspectArea)] = s.WheelBackColor;
			_values[nameof(WheelColorCoordinates)] = s.WheelColorCoordinates;
			_values[nameof(WheelColorCoordinatesLabels)] = s.WheelColorCoordinatesLabels;
			_values[nameof(WheelColorStarsBackground)] = s.WheelColorStarsBackground;
			_values[nameof(WheelColorInfo)] = s.WheelColorInfo;
			_values[nameof(WheelHatchFire)] = s.WheelBrushStyleFire;
			_values[nameof(WheelHatchEarth)] = s.WheelBrushStyleEarth;
			_values[nameof(WheelHatchAir)] = s.WheelBrushStyleAir;
			_values[nameof(WheelHatchWater)] = s.WheelBrushStyleWater;
			_values[nameof(WheelUseSignCircles)] = s.WheelUseSignCircles;
			_values[nameof(WheelUseHatch)] = s.WheelUseHatch;
			_values[nameof(WheelHighlightElementsZodiac)] = s.WheelHighlightElementsZodiac;
			_values[nameof(WheelHighlightElementsCoordinates)] = s.WheelHighlightElementsCoordinates;
		}

		#region -- File operations --
		public override bool SaveToFile(string path)
		{
			// Each entry becomes a name and text pair, in the map's enumeration order. The text
			// comes from the converter of the value's runtime type, in the invariant culture.
			return SaveNameValues(path, _values.Select(kv => (kv.Key, TypeDescriptor.GetConverter(kv.Value).ConvertToInvariantString(kv.Value))));
		}

		/// <summary>
		/// Unknown names and values that do not convert are skipped, so they keep their current
		/// value.
		/// </summary>
		public override bool LoadFromFile(string path)
		{
			return LoadNameValues(path, (name, value) =>
			{
				// Names not in the map are ignored, so a file cannot add new keys.
				if (!_values.TryGetValue(name, out object old))
					return;
				try
				{
					// The converter comes from the current value, so the loaded value keeps the
					// type that the getters unbox. A value that fails to convert is caught, and
					// the old value stays. Loading writes the map directly, so Saved is not
					// changed here.
					_values[name] = TypeDescriptor.GetConverter(old).ConvertFromInvariantString(value.Trim());
				}
				catch (Exception) { }
			});
		}
		#endregion

		/// <summary>
		/// Shows the palette editor. The name of the scheme is read after the dialog closes.
		/// </summary>
		public static string EditDialog(string name, IList<string> fileList)
		{
			var wcs = new WheelColorSettings(name);
			// The defaults are set first, so any line missing from the file keeps its default.
			wcs.Load();
			// ShowDialog blocks until the form closes, so the name returned is whatever the form
			// left in Name.
			new FrmPalette(wcs, fileList).ShowDialog();
			return wcs.Name;
		}

		public static IList<string> FileList()
		{
			// Lists the scheme files with the FILE_EXT extension in the same folder that
			// DefaultPath uses.
			return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}
	}
}
