/*
 * Keeps a BindingList whose backing store is its own List<T>, so a sort reorders that list in
 * place and then raises a Reset so that bound grids redraw every row. ApplySort by name and a grid
 * header click both end in ApplySortCore, which records the property, direction and sorted flag
 * that the Core properties report back. RemoveSortCore only clears those flags and leaves the
 * current order as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Garvevia.Components.Misc
{
	/// <summary>
	/// BindingList over a copy of the given items that sorts by a property, through the grid's
	/// column headers or ApplySort.
	/// </summary>
	public class SortableBindingList<T> : BindingList<T>
	{
		private bool _isSorted;
		private ListSortDirection _sortDirection;
		private PropertyDescriptor _sortProperty;

		public SortableBindingList() : base(new List<T>()) { }

		public SortableBindingList(IEnumerable<T> items) : base(new List<T>(items)) { }

		protected override bool SupportsSortingCore => true;
		protected override bool IsSortedCore => _isSorted;
		protected override ListSortDirection SortDirectionCore => _sortDirection;
		protected override PropertyDescriptor SortPropertyCore => _sortProperty;

		/// <summary>
		/// Sorts by the property with the given name.
		/// </summary>
		public void ApplySort(string propertyName, ListSortDirection direction)
		{
			PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, false);
			if (prop == null)
				throw new ArgumentException(propertyName, nameof(propertyName));
			ApplySortCore(prop, direction);
		}

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			// The cast holds because both constructors hand the base a new List<T>, which also
			// keeps the caller's own collection unchanged by sorting.
			List<T> items = (List<T>)Items;
			int sign = direction == ListSortDirection.Ascending ? 1 : -1;
			// Multiplying by -1 reverses every comparison for a descending sort. List.Sort is not
			// stable, so rows with equal values may change places.
			items.Sort((x, y) => sign * Compare(prop.GetValue(x), prop.GetValue(y)));
			_sortProperty = prop;
			_sortDirection = direction;
			_isSorted = true;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void RemoveSortCore()
		{
			_isSorted = false;
			_sortProperty = null;
		}

		/// <summary>
		/// Nulls come before any value, then IComparable decides, and otherwise the ToString texts
		/// are compared; e.g. null against 3 gives -1, so null sorts first ascending and last
		/// descending.
		/// </summary>
		private static int Compare(object x, object y)
		{
			if (x == null)
				return y == null ? 0 : -1;
			if (y == null)
				return 1;
			if (x is IComparable cx)
				return cx.CompareTo(y);
			return Comparer.Default.Compare(x.ToString(), y.ToString());
		}
	}
}
