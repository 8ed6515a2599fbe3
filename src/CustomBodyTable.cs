using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using GenericParsing;

namespace Garvevia
{
public class CustomBodyTable : List<CustomBody>
{
   // Path to the body definitions file
   public static string FILE_PATH = Properties.Settings.Default.BodiesDefinitionFolder;

   public const string FILE_EXT = ".csv";

   // Base name of the body definitions file (a DB table file)
   protected string FileName = Properties.Settings.Default.ObjBodyFileName;

   public CustomBodyTable() {}

   public CustomBodyTable( IEnumerable<CustomBody> list ) : base( list ) {}

   public bool Load()
   {
      // Built-in bodies load first and user bodies second, because AddBody replaces an entry with
      // the same ID and the later load wins.
      bool prRes = Load( false );
      bool usRes = Load( true );
      if ( usRes || prRes )
      {
         var order = LoadOrder();
         // The order file maps each ID to its line index, so bodies are sorted by where their ID
         // appears in that file.
         if ( order != null && order.Count > 0 )
            Sort( (x,y) => order[x.ID].CompareTo( order[y.ID] ) );
      }

      return usRes || prRes;
   }

   // Note that "userDir" may be misleading: the parameter determines the files which will be loaded,
   // not the files which otherwise would be loaded (e.g. when the method is called by p.Load())!
   public bool Load( bool userDir )
   {
      string folder = Misc.GetUserFolder( FILE_PATH, !userDir );
      string fileName = Path.Combine( folder, FileName + FILE_EXT );
      var localizedFileName = Misc.GetLocalizedTableName( folder, FileName, FILE_EXT, LocaleKind.UI );
      // A localized file exists only when its name differs from the base name, compared without
      // case.
      bool hasLocale = fileName.ToLower() != localizedFileName.ToLower();

      GenericParserAdapter p;
      if ( File.Exists( fileName ) )
      { // Deferring initialization of GenericParserAdapter stuff, to allow CustomBodyTable not to ref GenericParsing.dll
        // if it is never used to import from bodies.csv
         p = new GenericParserAdapter();
      }
      else
         return false;

      // Load CSV into DataTable
      p.ColumnDelimiter = ';';
      p.FirstRowHasHeader = true;
      p.TextQualifier = '\"';
      p.TrimResults = true;
      p.SetDataSource( fileName );
      DataTable t = p.GetDataTable();
      p.Close();

      DataTable tl = null;
      if ( hasLocale )
      {
         // Load localization CSV into another DataTable
         p.SetDataSource( localizedFileName );
         tl = p.GetDataTable();
         p.Close();

         // Merge two tables into one
         DataSet ds = new DataSet();
         ds.Tables.Add( t );
         ds.Tables.Add( tl );
         // Constraints are off, so a body with no row in the localization file still loads, and
         // its LocalName and LocalComment read as null.
         ds.Relations.Add(
            new DataRelation( "Body_Names", tl.Columns["ID"], t.Columns["ID"], false ) );
         t.Columns.Add(
            "LocalName", Type.GetType( "System.String" ), "Parent(Body_Names).Name" );
         t.Columns.Add(
            "LocalComment", Type.GetType( "System.String" ), "Parent(Body_Names).Comment" );
      }
      else
      {
         // The columns are added empty so AddBody reads the same columns whether or not a
         // localization file exists.
         t.Columns.Add( "LocalName", Type.GetType( "System.String" ) );
         t.Columns.Add( "LocalComment", Type.GetType( "System.String" ) );
      }

      // Now create a list of objects from t
      foreach ( DataRow r in t.Rows )
         AddBody( r, userDir );

      return true;
   }


   /// <summary>
   /// Returns default(T) for a null row, a missing column or DBNull. This is a cast, not a
   /// conversion, so a T that does not match the stored type throws.
   /// </summary>
   public static T GetField<T>( DataRow r, string name )
   {
      object f = null;
      if ( r != null && r.Table.Columns.Contains( name ) )
         f = r[name];

      if ( f == null )
         return default( T );
      else if ( f != DBNull.Value )
         return (T)f;

      return default( T );
   }


   protected virtual void AddBody( DataRow r, bool isUser )
   {
      string glyph;
      float szDiff;
      string id, type, expr;

      id = GetField<string>( r, "ID" );

      // Type could be absent, then the body is defined by an expression
      type = GetField<string>( r, "Type" );

      glyph = GetField<string>( r, "Glyph" );

      // In the current existing library.bodies.csv the Greek glyphs are pseudo-escaped
      // (there appear such sequences as '\u03C6'), so we need to unescape them.
      if ( glyph != null )
         glyph = glyph.Trim();

      if ( glyph != null && glyph.Length > 2 && glyph.Substring( 0, 2 ) == "\\u" )
         glyph = AstroFontMap.DecodeUnicodeChars( glyph );

      // SzDiff falls back to 0 when it is missing or cannot be parsed.
      if ( ! float.TryParse( GetField<string>( r, "SzDiff" ), out szDiff ) )
         szDiff = 0.0f;

      expr = GetField<string>( r, "Expression" );

      CustomBody b;
      // Only H, G and A use the orbital-element constructor. Any other type, including none, is
      // built from the expression.
      if ( type == "H" || type == "G" || type == "A" )
      {
         b = new CustomBody(
            id, GetField<string>( r, "LocalName" ), GetField<string>( r, "Name" ),
            GetField<string>( r, "Epoch" ), GetField<string>( r, "Equinox" ),
            GetField<string>( r, "M" ), GetField<string>( r, "a" ), GetField<string>( r, "e" ),
            GetField<string>( r, "w" ), GetField<string>( r, "Node" ), GetField<string>( r, "i" ),
            type=="G", glyph, szDiff, type,
            GetField<string>( r, "LocalComment" ), GetField<string>( r, "Comment" ) );
      }
      else
      {
         b = new CustomBody( id, type, GetField<string>( r, "LocalName" ),
            GetField<string>( r, "Name" ), glyph, szDiff,
            GetField<string>( r, "LocalComment" ), GetField<string>( r, "Comment" ),
            expr );
      }

      b.IsUser = isUser;
      // A body stays Redefined only when it comes from the user folder.
      if ( b.Redefined )
         b.Redefined = isUser;

      // A body with the same ID replaces the old one in place, keeping its position. The previous
      // body is passed to CreateTag.
      int idx = FindIndex( ex => ex.ID == b.ID );
      if ( idx >= 0 )
      {
         b.CreateTag( base[idx] );
         base[idx] = b;
      }
      else
         Add( b );
   }

