/*
 * Gathers the dated events of one body's retrograde cycle (shadow begin, stations retrograde and
 * direct, shadow end) into one record. The constructor seeds it from a single event, and AddEvent
 * merges later events of the same body. Description turns one kind into a short label.
 */
using System;
using System.Collections.Generic;

namespace Garvevia {
	// Retrogradation и прочие события
	public class RetroEvent {
		public Body Obj { get; set; }
		public EDateTime BS { get; set; }
		public EDateTime SR { get; set; }
		public EDateTime SD { get; set; }
		public EDateTime ES { get; set; }
		/// <summary>
		/// Each of these date accessors needs its matching time set first, since it dereferences
		/// it.
		/// </summary>
		public DateTime BSDate { get => BS.DateTime; }
		public DateTime SRDate { get => SR.DateTime; }
		public DateTime SDDate { get => SD.DateTime; }
		public DateTime ESDate { get => ES.DateTime; }
		public string ObjName { get => Str.BodyName(Obj); }
		public string ObjGlyph { get => Str.BodyName(Obj, true); }
		private string GetObjGlyph(EventKind kind) {
			if (Obj == 0) return null;
			return $"{Str.BodyName(Obj, true)}" + ( kind == EventKind.StationD ? Str.SpeedKindGlyph(PlanetSpeed.Stat, true) : kind == EventKind.StationR ? Str.SpeedKindGlyph(PlanetSpeed.RetroStat, true) : "" );
		}
		public string Description(EventKind kind, bool useGlyph, bool useMarker = true) {
			string k = "", m = "";
			string o = Str.BodyName(Obj, useGlyph);
			// Shadow end points back with "←", while every other kind points forward with "→".
			if (useMarker) m = kind == EventKind.ShadowEnd ? "← " : "→ ";
			switch (kind) {
				case EventKind.StationD:
					k = "D";
					// With SD unset the arrow is dropped, so StationD with marker gives "name D"
					// rather than "name → D".
					if (SD == null) m = "";
					break;
				case EventKind.ShadowBegin:
					k = "BS";
					break;
				case EventKind.ShadowEnd:
					k = "ES";
					break;
				case EventKind.StationR:
					k = "R";
					if (SR == null) m = "";
					break;
				default:
					break;
			}
			return $"{o} {m}{k}";
		}
		public Dictionary<EventKind, Position> Pos { get; set; } = new Dictionary<EventKind, Position>();
		public RetroEvent() { }
		public RetroEvent(AstroEvent ae) : this() {
			Obj = ae.Pos[0].Obj;
			// The position is stored before the switch, so kinds outside the four still record a
			// position but set no date.
			Pos[ae.Kind] = (Position)ae.Pos[0];
			EventKind k = ae.Kind;
			switch (k) {
				case EventKind.ShadowBegin:
					BS = ae.Dt;
					break;
				case EventKind.StationD:
					SD = ae.Dt;
					break;
				case EventKind.ShadowEnd:
					ES = ae.Dt;
					break;
				case EventKind.StationR:
					SR = ae.Dt;
					break;
				default:
					return;
			}
		}
		public void AddEvent(AstroEvent ae) {
			// An event for a different body is ignored entirely, positions included.
			if (ae.Pos[0].Obj != Obj) return;
			Pos[ae.Kind] = (Position)ae.Pos[0];
			switch (ae.Kind) {
				case EventKind.ShadowBegin:
					BS = ae.Dt;
					break;
				case EventKind.StationD:
					SD = ae.Dt;
					break;
				case EventKind.ShadowEnd:
					ES = ae.Dt;
					break;
				case EventKind.StationR:
					SR = ae.Dt;
					break;
				default:
					return;
			}
		}
	}
}
