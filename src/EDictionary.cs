using System;
using System.Collections.Generic;

namespace Garvevia
{
	/// <summary>
	/// Dictionary whose indexer gives Default for a missing key instead of throwing.
	/// </summary>
	public class EDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
		/// <summary>
		/// Value the indexer returns for a key that is not in the dictionary.
		/// </summary>
		public TValue Default { get; set; }

		public EDictionary() { }

		public EDictionary(TValue defaultValue)
		{
			Default = defaultValue;
		}

		public EDictionary(IEqualityComparer<TKey> comparer) : base(comparer) { }

		/// <summary>
		/// Copies the entries of dictionary, and its Default when it is an EDictionary.
		/// </summary>
		public EDictionary(IEqualityComparer<TKey> comparer, IDictionary<TKey, TValue> dictionary)
			: base(dictionary, comparer)
		{
			if (dictionary is EDictionary<TKey, TValue> source)
				Default = source.Default;
		}

		public new TValue this[TKey key]
		{
			get { return TryGetValue(key, out TValue value) ? value : Default; }
			set { base[key] = value; }
		}
	}
}
