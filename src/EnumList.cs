using System;
using System.Collections.Generic;

namespace Garvevia
{
    /// <summary>
    /// Класс для получения списка значений Enum из EnumItem
    /// </summary>
    public class EnumList<T>
    {
        /// <summary>
        /// Список значений Enum
        /// </summary>
        /// <param name="range">Enum</param>
        /// <returns>Список значений Enum</returns>
        public static IList<EnumItem<T>> GetEnumItemList(IEnumerable<T> range)
        {
            // One item per value, in the order the range yields them; duplicates are kept.
            IList<EnumItem<T>> initList = new List<EnumItem<T>>();
            using (var itemEnumerator = range.GetEnumerator())
            {
                while (itemEnumerator.MoveNext())
                {
                    var item = itemEnumerator.Current;

                    var enumValue = EnumItem<T>.GetEnumDescription(item);
                    var itemSrc = new EnumItem<T>(item, enumValue);
                    initList.Add(itemSrc);
                }
            }

            return initList;
        }

        /// <summary>
        /// Список значений Enum
        /// </summary>
        /// <returns>Список значений Enum</returns>
        public static IList<EnumItem<T>> GetEnumItemList()
        {
            // The cast needs T to be an enum type, otherwise Enum.GetValues throws. Values come
            // sorted by their numeric value, not by declaration order.
            return GetEnumItemList((T[])Enum.GetValues(typeof(T)));
        }
    }
}
