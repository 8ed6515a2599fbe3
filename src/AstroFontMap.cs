/*
 * Builds a static lookup from chart bodies and free-form point names to display strings, and the
 * font to draw them in. The static constructor reads a map file. Its first kept line gives the
 * font name, default size and encoding flag, the second gives the aspect characters, and each
 * later line gives one body or named point with its symbol and size offset. At design time a
 * built-in Unicode table is used instead of the file. After loading, it creates the named font in
 * pixel units; if the font isn't found, it loads a .ttf from the user folder into a private
 * collection. Glyph and GlyphSz return an empty string or zero for keys that aren't mapped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Garvevia
{
  /// <summary>
  /// Astrology chart drawing on the wide-spread font whose ASCII characters are drawn as astro symbols.
  /// </summary>
  public static class AstroFontMap
  {
    #region Fields

    /// <summary>
    /// Read from application settings during type initialization; the static constructor passes it
    /// to LoadFromFile.
    /// </summary>
    private static string MAP_FILE_NAME = Properties.Settings.Default.FontMapFile;
    private static string _fontName;
    private static float _defaultSize = 10;
    /// <summary>
    /// When true, symbol entries in the map file are escape sequences decoded by Regex.Unescape;
    /// when false, they are hex byte values.
    /// </summary>
    private static bool _isUnicode = false;

    private static List<string> _aspChars = new List<string>();

    /// <summary>
    /// Holds entries whose first column parses as a Body; other names go to _glyphOther.
    /// </summary>
    private static EDictionary<Body, FntGlyph> _glyph = new EDictionary<Body, FntGlyph>();

    /// <summary>Diccionario de las dimensiones de los puntos ficticios</summary>
    private static Dictionary<string, FntGlyph> _glyphOther = new Dictionary<string, FntGlyph>();


    #endregion

    #region Constructor

    /// <summary>
    /// Constructor estático.
    /// Carga el mapa desde un archivo.
    /// </summary>
    static AstroFontMap()
    {
      _fontName = Properties.Settings.Default.DefaultFontName;
      _aspChars = new List<string>();
      _glyph = new EDictionary<Body, FntGlyph>();
      _glyphOther = new Dictionary<string, FntGlyph>();

      // In the designer, file loading is skipped: the built-in table and the fixed family
      // "AstroGlyph" are used, sized in points rather than pixels, and _aspChars stays empty.
      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
      {
        DefaultBodyGlyphs();
        _font = new Font("AstroGlyph", _defaultSize);
        _fontFamily = _font.FontFamily;
        return;
      }

      // The return value is ignored; if the file is missing, _fontName keeps the settings default
      // and _glyph stays empty, because DefaultBodyGlyphs runs only at design time.
      LoadFromFile(MAP_FILE_NAME);


      // Uses _defaultSize as possibly replaced by the map file, converted because the font below
      // is created with GraphicsUnit.Pixel.
      float fontSz = Misc.Pnt2Px96(_defaultSize);
      try
      {
        _font = new Font(_fontName, fontSz, GraphicsUnit.Pixel);
      }
      catch
      {
        _font = new Font("Sans serif", fontSz, GraphicsUnit.Pixel);
      }

      // GDI+ substitutes another family when the requested one isn't installed, so a name mismatch
      // means the font is absent. The same happens after the "Sans serif" fallback. The first
      // family from "<fontName>.ttf" in the user folder is then used instead.
      if (_fontName != _font.Name)
      {
        //Esto pasa cuando es fuente astrológica: no está instalada
        _isInstalled = false;
        _fontCollection = new PrivateFontCollection();
        _fontCollection.AddFontFile(FontFileName);
        _fontFamily = _fontCollection.Families[0];
        _font = new Font(_fontFamily, fontSz, FontStyle.Regular, GraphicsUnit.Pixel);
        return;
      }
      _fontFamily = _font.FontFamily;
    }
    #endregion

    #region static Properties
    /// <summary>
    /// Static field initializers run before the static constructor body, so the false set there is
    /// not overwritten by this true.
    /// </summary>
    private static bool _isInstalled = true;
    public static string FontFileName
    {
      get { return Misc.GetUserFolder(_fontName + ".ttf", true); }
    }
    public static bool FontInstalled { get { return _isInstalled; } }
    #endregion

    #region Misc static Methods
    /// <summary>
    /// Turns text escapes such as a literal backslash-u sequence read from a file into the
    /// character; text with no escapes comes back unchanged.
    /// </summary>
    public static string DecodeUnicodeChars(string value)
    {
      return Regex.Unescape(value);
    }
    /// <summary>
    /// Internal method used to get the unicode string
    /// </summary>
    /// <param name="value">String representing a unicode value in hex: V3F</param>
    static string DecodeNonUnicodeChars(string value)
    {
      // Parses the text as a hexadecimal byte, e.g. "3F" gives 63, which Misc.UniStr turns into a
      // string. Values above FF or empty text throw, and every caller catches that.
      return Misc.UniStr(Byte.Parse(value, System.Globalization.NumberStyles.HexNumber));
    }
    #endregion

    #region Load methods

    /// <summary>
    /// Loads a map from file.
    /// -References *.fnt files generated in FontForge (http://fontforge.sourceforge.net/)
    /// </summary>
    /// <param name="FileName">File name</param>
    public static bool LoadFromFile(String FileName)
    {
      // Returns false without changing any field when the file doesn't exist.
      if (!File.Exists(FileName)) return false;

      StreamReader tr = new StreamReader(FileName);
      String tmp = "";

      List<String> nonEmptyData = new List<String>();
      // Keeps only lines that are not empty and don't start with ';' or '#', so "; note" and "#
      // note" are dropped.
      while ((tmp = tr.ReadLine()) != null)
      {
        if (tmp.Length > 0)
        {
          if (tmp.Substring(0, 1) != ";")
          {
            if (tmp.Length > 0)
            {
              if (tmp.Substring(0, 1) != "#")
              {
                nonEmptyData.Add(tmp);
              }
            }
          }
        }
      }
      tr.Close();
      // The file must yield at least two kept lines, since indexes 0 and 1 are read directly. The
      // header has the form "name;size;flag", where size and flag are optional.
      String[] splits = nonEmptyData[0].Split(';');
      _fontName = splits[0].Trim();
      _isUnicode = false;
      if (splits.Length > 1)
      {
        try
        {
          // If parsing fails, the previous size (initially 10) is kept; float.Parse uses the
          // current culture's decimal separator.
          _defaultSize = float.Parse(splits[1].Trim());
        }
        catch
        { }
      }
      if (splits.Length > 2)
      {
        // A flag starting with a digit is read as a byte, so "1" is true and "0" is false.
        // Anything else goes to bool.Parse, which accepts "true" or "false" in any case. An
        // unparsable flag leaves the false set above.
        if (splits[2].Trim().Length > 0 && Char.IsDigit(splits[2].Trim()[0]))
        {
          try
          {
            _isUnicode = (byte.Parse(splits[2].Trim()) > 0) ? true : false;
          }
          catch
          { }
        }
        else
        {
          try
          {
            _isUnicode = bool.Parse(splits[2].Trim());
          }
          catch
          { }
        }
      }
      // Aspect characters are separated by ';' and decoded with the header's encoding. An entry
      // that throws is skipped, so later characters move down one position. In non-Unicode mode an
      // empty entry throws, but in Unicode mode it is added as "".
      splits = nonEmptyData[1].Split(';');
      _aspChars.Clear();
      foreach (String t in splits)
      {
        try
        {
          String s = ((_isUnicode) ? DecodeUnicodeChars(t.Trim()) : DecodeNonUnicodeChars(t.Trim()));
          _aspChars.Add(s);
        }
        catch { }
      }

      _glyph.Clear();


      String tmpScoBody;
      int r = 2;
      // Each remaining line has the form "Name;symbol;sizeOffset"; any exception inside the loop
      // drops only that line.
      while (r < nonEmptyData.Count)
      {
        tmpScoBody = nonEmptyData[r];
        try
        {
          splits = tmpScoBody.Split(';');
          Body bd = Body.None;
          String kyo = "";
          try
          {
            // The match is case-insensitive, and a numeric string also parses as an enum value.
            // Unknown names keep their trimmed text as the key for _glyphOther. A line naming None
            // also lands in _glyphOther, under the empty key.
            bd = (Body)Enum.Parse(typeof(Body), splits[0].Trim(), true);
          }
          catch (ArgumentException ae)
          {
            kyo = splits[0].Trim();
          }
          String sym;
          if (!_isUnicode)
          {
            sym = DecodeNonUnicodeChars(splits[1].Trim());
          }
          else
          {
            sym = DecodeUnicodeChars(splits[1].Trim());
          }


          // The size column is optional, and a value that fails TryParse leaves 0. A line without
          // a symbol column throws at splits[1] and is skipped.
          float sz = 0;
          if (splits.Length > 2)
            float.TryParse(splits[2], out sz);
          if (bd != Body.None)
            _glyph.Add(bd, new FntGlyph(sym, sz));
          else
            _glyphOther.Add(kyo, new FntGlyph(sym, sz));
        }
        catch { }
        r++;
      }

      return true;
    }
    #endregion

    #region Glyph specific methods

    /// <summary>
    /// Gets the glyph, body symbol, for a given body.
    /// </summary>
    /// <returns>Unicode char</returns>
    public static string Glyph(Body body)
    {
      FntGlyph fntch;
      // Returns "" for an unmapped body, so callers draw nothing rather than failing.
      if (_glyph.TryGetValue(body, out fntch))
      {
        return fntch.Symbol;
      }
      else
      {
        return "";
      }
    }
    /// <summary>
    /// Gets the glyph, body symbol, for a fictional point.
    /// </summary>
    /// <returns>Unicode char</returns>
    public static string Glyph(string genericName)
    {
      FntGlyph fntch;
      // Uses the default case-sensitive string comparison, unlike the case-insensitive Body parse
      // in LoadFromFile.
      if (_glyphOther.TryGetValue(genericName, out fntch))
      {
        return fntch.Symbol;
      }
      else
      {
        return "";
      }
    }
    /// <summary>
    /// Gets the value of offset point
    /// </summary>
    public static float GlyphSz(Body body)
    {
      FntGlyph fntch;
      // Returns the entry's size offset from the third map column, or 0 when the body isn't
      // mapped.
      if (_glyph.TryGetValue(body, out fntch))
      {
        return fntch.SizeDiff;
      }
      else
      {
        return 0.0f;
      }
    }
    /// <summary>
    /// Gets the value of offset point
    /// </summary>
    public static float GlyphSz(string genericName)
    {
      FntGlyph fntch;
      if (_glyphOther.TryGetValue(genericName, out fntch))
      {
        return fntch.SizeDiff;
      }
      else
      {
        return 0.0f;
      }
    }
    #endregion

    #region Map static Properties

    private static Font _font;
    /// <summary>
    /// Gets the font object corresponding to the ASCII map.
    /// </summary>
    public static Font Font
    {
      get { return _font; }
    }

    private static PrivateFontCollection _fontCollection;

    #region AspChars

    /// <summary>
    /// Gets the list of aspect characters in the map.
    /// </summary>
    public static List<string> AspChars
    {
      // Returns the live list, so changes made by a caller alter the shared map.
      get { return _aspChars; }
    }

    #endregion

    /// <summary>
    /// Font family.
    /// </summary>
    private static FontFamily _fontFamily;
    /// <summary>
    /// Gets the font family of font class
    /// </summary>
    public static FontFamily FontFamily
    {
      get { return _fontFamily; }
    }

    /// <summary>
    /// Gets the name of the font that the map refers to from the *.fnt file.
    /// </summary>
    public static string FontName
    {
      get { return _fontName; }
    }

    /// <summary>
    /// Gets the default font size for display.
    /// </summary>
    public static float FontSize
    {
      get { return _defaultSize; }
    }

    #endregion

    #region Help

    /// <summary>
    /// Fills the design-time table: Unicode symbols for planets, asteroids, nodes, signs and parts,
    /// plain text for angles and houses, and negative size offsets for some text labels, e.g. "Vx"
    /// -2 and "MP" -3. Entries whose code points the chosen font doesn't define will not show as
    /// symbols.
    /// </summary>
    private static void DefaultBodyGlyphs()
    {
      _glyph.Clear();

      // The C# compiler has already turned these literals into characters, so DecodeUnicodeChars
      // returns them unchanged.
      _glyph[Body.Sun] = new FntGlyph(DecodeUnicodeChars("\u2609"), 0.0f); //☉
      _glyph[Body.Moon] = new FntGlyph(DecodeUnicodeChars("\u263d"), 0.0f); //☽'
      _glyph[Body.Mercury] = new FntGlyph(DecodeUnicodeChars("\u263f"), 0.0f); //☿'
      _glyph[Body.Venus] = new FntGlyph(DecodeUnicodeChars("\u2640"), 0.0f); //♀'
      _glyph[Body.Mars] = new FntGlyph(DecodeUnicodeChars("\u2642"), 0.0f); //♂'
      _glyph[Body.Jupiter] = new FntGlyph(DecodeUnicodeChars("\u2643"), 0.0f); //♃'
      _glyph[Body.Saturn] = new FntGlyph(DecodeUnicodeChars("\u2644"), 0.0f); //♄'
      _glyph[Body.Uranus] = new FntGlyph(DecodeUnicodeChars("\u2645"), 0.0f); //♅'
      _glyph[Body.Neptune] = new FntGlyph(DecodeUnicodeChars("\u2646"), 0.0f); //♆'
      _glyph[Body.Pluto] = new FntGlyph(DecodeUnicodeChars("\u2647"), 0.0f); //♇'

      _glyph[Body.Ceres] = new FntGlyph(DecodeUnicodeChars("\u26b3"), 0.0f); //⚳'
      _glyph[Body.Pallas] = new FntGlyph(DecodeUnicodeChars("\u26b4"), 0.0f); //⚴'
      _glyph[Body.Juno] = new FntGlyph(DecodeUnicodeChars("\u26b5"), 0.0f); //⚵'
      _glyph[Body.Vesta] = new FntGlyph(DecodeUnicodeChars("\u26B6"), 0.0f); //⚶'
      _glyph[Body.Chiron] = new FntGlyph(DecodeUnicodeChars("\u26B7"), 0.0f);//⚷'
      _glyph[Body.BlackMoon] = new FntGlyph(DecodeUnicodeChars("\u26B8"), 0.0f);//⚸'

      _glyph[Body.Kronos] = new FntGlyph(DecodeUnicodeChars("\ue016"), 0.0f);
      _glyph[Body.Apollon] = new FntGlyph(DecodeUnicodeChars("\ue017"), 0.0f);
      _glyph[Body.Admetos] = new FntGlyph(DecodeUnicodeChars("\ue018"), 0.0f);
      _glyph[Body.Vulcanus] = new FntGlyph(DecodeUnicodeChars("\ue019"), 0.0f);
      _glyph[Body.Poseidon] = new FntGlyph(DecodeUnicodeChars("\ue01a"), 0.0f);
      _glyph[Body.Zeus] = new FntGlyph(DecodeUnicodeChars("\ue015"), 0.0f);
      _glyph[Body.WhiteMoon] = new FntGlyph(DecodeUnicodeChars("\ue011"), 0.0f);
      _glyph[Body.Proserpina] = new FntGlyph(DecodeUnicodeChars("\ue010"), 0.0f);
      _glyph[Body.Cupido] = new FntGlyph(DecodeUnicodeChars("\ue013"), 0.0f);
      _glyph[Body.Hades] = new FntGlyph(DecodeUnicodeChars("\ue014"), 0.0f);

      _glyph[Body.NorthNode] = new FntGlyph(DecodeUnicodeChars("\u260a"), 0.0f); //☊
      _glyph[Body.SouthNode] = new FntGlyph(DecodeUnicodeChars("\u260B"), 0.0f);//☋

      _glyph[Body.Aries] = new FntGlyph(DecodeUnicodeChars("\u2648"), 0.0f);  //♈
      _glyph[Body.Taurus] = new FntGlyph(DecodeUnicodeChars("\u2649"), 0.0f); //♉
      _glyph[Body.Gemini] = new FntGlyph(DecodeUnicodeChars("\u264a"), 0.0f); //♊
      _glyph[Body.Cancer] = new FntGlyph(DecodeUnicodeChars("\u264b"), 0.0f); //♋
      _glyph[Body.Leo] = new FntGlyph(DecodeUnicodeChars("\u264c"), 0.0f);    //♌
      _glyph[Body.Virgo] = new FntGlyph(DecodeUnicodeChars("\u264d"), 0.0f);  //♍
      _glyph[Body.Libra] = new FntGlyph(DecodeUnicodeChars("\u264e"), 0.0f);  //♎
      _glyph[Body.Scorpio] = new FntGlyph(DecodeUnicodeChars("\u264f"), 0.0f);//♏
      _glyph[Body.Sagittarius] = new FntGlyph(DecodeUnicodeChars("\u2650"), 0.0f); //♐
      _glyph[Body.Capricorn] = new FntGlyph(DecodeUnicodeChars("\u2651"), 0.0f);   //♑
      _glyph[Body.Aquarius] = new FntGlyph(DecodeUnicodeChars("\u2652"), 0.0f);    //♒
      _glyph[Body.Pisces] = new FntGlyph(DecodeUnicodeChars("\u2653"), 0.0f);      //♓

      _glyph[Body.PartFortune] = new FntGlyph(DecodeUnicodeChars("\u2297"), 0.0f); //⊗'
      _glyph[Body.PartSickness] = new FntGlyph(DecodeUnicodeChars("\u2629"), 0.0f);//☩
      _glyph[Body.PartAgeMann] = new FntGlyph(DecodeUnicodeChars("\u24c9"), 0.0f); //Ⓣ
      _glyph[Body.PartAgeHuber] = new FntGlyph(DecodeUnicodeChars("\u24d0"), 0.0f);//Ⓐ
      _glyph[Body.PartMortal] = new FntGlyph(DecodeUnicodeChars("\u24c2"), 0.0f);  //Ⓜ
      _glyph[Body.PartLife] = new FntGlyph(DecodeUnicodeChars("\u24c1"), 0.0f);    //Ⓛ
      _glyph[Body.PartHoroLife] = new FntGlyph(DecodeUnicodeChars("\u24d7"), 0.0f);//Ⓗ

      _glyph[Body.Asc] = new FntGlyph("Asc", 0.0f);
      _glyph[Body.IC] = new FntGlyph("IC", 0.0f);
      _glyph[Body.Dsc] = new FntGlyph("Dsc", 0.0f);
      _glyph[Body.MC] = new FntGlyph("MC", 0.0f);

      _glyph[Body.Vertex] = new FntGlyph("Vx", -2.0f);
      _glyph[Body.EastPoint] = new FntGlyph("Eq", -2.0f);
      _glyph[Body.m0] = new FntGlyph("✩⓪", 0.0f); //✩⓪
      _glyph[Body.m1] = new FntGlyph("✩①", 0.0f);
      _glyph[Body.m2] = new FntGlyph("✩②", 0.0f);
      _glyph[Body.m3] = new FntGlyph("✩③", 0.0f);
      _glyph[Body.m4] = new FntGlyph("✩④", 0.0f);
      _glyph[Body.h2] = new FntGlyph("II", 0.0f);
      _glyph[Body.h3] = new FntGlyph("III", 0.0f);
      _glyph[Body.h5] = new FntGlyph("V", 0.0f);
      _glyph[Body.h6] = new FntGlyph("VI", 0.0f);
      _glyph[Body.h8] = new FntGlyph("VIII", 0.0f);
      _glyph[Body.h9] = new FntGlyph("IX", 0.0f);
      _glyph[Body.h11] = new FntGlyph("XI", 0.0f);
      _glyph[Body.h12] = new FntGlyph("XII", 0.0f);
      _glyph[Body.MPSM] = new FntGlyph("MP", -3.0f);
    }

    /// <summary>
    /// Pairs a display string with a size offset; both are public mutable fields, read through
    /// Glyph and GlyphSz.
    /// </summary>
    public class FntGlyph
    {
      public FntGlyph(string symbol, float sizeDiff)
      {
        Symbol = symbol;
        SizeDiff = sizeDiff;
      }
      public float SizeDiff = 0.0f;
      public string Symbol = "";

    }
    #endregion
  }
}