   // checkModified: when true, only user bodies and modified default bodies are saved.
   // Also, note that default custom bodies may be never saved at all,
   // because they are not "isUser".
   public bool Save( bool checkModified = true )
   {
      var userDir = Misc.GetUserFolder( FILE_PATH, false );

      var file = Path.Combine( userDir, FileName + FILE_EXT );
      var fileLoc = Path.Combine( userDir,
         Str.GetLocalizedFileName( FileName, FILE_EXT, LocaleKind.Text ) );

      bool res = true;
      // The HashSet removes duplicate bodies before writing.
      IEnumerable<CustomBody> filtered = new HashSet<CustomBody>( this.Where( b => !checkModified ||
         (b.IsUser || b.Modified || b.ModifiedLoc) ) );
      if ( filtered.Any() )
      {
         StreamWriter s = null;
         try {
            if ( ! Directory.Exists( userDir ) )
               Directory.CreateDirectory( userDir );
            s = new StreamWriter( file );
         } catch ( IOException ) {
            return false;
         }

         try
         {
            // These header names must match the column names that AddBody reads.
            s.WriteLine( "ID;Type;Expression;Epoch;Equinox;M;a;e;w;Node;i;Name;Glyph;SzDiff;Comment" );
            foreach ( var b in filtered )
               s.WriteLine( b.CustomBodyToString() );
         }
         catch
         {
            res = false;
         }
         finally
         {
            s.Close();
         }
      }
      else
      {
         try {
            File.Delete( file );
         } catch
         { }
      }

      // Where the text language has no file of its own, fileLoc is the table file just written.
      filtered = new HashSet<CustomBody>( this.Where( b => fileLoc != file && (!checkModified ||
         b.ModifiedLoc || ((b.IsUser || b.Modified) && b.HasLocale)) ) );
      if ( filtered.Any() )
      {
         StreamWriter sl = null;
         try {
            if ( ! Directory.Exists( userDir ) )
               Directory.CreateDirectory( userDir );
            sl = new StreamWriter( fileLoc );
         } catch ( IOException ) {
            return false;
         }

         try
         {
            sl.WriteLine( "ID;Name;Comment" );
            foreach ( var b in filtered )
               sl.WriteLine( b.CustomBodyToLocalizedString() );
         }
         catch
         {
            res = false;
         }
         finally
         {
            sl.Close();
         }
      }
      else if ( fileLoc != file )
      {
         try {
            File.Delete( fileLoc );
         } catch
         { }
      }

      // The order is saved only when both files were written. The early returns skip it too.
      if ( res )
         SaveOrder();

      return res;
   }


   /// <summary>
   /// The first body of a kind gets number 1. For example, a highest GenIDNum of 7 gives the
   /// kind's first letter followed by 8.
   /// </summary>
   public static string GenerateID( IList<CustomBody> list, CustomBodyKind kind )
   {
      int id;
      id = list.Where( cb => cb.Kind == kind ).Select( cb => cb.GenIDNum ).DefaultIfEmpty( 0 ).Max();
      id++;

      return string.Format( "{0}{1}", kind.ToString()[0], id );
   }

   private static string orderFile = Path.Combine( Misc.GetUserFolder( FILE_PATH ), "order" );

   private EDictionary<string, int> LoadOrder()
   {
      StreamReader s;
      try
      {
         s = new StreamReader( orderFile );
      }
      catch (IOException)
      {
         // A missing file makes Load keep the order in which bodies were loaded.
         return null;
      }

      var lines = Str.SplitLines( s.ReadToEnd(), false );
      s.Close();

      var res = new EDictionary<string, int>();
      // When an ID appears on several lines, its last line sets its index.
      for ( int i=0; i < lines.Length; i++ )
         res[ lines[i] ] = i;

      return res;
   }

   private bool SaveOrder()
   {
      var userDir = Misc.GetUserFolder( FILE_PATH, false );

      StreamWriter io = null;
      try {
         if ( ! Directory.Exists( userDir ) )
            Directory.CreateDirectory( userDir );
         io = new StreamWriter( orderFile );
      } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
         return false;
      }
      
      bool res = true;
      try
      {
         // One ID per line in the current list order, which LoadOrder reads back.
         foreach ( var b in this )
            io.WriteLine( b.ID );
      }
      catch
      {
         res = false;
      }
      finally
      {
         io.Close();
      }

      return res;
   }
}
}
