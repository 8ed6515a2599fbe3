// Stand-in for PublicDomain.ZoneInfo (the tz database reader of the PublicDomain library, not
// served by any registry here). It hands the work on to NodaTime and the IANA tz data built into
// it (NodaTime's DateTimeZoneProviders.Tzdb).
using System;
using System.Collections.Generic;
using NodaTime;
using NodaTime.TimeZones;

namespace PublicDomain.ZoneInfo
{
	public class OffsetInfo
	{
		public OffsetInfo(TimeSpan gmtOffset, TimeSpan dstOffset)
		{
			GmtOffset = gmtOffset;
			DstOffset = dstOffset;
		}

		/// <summary>Standard offset from UTC.</summary>
		public TimeSpan GmtOffset { get; private set; }

		/// <summary>Daylight saving added to the standard offset.</summary>
		public TimeSpan DstOffset { get; private set; }
	}

	public class Zone
	{
		readonly DateTimeZone zone;

		public Zone(DateTimeZone zone)
		{
			this.zone = zone;
		}

		public string Name
		{
			get { return zone.Id; }
		}

		/// <summary>
		/// The rule in force at a wall-clock time of the zone: a time skipped by a change takes
		/// the rule before it, a time that occurs twice the earlier one.
		/// </summary>
		ZoneInterval IntervalAt(DateTime dt)
		{
			if (dt.Kind == DateTimeKind.Utc)
				return zone.GetZoneInterval(Instant.FromDateTimeUtc(dt));
			return zone.MapLocal(LocalDateTime.FromDateTime(dt)).EarlyInterval;
		}

		/// <summary>The abbreviation in force (e.g. CET, CEST, LMT before standard time).</summary>
		public string GetFormat(DateTime dt)
		{
			return IntervalAt(dt).Name;
		}

		public OffsetInfo GetOffsets(DateTime dt)
		{
			ZoneInterval zi = IntervalAt(dt);
			return new OffsetInfo(zi.StandardOffset.ToTimeSpan(), zi.Savings.ToTimeSpan());
		}
	}

	public static class Database
	{
		static readonly Dictionary<string, Zone> zones = new Dictionary<string, Zone>(StringComparer.OrdinalIgnoreCase);

		public static IDictionary<string, Zone> Zones
		{
			get { return zones; }
		}

		/// <summary>
		/// Loads the zones. NodaTime carries its own compiled tz data, so the folder of tz source
		/// files is not read.
		/// </summary>
		public static void LoadFiles(string path)
		{
			IDateTimeZoneProvider tzdb = DateTimeZoneProviders.Tzdb;
			zones.Clear();
			foreach (string id in tzdb.Ids)
				zones[id] = new Zone(tzdb[id]);
		}

		/// <summary>Throws for an unknown zone id.</summary>
		public static Zone GetZone(string id)
		{
			Zone zone;
			if (id == null || !zones.TryGetValue(id, out zone))
				throw new ArgumentException("Unknown time zone: " + id);
			return zone;
		}
	}
}
