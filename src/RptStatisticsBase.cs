/*
 * Collects the output of a generated text template in a StringBuilder that is made on first use.
 * Write and WriteLine append to it, and ToStringHelper turns values into text with the invariant
 * culture unless its FormatProvider is changed.
 */
using System;
using System.Globalization;
using System.Text;

namespace Garvevia
{
	/// <summary>
	/// Base of the preprocessed text template RptStatistics: the text is collected in
	/// GenerationEnvironment, and values are written in the invariant culture.
	/// </summary>
	public class RptStatisticsBase
	{
		private StringBuilder _generationEnvironment;

		protected StringBuilder GenerationEnvironment
		{
			// Created lazily, so a template that writes nothing allocates no builder; after the
			// setter is given null, the next get starts a new, empty one.
			get { return _generationEnvironment ?? (_generationEnvironment = new StringBuilder()); }
			set { _generationEnvironment = value; }
		}

		public void Write(string textToAppend)
		{
			if (!string.IsNullOrEmpty(textToAppend))
				GenerationEnvironment.Append(textToAppend);
		}

		public void WriteLine(string textToAppend)
		{
			// Null or empty text appends nothing, but the line break below is still added.
			Write(textToAppend);
			GenerationEnvironment.AppendLine();
		}

		public ToStringInstanceHelper ToStringHelper { get; } = new ToStringInstanceHelper();

		public class ToStringInstanceHelper
		{
			public IFormatProvider FormatProvider { get; set; } = CultureInfo.InvariantCulture;

			public string ToStringWithCulture(object objectToConvert)
			{
				if (objectToConvert == null)
					throw new ArgumentNullException(nameof(objectToConvert));
				// Only IFormattable values such as numbers and dates get FormatProvider; others
				// use their own ToString, and null throws.
				return objectToConvert is IFormattable f ? f.ToString(null, FormatProvider) : objectToConvert.ToString();
			}
		}
	}
}
