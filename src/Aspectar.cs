using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia
{
	/// <summary>
	/// Aspectar: steps the moving chart over the period of its parameters and lists the exact
	/// aspects, orb bounds, ingresses and stations that the template asks for.
	/// Pos[0] of every event is the moving body (set 1 of the aspect points), Pos[1] the fixed one
	/// (set 0, taken from the fixed chart or, for internal aspects, from the moving chart itself).
	/// </summary>
	public class Aspectar
	{
		/// <summary>Moment search stops below this many days (about a second).</summary>
		private const double TIME_TOLERANCE = 1e-5;
		/// <summary>The Moon leaves any sign within this many days.</summary>
		private const double MOON_SIGN_DAYS = 3;
		/// <summary>Stations for the shadow points are also looked for this many days outside the period.</summary>
		private const double SHADOW_MARGIN = 200;

		private ToolStripProgressBar _tsPB;
		private AspectSystem _sa;
		private bool _internal;
		private List<Body> _fixedBodies;
		private List<Body> _movingBodies;
		private List<Body> _calcBodies;

		/// <summary>Values of one moment of the search.</summary>
		private class Sample
		{
			public double R;
			public Chart Chart;
			public Dictionary<Body, int> Sign = new Dictionary<Body, int>();
			public Dictionary<Body, bool> North = new Dictionary<Body, bool>();
			public Dictionary<Body, bool> Retro = new Dictionary<Body, bool>();
			public Dictionary<Track, double?[]> F = new Dictionary<Track, double?[]>();
			public Dictionary<Track, bool> InOrb = new Dictionary<Track, bool>();
			public Dictionary<Track, bool> InExact = new Dictionary<Track, bool>();
		}

		/// <summary>A fixed body, a moving body and an aspect between them.</summary>
		private class Track
		{
			public Body Fixed;
			public Body Moving;
			public Aspect A;
			/// <summary>+1 dexter, -1 sinister; one side only where both coincide.</summary>
			public int[] Sides;
		}

		private List<Track> _tracks;

		public string Text { get; set; }
		public AspectarParams AParams { get; private set; }
		public AstroEventList EventList { get; private set; } = new AstroEventList();
		public ChartInfo TransitCI { get; private set; }
		public Chart TransitChart { get; private set; }
		public Chart BaseChart { get; private set; }
		public EDateTime StartDt { get; private set; }
		public EDateTime EndDt { get; private set; }

		public Aspectar(ChartInfo ci, AspectarParams aParams, ToolStripProgressBar tsPB)
		{
			TransitCI = ci;
			AParams = aParams;
			_tsPB = tsPB;
			Text = ci.DataString;
			Init();
		}

		/// <summary>
		/// Reads the period, the charts, the point sets and the aspect system from TransitCI and
		/// AParams again.
		/// </summary>
		public void Init()
		{
			EventList.Clear();
			StartDt = new EDateTime(TransitCI.DT);
			EndDt = new EDateTime(AParams.DtEnd);
			_internal = AParams.FixedCI == null;

			var calcSet = new ObjSet(BodyGroup.Planets);
			calcSet.UnionWith(AParams.Apoints.ConstPoints[0]);
			calcSet.UnionWith(AParams.Apoints.ConstPoints[1]);
			TransitChart = new Chart(TransitCI);
			TransitChart.Calc(calcSet, true);
			if (_internal)
				BaseChart = null;
			else
			{
				BaseChart = new Chart(AParams.FixedCI);
				BaseChart.Calc(calcSet, true);
			}
			AParams.Apoints.Assign(BaseChart ?? TransitChart, TransitChart);
			_fixedBodies = AParams.Apoints.Points[0].ToList();
			_movingBodies = AParams.Apoints.Points[1].ToList();
			_calcBodies = _internal ? _movingBodies.Union(_fixedBodies).ToList() : _movingBodies;

			// The orbs come from the template's orb system, or from the system configured for
			// this pair of chart types; the aspects from the template, or else from that system
			// through the aspect filters.
			string autoName = _internal
				? Config.My.GetSAname(AParams.MeanType, ChartType.None)
				: Config.My.GetSAname(AParams.FixedCI.MeanType, AParams.MeanType);
			AspectSystem orbSA;
			AspectSystem.Load(AParams.SAName ?? autoName, out orbSA);
			_sa = orbSA.Clone();
			if (AParams.Aspects.Count > 0)
				_sa.Aspects = AParams.Aspects.Where(a => a.Enabled).Select(a =>
				{
					var b = new Aspect(a);
					var src = orbSA.FindAspect(a.ID);
					if (src != null)
						b.Orb = (AspOrb[])src.Orb.Clone();
					return b;
				}).ToList();
			else
				_sa.Aspects = _sa.Aspects.Where(a => a.Enabled && AParams.UseAspects[a.Type]
					&& AParams.UseAspMajor[a.Major ? 0 : 1]).ToList();
			AParams.SA = _sa;

			_tracks = new List<Track>();
			foreach (Body q in _fixedBodies)
				foreach (Body p in _movingBodies)
				{
					if (_internal && (p == q || (AParams.Apoints.Points[0].Contains(p) && AParams.Apoints.Points[1].Contains(q) && q > p)))
						continue;
					foreach (Aspect a in _sa.Aspects)
					{
						bool oneSide = a.Value == 0 || a.Value == 180 || (a.Kind == AspKind.Longitude && a.Antis);
						_tracks.Add(new Track { Fixed = q, Moving = p, A = a, Sides = oneSide ? new[] { 1 } : new[] { 1, -1 } });
					}
				}
		}

		/// <summary>
		/// Runs the search. progress is null (the bar given to the constructor is used), a
		/// ToolStripProgressBar or a BackgroundWorker (percent reported, cancel honoured).
		/// </summary>
		public void Calc(object progress)
		{
			var bw = progress as BackgroundWorker;
			var pb = progress as ToolStripProgressBar ?? (bw == null ? _tsPB : null);
			EventList.Clear();

			double m0 = TransitCI.ToMethodDT(StartDt).MJD;
			double m1 = TransitCI.ToMethodDT(EndDt).MJD;
			// Converse methods run the moving chart's time backward; an end before the start finds nothing.
			int dir = m1 < m0 ? -1 : 1;
			int n = EndDt.MJD > StartDt.MJD ? (int)Math.Ceiling(Math.Abs(m1 - m0) / AParams.Step) : 0;
			PB_Init(pb, n);

			Sample prev = TakeSample(StartDt.MJD);
			for (int i = 1; i <= n; i++)
			{
				double m = m0 + dir * Math.Min(i * AParams.Step, Math.Abs(m1 - m0));
				Sample cur = TakeSample(i == n ? EndDt.MJD : RealMjd(m));
				Compare(prev, cur);
				prev = cur;
				if (pb != null)
					pb.PerformStep();
				if (bw != null)
				{
					if (bw.WorkerReportsProgress)
						bw.ReportProgress(100 * i / n);
					if (bw.CancellationPending)
						break;
				}
			}
			TransitChart = prev.Chart;

			if (AParams.CalcStations && AParams.CalcShadowPoints)
				foreach (Body b in _movingBodies)
					CalcShadows(b, Math.Min(m0, m1), Math.Max(m0, m1));
			if (AParams.LastAspect)
				KeepLastAspects();
			EventList.SortByDate();
			PB_Hide(pb);
		}

		/// <summary>
		/// Leave of Moon: the Moon's last aspect in its sign and the moment it leaves the sign,
		/// from the moment of ci. Null when no sign exit is found.
		/// </summary>
		public static void MoonLeave(ChartInfo ci, out Aspectar aspectar, ToolStripProgressBar tsPB)
		{
			var prms = new AspectarParams(ci.MeanType, ci.MeanType);
			prms.DefaultMoonVOC();
			prms.FixedCI = null;
			prms.LastAspect = true;
			prms.DtEnd = ci.ToRealDT(new EDateTime(ci.ToMethodDT(ci.DT).MJD + MOON_SIGN_DAYS, ci.DT.Offset));
			aspectar = new Aspectar(ci, prms, tsPB);
			aspectar.Calc(null);
			AstroEvent exit = aspectar.EventList.FirstOrDefault(ev => ev.Kind == EventKind.Ingress && ev.Pos[0].Obj == Body.Moon);
			if (exit == null)
			{
				aspectar = null;
				return;
			}
			aspectar.EventList.RemoveAll(ev => ev.Dt.MJD > exit.Dt.MJD);
			aspectar.EndDt = exit.Dt;
		}

		#region Sampling

		private double RealMjd(double methodMjd)
		{
			return TransitCI.ToRealDT(new EDateTime(methodMjd, StartDt.Offset)).MJD;
		}

		private EDateTime EventDt(double r)
		{
			var dt = new EDateTime(r, StartDt.Offset);
			if (TransitCI.Place != null)
				dt.ToLocal(TransitCI.Place.GetUtcOffset(dt));
			return dt;
		}

		private Chart ChartAt(double r, IEnumerable<Body> bodies)
		{
			var ch = new Chart(TransitCI);
			ch.DT = new EDateTime(r, StartDt.Offset);
			ch.Calc(bodies, true);
			return ch;
		}

		private Chart FixedOf(Chart ch)
		{
			return _internal ? ch : BaseChart;
		}

		private AspectTable TableOf(Chart ch)
		{
			return new AspectTable(_sa, FixedOf(ch), ch, AParams.Apoints);
		}

		private Sample TakeSample(double r)
		{
			var s = new Sample { R = r, Chart = ChartAt(r, _calcBodies) };
			foreach (Body b in _movingBodies)
			{
				Position pos = s.Chart.Coor(b);
				if (pos == null)
					continue;
				s.Sign[b] = pos.Lon.ZS;
				s.North[b] = (double)new PositionOfBody(b, pos, s.Chart.Eps).CoLat.Value >= 0;
				s.Retro[b] = pos.SpeedLon < 0;
			}
			if (AParams.CalcAspects)
			{
				AspectTable at = TableOf(s.Chart);
				foreach (Track t in _tracks)
				{
					double?[] f = t.Sides.Select(side => ArcOff(s.Chart, t, side)).ToArray();
					if (f[0] == null)
						continue;
					s.F[t] = f;
					AspectInfo ai = at.AspArc(t.Fixed, t.Moving, t.A);
					s.InOrb[t] = ai.IsAspect;
					s.InExact[t] = ai.Exact;
				}
			}
			return s;
		}

		/// <summary>
		/// Coordinates of a body for an aspect kind, as the aspect table takes them.
		/// </summary>
		private static Position CoorFor(Chart ch, Body body, AspKind kind)
		{
			if (kind == AspKind.Latitude && Config.My.SysCoor != SysCoord.Ecliptic)
				return ch.CoorInSys(SysCoord.Ecliptic, body, false);
			if (kind == AspKind.Declination && Config.My.SysCoor != SysCoord.Equatorial)
				return ch.CoorInSys(SysCoord.Equatorial, body, true);
			return ch.Coor(body);
		}

		/// <summary>
		/// Signed distance of the pair from the exact aspect on one side; it passes through zero
		/// when the aspect is exact, and jumps by about 180° where the side changes.
		/// </summary>
		private double? ArcOff(Chart ch, Track t, int side)
		{
			AspKind kind = t.A.Kind;
			Position pm = CoorFor(ch, t.Moving, kind);
			Position pf = CoorFor(FixedOf(ch), t.Fixed, kind);
			if (pm == null || pf == null)
				return null;
			double v = t.A.Value;
			if (kind == AspKind.Longitude)
			{
				double d = Misc.Range((double)pm.Lon - (double)pf.Lon, -180, 180);
				if (t.A.Antis)
					return Misc.Range((double)pf.Lon + d / 2 - v, -180, 180);
				return Misc.Range(d - side * v, -180, 180);
			}
			double dl = t.A.Antis ? (double)pm.Lat + (double)pf.Lat : (double)pm.Lat - (double)pf.Lat;
			return dl - side * v;
		}

		#endregion

		#region Events

		/// <summary>
		/// Narrows [r0, r1] to the moment where pred changes from its value at r0.
		/// </summary>
		private double FindChange(double r0, double r1, IEnumerable<Body> bodies, Func<Chart, bool> pred, bool atStart)
		{
			int k = 0;
			while (r1 - r0 > TIME_TOLERANCE && k++ < 60)
			{
				double mid = (r0 + r1) / 2;
				if (pred(ChartAt(mid, bodies)) == atStart)
					r0 = mid;
				else
					r1 = mid;
			}
			return r1;
		}

		private IEnumerable<Body> BodiesOf(Track t)
		{
			return _internal ? new[] { t.Moving, t.Fixed } : new[] { t.Moving };
		}

		private void Compare(Sample prev, Sample cur)
		{
			foreach (Track t in _tracks)
			{
				double?[] f0, f1;
				if (!prev.F.TryGetValue(t, out f0) || !cur.F.TryGetValue(t, out f1))
					continue;
				for (int i = 0; i < t.Sides.Length; i++)
				{
					double a = (double)f0[i], b = (double)f1[i];
					if ((a < 0) != (b < 0) && Math.Abs(b - a) < 90)
					{
						int side = t.Sides[i];
						double r = FindChange(prev.R, cur.R, BodiesOf(t), ch => ArcOff(ch, t, side) < 0, a < 0);
						AddAspect(r, t, 0);
					}
				}
				if (AParams.WithOrbs && prev.InOrb[t] != cur.InOrb[t])
				{
					double r = FindChange(prev.R, cur.R, BodiesOf(t), ch => TableOf(ch).AspArc(t.Fixed, t.Moving, t.A).IsAspect, prev.InOrb[t]);
					AddAspect(r, t, 1);
				}
				if (AParams.WithOrbsExact && prev.InExact[t] != cur.InExact[t])
				{
					double r = FindChange(prev.R, cur.R, BodiesOf(t), ch => TableOf(ch).AspArc(t.Fixed, t.Moving, t.A).Exact, prev.InExact[t]);
					AddAspect(r, t, 2);
				}
			}

			foreach (Body b in _movingBodies)
			{
				if (!prev.Sign.ContainsKey(b) || !cur.Sign.ContainsKey(b))
					continue;
				var one = new[] { b };
				if (AParams.CalcIngress && prev.Sign[b] != cur.Sign[b])
				{
					int s0 = prev.Sign[b];
					double r = FindChange(prev.R, cur.R, one, ch => ch.Coor(b).Lon.ZS == s0, true);
					Chart ch1 = ChartAt(r, one);
					Position pos = ch1.Coor(b);
					int s1 = pos.Lon.ZS;
					// Moving forward the sign is entered at its start, moving back (or in a converse chart) at its end.
					double border = (s1 - s0 + 12) % 12 == 1 ? s1 * 30 : s0 * 30;
					EventList.Add(new AstroEvent(EventDt(r), b, pos, BodyGroup.Sign(s1), new Position(border, 0, 0, 0, 0, 0),
						ch1.Eps, ch1.Eps, null, EventKind.Ingress));
				}
				if (AParams.CalcIngressCoLat && prev.North[b] != cur.North[b])
				{
					bool n0 = prev.North[b];
					double r = FindChange(prev.R, cur.R, one, ch => (double)new PositionOfBody(b, ch.Coor(b), ch.Eps).CoLat.Value >= 0, n0);
					Chart ch1 = ChartAt(r, one);
					EventList.Add(new AstroEvent(EventDt(r), b, ch1.Coor(b), Body.None, new Position(),
						ch1.Eps, ch1.Eps, null, EventKind.IngressLat));
				}
				if (AParams.CalcStations && prev.Retro[b] != cur.Retro[b])
				{
					double r = FindChange(prev.R, cur.R, one, ch => ch.Coor(b).SpeedLon < 0, prev.Retro[b]);
					AddStation(b, r, cur.Retro[b] ? EventKind.StationR : EventKind.StationD);
				}
			}
		}

		/// <summary>
		/// Adds an aspect event at r; mode 0 is the exact aspect, 1 the orb bound, 2 the bound of
		/// the exact orb. The arc is set on the bound, so the event's orb reads 0, the orb or the
		/// exact orb.
		/// </summary>
		private void AddAspect(double r, Track t, int mode)
		{
			Chart ch = ChartAt(r, BodiesOf(t));
			Chart fixedCh = FixedOf(ch);
			AspectInfo ai = new AspectInfo(TableOf(ch).AspArc(t.Fixed, t.Moving, t.A));
			double off = Misc.Range(ai.Value - ai.Arc, -180, 180);
			double bound = mode == 0 ? 0 : mode == 1 ? ai.orb : ai.OrbExact;
			ai.Arc = ai.Value - (off < 0 ? -bound : bound);
			EventList.Add(new AstroEvent(EventDt(r), t.Moving, ch.Coor(t.Moving), t.Fixed, fixedCh.Coor(t.Fixed),
				ch.Eps, fixedCh.Eps, ai, EventKind.Aspect));
		}

		private void AddStation(Body b, double r, EventKind kind)
		{
			Chart ch = ChartAt(r, new[] { b });
			EventList.Add(new AstroEvent(EventDt(r), b, ch.Coor(b), Body.None, new Position(), ch.Eps, ch.Eps, null, kind));
		}

		/// <summary>
		/// Shadow points: the shadow begins when the body first reaches the longitude of its
		/// direct station and ends when, after that station, it passes the longitude of its
		/// retrograde station again.
		/// </summary>
		private void CalcShadows(Body b, double m0, double m1)
		{
			var one = new[] { b };
			var stations = new List<KeyValuePair<double, bool>>();
			bool? retro = null;
			double rPrev = 0;
			for (double m = m0 - SHADOW_MARGIN; m <= m1 + SHADOW_MARGIN; m++)
			{
				double r = RealMjd(m);
				Position pos = ChartAt(r, one).Coor(b);
				if (pos == null)
					return;
				bool rt = pos.SpeedLon < 0;
				if (retro != null && retro != rt)
					stations.Add(new KeyValuePair<double, bool>(FindChange(rPrev, r, one, ch => ch.Coor(b).SpeedLon < 0, !rt), rt));
				retro = rt;
				rPrev = r;
			}
			for (int i = 0; i + 1 < stations.Count; i++)
			{
				if (!stations[i].Value || stations[i + 1].Value)
					continue;
				double rR = stations[i].Key, rD = stations[i + 1].Key;
				double lonR = (double)ChartAt(rR, one).Coor(b).Lon;
				double lonD = (double)ChartAt(rD, one).Coor(b).Lon;
				double? bs = FindPass(b, rR, -1, lonD);
				double? es = FindPass(b, rD, 1, lonR);
				if (bs != null)
					AddShadow(b, (double)bs, EventKind.ShadowBegin);
				if (es != null)
					AddShadow(b, (double)es, EventKind.ShadowEnd);
			}
		}

		/// <summary>
		/// From the station at r, the moment (backward for dir -1, forward for 1) when the body
		/// passes the longitude lon in direct motion.
		/// </summary>
		private double? FindPass(Body b, double r, int dir, double lon)
		{
			var one = new[] { b };
			double m = TransitCI.ToMethodDT(new EDateTime(r, StartDt.Offset)).MJD;
			double rPrev = r;
			for (int k = 1; k <= SHADOW_MARGIN; k++)
			{
				double rk = RealMjd(m + dir * k);
				double off = Misc.Range((double)ChartAt(rk, one).Coor(b).Lon - lon, -180, 180);
				if ((dir < 0 && off < 0) || (dir > 0 && off >= 0))
				{
					double r0 = Math.Min(rPrev, rk), r1 = Math.Max(rPrev, rk);
					return FindChange(r0, r1, one, ch => Misc.Range((double)ch.Coor(b).Lon - lon, -180, 180) >= 0, false);
				}
				rPrev = rk;
			}
			return null;
		}

		private void AddShadow(Body b, double r, EventKind kind)
		{
			if (r < StartDt.MJD || r > EndDt.MJD)
				return;
			AddStation(b, r, kind);
		}

		/// <summary>
		/// Keeps, for each moving body, only the last exact aspect before each of its ingresses.
		/// </summary>
		private void KeepLastAspects()
		{
			var keep = new HashSet<AstroEvent>();
			foreach (var ingress in EventList.Where(ev => ev.Kind == EventKind.Ingress).ToList())
			{
				Body b = ingress.Pos[0].Obj;
				double before = EventList.Where(ev => ev.Kind == EventKind.Ingress && ev.Pos[0].Obj == b && ev.Dt.MJD < ingress.Dt.MJD)
					.Select(ev => ev.Dt.MJD).DefaultIfEmpty(double.MinValue).Max();
				AstroEvent last = EventList.Where(ev => ev.Kind == EventKind.Aspect && ev.Pos[0].Obj == b && ev.AI != null && ev.AI.OrbReal == 0
						&& ev.Dt.MJD > before && ev.Dt.MJD <= ingress.Dt.MJD)
					.OrderBy(ev => ev.Dt.MJD).LastOrDefault();
				if (last != null)
					keep.Add(last);
			}
			EventList.RemoveAll(ev => ev.Kind == EventKind.Aspect && !keep.Contains(ev));
		}

		#endregion

		#region Progress bar

		private static void PB_Init(ToolStripProgressBar pb, int max)
		{
			if (pb == null)
				return;
			pb.Style = ProgressBarStyle.Continuous;
			pb.Minimum = 0;
			pb.Maximum = Math.Max(max, 1);
			pb.Value = 0;
			pb.Step = 1;
			pb.Visible = true;
		}

		private static void PB_Hide(ToolStripProgressBar pb)
		{
			if (pb != null)
				pb.Visible = false;
		}

		#endregion
	}
}
