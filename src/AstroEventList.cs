using System;
using System.Collections.Generic;

namespace Garvevia
{
    /// <summary>
    /// Список событий.
    /// </summary>
    public class AstroEventList: List<AstroEvent>
    {
        public AstroEventList()
            : base()
        {
        }

        public AstroEventList(IEnumerable<AstroEvent> list)
            : base(list)
        {
        }

        /// <summary>
        /// Сортировать по моменту события.
        /// </summary>
        /// <param name="direction"></param>
        public void SortByDate(int direction = 1)
        {
            // A direction of 1 sorts ascending and -1 sorts descending. Every event needs a
            // non-null Dt.
            Sort((x, y) => direction * x.Dt.MJD.CompareTo(y.Dt.MJD));
        }

        public void SortByDaysToExact(int direction = 1)
        {
            // An event with no DaysToExact counts as 10000 days.
            Sort((x, y) => direction * (x.AI?.DaysToExact ?? 10000).CompareTo(y.AI?.DaysToExact ?? 10000));
        }

        /// <summary>
        /// Сортировать обьекты.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="index"></param>
        public void SortByBody(int direction = 1, int index = 0)
        {
            Sort((x, y) => direction * x.Pos[index].Obj.CompareTo(y.Pos[index].Obj));
        }

        /// <summary>
        /// Сортировать обьекты.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="index"></param>
        public void SortByLongitude(int direction = 1, int index = 0)
        {
            // A left event with no longitude compares as equal. A right event with no longitude
            // also compares as equal.
            Sort((x, y) => direction * x.Pos[index].Lon?.CompareTo(y.Pos[index].Lon ?? x.Pos[index].Lon.Value) ?? 0);
        }

        /// <summary>
        /// Сортировать обьекты.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="index"></param>
        public void SortByHouseLon(int direction = 1, int index = 0)
        {
            Sort((x, y) =>
            {
                var _x = x.Pos[index].HouseLon;
                var _y = y.Pos[index].HouseLon;
                // A missing left house longitude compares as equal. A missing right one is
                // compared as 0°.
                return direction * (_x?.CompareTo(_y.HasValue ? _y.Value : (Degree)0d) ?? 0);
            });
        }

        /// <summary>
        /// Сортировать основные аспекты слева.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="index"></param>
        public void SortByBodyMajor(int direction = 1, int index = 0)
        {
            // Major aspects get body value -1, so in ascending order they sort ahead of every body
            // with a higher value.
            Sort((x, y) => direction * ((x.AI?.Major == true ? (Body)(-1) : x.Pos[index].Obj).CompareTo(y.AI?.Major == true ? (Body)(-1) : (Body)y.Pos[index].Obj)));
        }

        public void HighlightNow(EDateTime now = null)
        {
            // With no argument, the current moment is used.
            if (now == null)
                now = new EDateTime();

            foreach (var ev in this)
            {
                // Both bounds are exclusive, so an event is not highlighted at exactly Dt or
                // EndDt. Every event needs EndDt set.
                ev.Highlight = now > ev.Dt && now < ev.EndDt;
            }
        }
    }
}
