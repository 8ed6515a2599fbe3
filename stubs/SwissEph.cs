// Stand-in for SwissEphNet (the .NET Swiss Ephemeris library, not served by any registry here).
// It hands every computation on to Debian's Swiss Ephemeris C library (package libswe2.0,
// libswe.so.2) by P/Invoke; the ephemeris files come from the path given to swe_set_ephe_path and
// from Debian's data folder /usr/share/libswe/ephe (package swe-basic-data).
// The C library opens its files itself. The two text files the program writes for it
// (seorbel.txt, sefstars.txt) are asked for through OnLoadFile before a call that reads them and
// written to a private folder that comes first on the library's path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace SwissEphNet
{
	public class LoadFileEventArgs : EventArgs
	{
		public LoadFileEventArgs(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }

		public Stream File { get; set; }
	}

	public class SwissEph
	{
		public const int SE_ECL_NUT = -1;
		public const int SE_MEAN_NODE = 10;
		public const int SE_TRUE_NODE = 11;
		public const int SE_MEAN_APOG = 12;
		public const int SE_OSCU_APOG = 13;
		public const int SE_CHIRON = 15;
		public const int SE_PHOLUS = 16;
		public const int SE_FICT_OFFSET = 40;
		public const int SE_FICT_MAX = 999;
		public const int SE_BIT_DISC_CENTER = 256;
		public const int SE_BIT_NO_REFRACTION = 512;

		public const string SE_STARFILE = "sefstars.txt";
		public const string SE_FICTFILE = "seorbel.txt";

		/// <summary>Debian's folder of Swiss Ephemeris data files.</summary>
		public const string DEBIAN_EPHE_PATH = "/usr/share/libswe/ephe";

		const string LIB = "libswe.so.2";
		const int SERR_LEN = 256;
		const int STAR_LEN = 512;

		#region native
		static class Native
		{
			[DllImport(LIB)] public static extern void swe_set_ephe_path(string path);
			[DllImport(LIB)] public static extern void swe_close();
			[DllImport(LIB)] public static extern double swe_deltat(double tjd);
			[DllImport(LIB)] public static extern double swe_sidtime(double tjd_ut);
			[DllImport(LIB)] public static extern int swe_calc(double tjd, int ipl, int iflag, [In, Out] double[] xx, StringBuilder serr);
			[DllImport(LIB)] public static extern int swe_calc_ut(double tjd_ut, int ipl, int iflag, [In, Out] double[] xx, StringBuilder serr);
			[DllImport(LIB)] public static extern int swe_fixstar2(StringBuilder star, double tjd, int iflag, [In, Out] double[] xx, StringBuilder serr);
			[DllImport(LIB)] public static extern int swe_rise_trans(double tjd_ut, int ipl, StringBuilder starname, int epheflag, int rsmi,
				[In, Out] double[] geopos, double atpress, double attemp, [In, Out] double[] tret, StringBuilder serr);
			[DllImport(LIB)] public static extern int swe_sol_eclipse_how(double tjd, int ifl, [In, Out] double[] geopos, [In, Out] double[] attr, StringBuilder serr);
			[DllImport(LIB)] public static extern int swe_sol_eclipse_where(double tjd, int ifl, [In, Out] double[] geopos, [In, Out] double[] attr, StringBuilder serr);
			[DllImport(LIB)] public static extern int swe_lun_eclipse_how(double tjd_ut, int ifl, [In, Out] double[] geopos, [In, Out] double[] attr, StringBuilder serr);
			[DllImport(LIB)] public static extern void swe_set_topo(double geolon, double geolat, double geoalt);
			[DllImport(LIB)] public static extern void swe_set_sid_mode(int sid_mode, double t0, double ayan_t0);
			[DllImport(LIB)] public static extern double swe_get_ayanamsa_ut(double tjd_ut);
		}
		#endregion

		/// <summary>The library's state that callers read and clear (SwissEphNet keeps it in Sweph.swed).</summary>
		public class SwedData
		{
			public bool geopos_is_set;
		}

		public class SwephData
		{
			public SwedData swed = new SwedData();
		}

		public SwephData Sweph { get; } = new SwephData();

		/// <summary>Asked for the file the library is about to read; a handler may hand its content in File.</summary>
		public event EventHandler<LoadFileEventArgs> OnLoadFile;

		readonly string ownDir;
		string[] userDirs = new string[0];
		string fullPath;
		byte[] orbelFile;
		byte[] starBase;
		// The number of stars given by elements in the catalogue last built; -1 until the handler
		// is asked for the catalogue of the path.
		int starsBuilt = -1;
		byte[] starFile;
		readonly Dictionary<string, string> elementStars = new Dictionary<string, string>();
		double[] topo;
		double[] sidMode;
		// The C library keeps its state per thread: each thread applies the path (and reloads the
		// star catalogue) or the observer and sidereal mode again when they have changed.
		int pathVersion, stateVersion;
		[ThreadStatic] static SwissEph threadOwner;
		[ThreadStatic] static int threadPathVersion, threadStateVersion;

		public SwissEph()
		{
			ownDir = Path.Combine(Path.GetTempPath(), "swe-" + System.Diagnostics.Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(ownDir);
			AppDomain.CurrentDomain.ProcessExit += (s, e) =>
			{
				try { Directory.Delete(ownDir, true); } catch { }
			};
			ApplyPath();
		}

		/// <summary>
		/// Folders separated by ';' (Windows style relative paths such as .\ephem are accepted);
		/// Debian's data folder is searched after them.
		/// </summary>
		public void swe_set_ephe_path(string path)
		{
			userDirs = (path ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(p => Path.GetFullPath(p.Trim().Replace('\\', '/'))).ToArray();
			starsBuilt = -1;
			ApplyPath();
		}

		void ApplyPath()
		{
			fullPath = string.Join(":", new[] { ownDir }.Concat(userDirs).Concat(new[] { DEBIAN_EPHE_PATH }));
			pathVersion++;
		}

		void Sync()
		{
			if (threadOwner != this || threadPathVersion != pathVersion)
			{
				Native.swe_close();
				Native.swe_set_ephe_path(fullPath);
				threadPathVersion = pathVersion;
				threadStateVersion = -1;
			}
			if (threadOwner != this || threadStateVersion != stateVersion)
			{
				if (topo != null)
					Native.swe_set_topo(topo[0], topo[1], topo[2]);
				if (sidMode != null)
					Native.swe_set_sid_mode((int) sidMode[0], sidMode[1], sidMode[2]);
				threadStateVersion = stateVersion;
			}
			threadOwner = this;
		}

		/// <summary>The content a handler gives for the file, or null.</summary>
		byte[] AskFile(string name)
		{
			if (OnLoadFile == null)
				return null;

			string dir = userDirs.FirstOrDefault(d => File.Exists(Path.Combine(d, name))) ?? DEBIAN_EPHE_PATH;
			var e = new LoadFileEventArgs(Path.Combine(dir, name));
			OnLoadFile(this, e);
			if (e.File == null)
				return null;

			using (var ms = new MemoryStream())
			{
				e.File.CopyTo(ms);
				e.File.Dispose();
				return ms.ToArray();
			}
		}

		/// <summary>Fictitious bodies are read from seorbel.txt at every call.</summary>
		void PrepareOrbel(int ipl)
		{
			if (ipl < SE_FICT_OFFSET || ipl > SE_FICT_MAX)
				return;

			string own = Path.Combine(ownDir, SE_FICTFILE);
			byte[] data = AskFile(SE_FICTFILE);
			if (data != null && orbelFile != null && data.SequenceEqual(orbelFile))
				return;
			if (data != null)
				File.WriteAllBytes(own, data);
			else if (File.Exists(own))
				File.Delete(own);
			orbelFile = data;
		}

		/// <summary>
		/// The star catalogue is the handler's sefstars.txt (else the first one on the path) with the
		/// stars given by elements after it. The handler is asked once per ephemeris path, as the
		/// catalogue is opened once, and the catalogue is built again only when the path or the stars
		/// given by elements change. The library keeps the catalogue it has loaded, so a changed
		/// catalogue is loaded again through swe_close.
		/// </summary>
		void PrepareStars()
		{
			if (starsBuilt == elementStars.Count)
				return;
			if (starsBuilt < 0)
				starBase = AskFile(SE_STARFILE);
			starsBuilt = elementStars.Count;
			byte[] data = starBase;
			if (data == null && elementStars.Count > 0)
			{
				string found = userDirs.Concat(new[] { DEBIAN_EPHE_PATH }).Select(d => Path.Combine(d, SE_STARFILE)).FirstOrDefault(File.Exists);
				data = found != null ? File.ReadAllBytes(found) : new byte[0];
			}

			if (data != null && elementStars.Count > 0)
			{
				var sb = new StringBuilder(Encoding.UTF8.GetString(data));
				if (sb.Length > 0 && sb[sb.Length - 1] != '\n')
					sb.Append('\n');
				foreach (var kv in elementStars)
					sb.Append(kv.Value).Append(',').Append(kv.Value).Append(',').Append(kv.Key).Append('\n');
				data = Encoding.UTF8.GetBytes(sb.ToString());
			}

			if (data == null && starFile == null)
				return;
			if (data != null && starFile != null && data.SequenceEqual(starFile))
				return;

			string own = Path.Combine(ownDir, SE_STARFILE);
			if (data != null)
				File.WriteAllBytes(own, data);
			else
				File.Delete(own);
			starFile = data;
			pathVersion++;
		}

		static StringBuilder Serr()
		{
			return new StringBuilder(SERR_LEN);
		}

		public double swe_deltat(double tjd)
		{
			Sync();
			return Native.swe_deltat(tjd);
		}

		public double swe_sidtime(double tjd_ut)
		{
			Sync();
			return Native.swe_sidtime(tjd_ut);
		}

		public int swe_calc(double tjd, int ipl, int iflag, double[] xx, string serr)
		{
			PrepareOrbel(ipl);
			Sync();
			return Native.swe_calc(tjd, ipl, iflag, xx, Serr());
		}

		public int swe_calc_ut(double tjd_ut, int ipl, int iflag, double[] xx, string serr)
		{
			PrepareOrbel(ipl);
			Sync();
			return Native.swe_calc_ut(tjd_ut, ipl, iflag, xx, Serr());
		}

		/// <summary>A star of the catalogue by name (or by ",nomenclature").</summary>
		public int swe_fixstar(string star, double tjd, int iflag, double[] xx, ref string serr)
		{
			PrepareStars();
			var sb = new StringBuilder(star, STAR_LEN);
			var err = Serr();
			Sync();
			int ret = Native.swe_fixstar2(sb, tjd, iflag, xx, err);
			serr = err.ToString();
			return ret;
		}

		/// <summary>
		/// A star given by its elements, in the units of a sefstars.txt line: epoch (2000 or 1950),
		/// RA and declination in degrees, proper motions in 0.001"/year, radial velocity
		/// in km/s, parallax in 0.001".
		/// </summary>
		public int swe_fixstar(double epoch, double ra, double dec, double ra_pm, double dec_pm, double radVel,
			double parallax, double tjd, int iflag, double[] xx, ref string serr)
		{
			var ci = CultureInfo.InvariantCulture;
			double h = ra / 15, ad = Math.Abs(dec);
			string line = string.Format(ci, "{0},{1:00},{2:00},{3:00.000000},{4}{5:00},{6:00},{7:00.00000},{8},{9},{10},{11},0",
				((int) epoch).ToString(ci),
				Math.Floor(h), Math.Floor(h * 60 % 60), h * 3600 % 60,
				dec < 0 ? "-" : "+", Math.Floor(ad), Math.Floor(ad * 60 % 60), ad * 3600 % 60,
				ra_pm.ToString("R", ci), dec_pm.ToString("R", ci), radVel.ToString("R", ci), parallax.ToString("R", ci));

			if (!elementStars.TryGetValue(line, out string name))
			{
				name = "elemstar" + elementStars.Count.ToString(ci);
				elementStars.Add(line, name);
			}

			return swe_fixstar(name, tjd, iflag, xx, ref serr);
		}

		public int swe_rise_trans(double tjd_ut, int ipl, string starname, int epheflag, int rsmi, double[] geopos,
			double atpress, double attemp, ref double tret, string serr)
		{
			bool star = !string.IsNullOrEmpty(starname);
			if (star)
				PrepareStars();
			else
				PrepareOrbel(ipl);

			var t = new double[10];
			Sync();
			int ret = Native.swe_rise_trans(tjd_ut, ipl, star ? new StringBuilder(starname, STAR_LEN) : null, epheflag, rsmi,
				geopos, atpress, attemp, t, Serr());
			tret = t[0];
			return ret;
		}

		public int swe_sol_eclipse_how(double tjd, int ifl, double[] geopos, double[] attr, ref string serr)
		{
			var err = Serr();
			Sync();
			int ret = Native.swe_sol_eclipse_how(tjd, ifl, geopos, attr, err);
			serr = err.ToString();
			return ret;
		}

		public int swe_sol_eclipse_where(double tjd, int ifl, double[] geopos, double[] attr, ref string serr)
		{
			var err = Serr();
			Sync();
			int ret = Native.swe_sol_eclipse_where(tjd, ifl, geopos, attr, err);
			serr = err.ToString();
			return ret;
		}

		public int swe_lun_eclipse_how(double tjd_ut, int ifl, double[] geopos, double[] attr, ref string serr)
		{
			var err = Serr();
			Sync();
			int ret = Native.swe_lun_eclipse_how(tjd_ut, ifl, geopos, attr, err);
			serr = err.ToString();
			return ret;
		}

		public void swe_set_topo(double geolon, double geolat, double geoalt)
		{
			topo = new[] { geolon, geolat, geoalt };
			stateVersion++;
			Sweph.swed.geopos_is_set = true;
		}

		public void swe_set_sid_mode(int sid_mode, double t0, double ayan_t0)
		{
			sidMode = new[] { sid_mode, t0, ayan_t0 };
			stateVersion++;
		}

		public double swe_get_ayanamsa_ut(double tjd_ut)
		{
			Sync();
			return Native.swe_get_ayanamsa_ut(tjd_ut);
		}
	}
}
