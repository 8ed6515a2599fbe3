/*
 * Attaches to a text box and edits an angle as fixed-position text: optional leading sign,
 * zero-padded degree digits, a degree separator, two minute digits, and optionally a minute
 * separator with two second digits and a trailing sign. Key handlers overwrite characters in
 * place, so the layout never shifts. Arrow keys step whichever field holds the caret. The Degrees,
 * Minute, Second and Sign properties parse and rewrite their slice of the current text, and Value
 * converts the whole text to or from a Degree or a double. EditMode decides the maximum degree,
 * the sign text and where the sign sits, and it recomputes the field lengths and start positions
 * that every position helper reads.
 */
using System;
using System.Windows.Forms;
using AMS.TextBox;

namespace Garvevia
{
	public class DegreeBehavior : Behavior
	{
		/// <summary>
		/// Bits passed to the base class's HasFlag and ModifyFlags. SignFormat turns the sign or
		/// suffix text on, and WithSeconds adds the seconds field.
		/// </summary>
		[Flags]
		protected enum Flag
		{
			SignFormat	= 0x00020000,
			WithSeconds	= 0x00040000,
		}

		/// <summary>
		/// Accepted value range used by IsWithinRange, ErrorMessage and AdjustWithinRange. EditMode
		/// resets the maximum to match the mode.
		/// </summary>
		private double				m_rangeMin;
		private double				m_rangeMax = (double)new Degree(359, 59, 59d);
		private DegreeEditMode		m_mode;
		private char				m_separator = '°', m_mseparator = '\'';
		protected int				m_degreeStart;
		/// <summary>
		/// Current sign index with its allowed bounds. In Signed and SignedFree formatting, 1 means
		/// positive and any other value negative. In ZodiacSign mode the index is decremented by
		/// one before being passed to BodyGroup.AsSign.
		/// </summary>
		private byte				m_zs = 1, m_zsMin = 1, m_zsMax = 12;
		/// <summary>
		/// Widths in characters of the degree digits and of the sign text, recomputed by EditMode.
		/// </summary>
		private byte				m_degreeLength = 3, m_signLength = 3;
		private char				m_negativeSign = '-';
		private char				m_positiveSign = ' ';
		/// <summary>
		/// True puts the sign text after the minutes or seconds, and false puts it before the
		/// degrees.
		/// </summary>
		protected bool				m_signAfter = true;

		public DegreeBehavior(TextBoxBase textBox) : base(textBox, true)
		{
			// Set negative sign char
			m_negativeSign = System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign[0];
		}

		public DegreeBehavior(DegreeBehavior behavior) : base(behavior)
		{
			m_rangeMin				= behavior.m_rangeMin;
			m_rangeMax				= behavior.m_rangeMax;
			m_separator				= behavior.m_separator;
			m_mseparator			= behavior.m_mseparator;
			m_degreeStart			= behavior.m_degreeStart;
			m_zs					= behavior.m_zs;
			m_zsMin					= behavior.m_zsMin;
			m_zsMax					= behavior.m_zsMax;
			m_degreeLength			= behavior.m_degreeLength;
			m_signLength			= behavior.m_signLength;
			m_mode					= behavior.m_mode;
			m_signAfter				= behavior.m_signAfter;
			m_negativeSign			= behavior.m_negativeSign;
			m_positiveSign			= behavior.m_positiveSign;
		}

		// Key handling ------------------------------------------------------
		protected override void HandleKeyDown(object sender, KeyEventArgs e)
		{
			// Read-only boxes fall through untouched, so the base handler never runs for them.
			if (m_textBox.ReadOnly)
				return;

			e.Handled = true;

			Keys	key = e.KeyCode;
			int		anchor, caret;
			byte	sign;

			// With a negative value the arrows work the other way around
			if ((byte)m_mode >= 2 && Sign != 1)
			{
				Keys	keyCode = e.KeyCode;

				if (keyCode == Keys.Up)
					key = Keys.Down;
				else if (keyCode == Keys.Down)
					key = Keys.Up;
			}

			if (key == Keys.Up)
			{
				m_selection.Get(out anchor, out caret);

				// The degree zone includes the separator slot right after the digits, so a caret
				// just past the last digit still steps degrees.
				if (anchor >= GetDegreeStartPosition() && anchor <= GetDegreeStartPosition() + DegreeLength)
				{
					int	degrees = Degrees;

					if (degrees >= GetMinDegree())
					{
						// At the maximum degree, modes below 2 wrap to 0 and carry into the next
						// sign, for example 29 in ZodiacSign goes to 0 and the sign index goes
						// from 1 to 2. Higher modes keep the maximum and only flip the sign.
						if (degrees == GetMaxDegree())
						{
							// Wrap around and move on to the next sign
							if ((byte)m_mode < 2)
								Degrees = GetMinDegree();

							if (ShowSignFormat)
							{
								sign = Sign;

								if (sign < m_zsMax)
									Sign = ++sign;
								else
									Sign = m_zsMin;
							}
						}
						else if (degrees < GetMaxDegree())
							Degrees = ++degrees;
					}
				}
				else if (anchor >= GetMinuteStartPosition() && anchor <= GetMinuteStartPosition() + 2)
				{
					int	minute = Minute;

					// Minutes and seconds stop at their limits instead of wrapping.
					if (minute >= GetMinMinute() && minute < GetMaxMinute())
						Minute = ++minute;
				}
				else if (anchor >= GetSecondStartPosition() && anchor <= GetSecondStartPosition() + 2)
				{
					int	second = Second;

					if (second >= GetMinSecond() && second < GetMaxSecond())
						Second = ++second;
				}
				else if (ShowSignFormat && anchor >= GetSignStartPosition())
				{
					sign = Sign;

					// A sign index outside its bounds restarts at m_zsMin.
					if (sign >= m_zsMin && sign < m_zsMax)
						Sign = ++sign;
					else
						Sign = m_zsMin;
				}
				return;
			}

			if (key == Keys.Down)
			{
				m_selection.Get(out anchor, out caret);

				if (anchor >= GetDegreeStartPosition() && anchor <= GetDegreeStartPosition() + DegreeLength)
				{
					int	degrees = Degrees;

					// Mirror of the Up branch: at 0, modes below 2 wrap to the maximum degree, and
					// the sign steps back, wrapping from m_zsMin to m_zsMax.
					if (degrees <= GetMaxDegree())
					{
						if (degrees > GetMinDegree())
							Degrees = --degrees;
						else if (degrees == GetMinDegree())
						{
							// Wrap around and move on to the previous sign
							if ((byte)m_mode < 2)
								Degrees = GetMaxDegree();

							if (ShowSignFormat)
							{
								sign = Sign;

								if (sign <= m_zsMin)
									Sign = m_zsMax;
								else
									Sign = --sign;
							}
						}
					}
				}
				else if (anchor >= GetMinuteStartPosition() && anchor <= GetMinuteStartPosition() + 2)
				{
					int	minute = Minute;

					if (minute <= GetMaxMinute() && minute > GetMinMinute())
						Minute = --minute;
				}
				else if (anchor >= GetSecondStartPosition() && anchor <= GetSecondStartPosition() + 2)
				{
					int	second = Second;

					if (second <= GetMaxSecond() && second > GetMinSecond())
						Second = --second;
				}
				else if (ShowSignFormat && anchor >= GetSignStartPosition())
				{
					sign = Sign;

					if (sign > m_zsMin && sign <= m_zsMax)
						Sign = --sign;
					else
						Sign = m_zsMax;
				}
				return;
			}

			if (key == Keys.Delete)
			{
				int	length;

				m_selection.Get(out anchor, out caret);
				length = m_textBox.Text.Length;

				// Deleting is suppressed except at the end of the text or on the last character
				// with no selection.
				if (caret != length && !(caret == length - 1 && caret == anchor))
					e.Handled = true;

				// Set before calling the base handler.
				m_noTextChanged = true;
			}

			base.HandleKeyDown(sender, e);
		}

		protected override void HandleKeyPress(object sender, KeyPressEventArgs e)
		{
			if (m_textBox.ReadOnly)
				return;

			char	c = e.KeyChar;
			int		anchor, caret;

			// Every printable key is consumed here, and the text is changed only through
			// m_selection.
			e.Handled = true;
			m_noTextChanged = true;

			m_selection.Get(out anchor, out caret);

			string	text = m_textBox.Text;
			int		length = text.Length;

			// Backspace only deletes at the end of the text, elsewhere it moves the caret back
			if (char.IsControl(c))
			{
				// Backspace away from the end only moves the caret left, which keeps the fixed
				// layout intact.
				if (c == (char)Keys.Back && anchor != length)
					SendKeys.Send("{LEFT}");
				else
					base.HandleKeyPress(sender, e);
				return;
			}

			// Degree digits overwrite the character under the caret. GetMaxDegreeDigit limits each
			// digit from the maximum and the digits already typed, so in Longitude the first digit
			// can be at most 1, and after "18" the third digit can be at most 0.
			if (anchor >= m_degreeStart && anchor < m_degreeStart + DegreeLength)
			{
				int	position = anchor - m_degreeStart;

				if (IsValidDegreeDigit(c, position))
				{
					if (length > anchor)
					{
						m_selection.SetAndReplace(anchor, anchor + 1, c.ToString());

						// The following digit may no longer fit within the range
						if (position + 1 < DegreeLength && length > anchor + 1 && !IsValidDegreeDigit(text[anchor + 1], position + 1))
							m_selection.SetAndReplace(anchor + 1, anchor + 2, GetMinDegreeDigit(position + 1).ToString());
					}
					else
						base.HandleKeyPress(sender, e);
				}
				else if (c == m_separator && position > 0)
				{
					// Complete a short degree with leading zeros
					string	digits = text.Substring(m_degreeStart, position).PadLeft(DegreeLength, '0');

					if (IsValidDegree(ToInt(digits)))
						m_selection.SetAndReplace(m_degreeStart, anchor, digits + m_separator);
				}
			}
			else if (anchor == GetMinuteStartPosition() - 1)
			{
				// The degree separator: either the separator itself or the first minute digit
				int	kind = 0;

				if (c == m_separator)
					kind = 1;
				else if (IsValidMinuteDigit(c, 0))
					kind = 2;

				if (kind != 0)
				{
					// An existing non-space character is overwritten, otherwise the separator is
					// inserted.
					int	count = (length > anchor && text[anchor] != ' ') ? 1 : 0;

					m_selection.SetAndReplace(anchor, anchor + count, m_separator.ToString());

					if (kind == 2)
						SendKeys.Send(c.ToString());
				}
			}
			else if (anchor == GetMinuteStartPosition() || anchor == GetMinuteStartPosition() + 1)
			{
				int	position = anchor - GetMinuteStartPosition();

				if (IsValidMinuteDigit(c, position))
				{
					if (length > anchor)
					{
						m_selection.SetAndReplace(anchor, anchor + 1, c.ToString());

						// A new tens digit can make the old units digit invalid. At the maximum
						// degree in modes 2 and above, the limit is 0, so the units digit is reset
						// to 0.
						if (position == 0 && length > anchor + 1 && !IsValidMinuteDigit(text[anchor + 1], 1))
							m_selection.SetAndReplace(anchor + 1, anchor + 2, GetMinMinuteDigit(1).ToString());
					}
					else
						base.HandleKeyPress(sender, e);
				}
				else if (position == 1 && ShowSeconds && c == m_mseparator)
				{
					// Complete a single minute digit with a leading zero
					if (IsValidMinute(ToInt("0" + text[anchor - 1])))
						m_selection.SetAndReplace(anchor - 1, anchor, "0" + text[anchor - 1] + m_mseparator);
				}
			}
			else if (ShowSeconds && anchor == GetSecondStartPosition() - 1)
			{
				// The minute separator: either the separator itself or the first second digit
				int	kind = 0;

				if (c == m_mseparator)
					kind = 1;
				else if (IsValidSecondDigit(c, 0))
					kind = 2;

				if (kind != 0)
				{
					int	count = (length > anchor && text[anchor] != ' ') ? 1 : 0;

					m_selection.SetAndReplace(anchor, anchor + count, m_mseparator.ToString());

					if (kind == 2)
						SendKeys.Send(c.ToString());
				}
			}
			else if (ShowSeconds && (anchor == GetSecondStartPosition() || anchor == GetSecondStartPosition() + 1))
			{
				int	position = anchor - GetSecondStartPosition();

				if (IsValidSecondDigit(c, position))
				{
					if (length > anchor)
						m_selection.SetAndReplace(anchor, anchor + 1, c.ToString());
					else
						base.HandleKeyPress(sender, e);
				}
				else if (position == 0 && IsValidSecondDigit(c, 1))
				{
					// Don't allow seconds to be > 59
					m_selection.SetAndReplace(anchor, anchor + 2, "0" + c);
				}
			}
			else if (ShowSignFormat && anchor == GetSignStartPosition())
			{
				// Any key on the sign slot rewrites the sign text for the current index. The index
				// itself changes only through the arrow keys.
				m_selection.SetAndReplace(anchor, anchor + m_signLength, SignStr);
			}

			// After every key the degree is clamped to the mode maximum.
			if (Degrees > GetMaxDegree())
				Degrees = GetMaxDegree();

			// At the maximum degree there's no room left for minutes or seconds
			if ((byte)m_mode >= 2 && Degrees == GetMaxDegree())
			{
				if (Minute > GetMaxMinute())
					Minute = 0;

				if (ShowSeconds && Second > GetMaxSecond())
					Second = 0;
			}
		}

		// Character positions -----------------------------------------------
		// Use dynamic getters so we can change the member variables at any time
		protected static string FormatDigits(int value, int numDigits)
		{
			// Pads with zeros to numDigits but never truncates, so a longer value keeps all of its
			// digits.
			return value.ToString().PadLeft(numDigits, '0');
		}

		protected int GetSignStartPosition()
		{
			// With the sign after the value, the sign starts right after the last two digits.
			// Without seconds, GetSecondStartPosition equals the minute start, so the sign then
			// follows the minutes.
			if (m_signAfter)
				return GetSecondStartPosition() + 2;

			return m_degreeStart - m_signLength;
		}

		protected int GetDegreeStartPosition()
		{
			return m_degreeStart;
		}

		protected int GetMinuteStartPosition()
		{
			// One character past the degree digits skips the separator. With three degree digits
			// and no leading sign, minutes start at 4 and seconds at 7.
			return m_degreeStart + DegreeLength + 1;
		}

		protected int GetSecondStartPosition()
		{
			return ShowSeconds ? m_degreeStart + DegreeLength + 4 : GetMinuteStartPosition();
		}

		// Min / Max values --------------------------------------------------
		protected int GetMaxDegree()
		{
			switch (m_mode)
			{
				case DegreeEditMode.ZodiacSign:
					return 29;
				case DegreeEditMode.Longitude:
				case DegreeEditMode.Signed:
					return 180;
				case DegreeEditMode.Latitude:
					return 90;
				case DegreeEditMode.SignedFree:
					return 999;
			}
			// Normal mode and any mode not listed use 359.
			return 359;
		}

		protected int GetMinDegree()
		{
			return 0;
		}

		protected int GetMaxMinute()
		{
			// Modes 2 and above allow no minutes or seconds at the maximum degree, so the limit
			// drops to 0 there.
			if ((byte)m_mode >= 2 && Degrees == GetMaxDegree()) return 0;
			return 59;
		}

		protected int GetMinMinute()
		{
			return 0;
		}

		protected int GetMaxSecond()
		{
			if ((byte)m_mode >= 2 && Degrees == GetMaxDegree()) return 0;
			return 59;
		}

		protected int GetMinSecond()
		{
			return 0;
		}

		// Digits ------------------------------------------------------------
		protected virtual char GetMaxDegreeDigit(int position)
		{
			// The maximum is printed and padded to three characters. Digit limits then follow from
			// the digits already typed: only when the earlier digits equal the maximum's leading
			// digits is the next digit capped below 9.
			string max = m_rangeMax.ToString().PadLeft(DegreeLength, '0');
			string text = m_textBox.Text;
			char first = (text.Length > GetDegreeStartPosition()) ? text[GetDegreeStartPosition()] : ' ';

			if (position == 0)
				return max[0];
			else if (position == 1)
			{
				if (first == max[0])
					return max[1];
				return '9';
			}
			else if (position == 2)
			{
				char second = (text.Length > GetDegreeStartPosition() + 1) ? text[GetDegreeStartPosition() + 1] : ' ';

				if (first == max[0] && second == max[1])
					return max[2];
				return '9';
			}

			return '9';
		}

		protected char GetMinDegreeDigit(int position)
		{
			return '0';
		}

		protected bool IsValidDegreeDigit(char c, int position)
		{
			return (c >= GetMinDegreeDigit(position) && c <= GetMaxDegreeDigit(position));
		}

		protected bool IsValidDegree(int degree)
		{
			return degree >= GetMinDegree() && degree <= GetMaxDegree();
		}

		protected char GetMaxMinuteDigit(int position)
		{
			// At the maximum degree in modes 2 and above the only allowed digit is 0. Otherwise
			// the tens digit can be at most 5, giving 59.
			if ((byte)m_mode >= 2 && Degrees == GetMaxDegree()) return '0';

			return ((position == 0) ? '5' : '9');
		}

		protected char GetMinMinuteDigit(int position)
		{
			return '0';
		}

		protected bool IsValidMinuteDigit(char c, int position)
		{
			return (c >= GetMinMinuteDigit(position) && c <= GetMaxMinuteDigit(position));
		}

		protected bool IsValidMinute(int minute)
		{
			return minute >= GetMinMinute() && minute <= GetMaxMinute();
		}

		protected char GetMaxSecondDigit(int position)
		{
			if ((byte)m_mode >= 2 && Degrees == GetMaxDegree()) return '0';

			return ((position == 0) ? '5' : '9');
		}

		protected char GetMinSecondDigit(int position)
		{
			return '0';
		}

		protected bool IsValidSecondDigit(char c, int position)
		{
			return (c >= GetMinSecondDigit(position) && c <= GetMaxSecondDigit(position));
		}

		protected bool IsValidSecond(int second)
		{
			return second >= GetMinSecond() && second <= GetMaxSecond();
		}

		protected int GetValidDegree()
		{
			// Degrees is -1 when the text has no parsable degree, so this returns 0 in that case.
			int deg = Degrees;

			if (deg < GetMinDegree())
				deg = GetMinDegree();
			else if (deg > GetMaxDegree())
				deg = GetMaxDegree();

			return deg;
		}

		protected int GetValidMinute()
		{
			int	minute = Minute;

			if (minute < GetMinMinute())
				minute = GetMinMinute();
			else if (minute > GetMaxMinute())
				minute = GetMaxMinute();

			return minute;
		}

		protected int GetValidSecond()
		{
			int	second = Second;

			if (second < GetMinSecond())
				second = GetMinSecond();
			else if (second > GetMaxSecond())
				second = GetMaxSecond();

			return second;
		}

		// Properties --------------------------------------------------------
		public DegreeEditMode EditMode
		{
			get { return m_mode; }
			set
			{
				// The cases set the sign flag, range, sign count and sign side before the lengths
				// below are computed, because SignStr and GetMaxDegree both read the new mode.
				m_mode = value;

				switch (m_mode)
				{
					case DegreeEditMode.Normal:
						ModifyFlags((int)Flag.SignFormat, false);
						m_rangeMax = (double)new Degree(359, 59, 59d);
						break;
					case DegreeEditMode.ZodiacSign:
						ModifyFlags((int)Flag.SignFormat, true);
						m_rangeMax = (double)new Degree(29, 59, 59d);
						m_signAfter = true;
						// The zodiac index is taken from the current text parsed under the new
						// mode.
						m_zs	= ((Degree)Value).ZodiacSign;
						m_zsMax	= 12;
						break;
					case DegreeEditMode.Longitude:
						ModifyFlags((int)Flag.SignFormat, true);
						m_rangeMax = 180d;
						m_zsMax = 2;
						break;
					case DegreeEditMode.Latitude:
						ModifyFlags((int)Flag.SignFormat, true);
						m_rangeMax = 90d;
						m_zsMax = 2;
						break;
					case DegreeEditMode.Signed:
						ModifyFlags((int)Flag.SignFormat, true);
						m_rangeMax = 180d;
						m_zsMax = 2;
						m_signAfter = false;
						break;
					case DegreeEditMode.SignedFree:
						ModifyFlags((int)Flag.SignFormat, true);
						m_rangeMax = 999d;
						m_zsMax = 2;
						m_signAfter = false;
						break;
				}

				// Degree width is the number of digits in the maximum, so 29 gives 2, and 180 and
				// 359 give 3.
				m_degreeLength	= (byte)GetMaxDegree().ToString().Length;
				m_signLength	= (byte)SignStr.Length;

				// A leading sign pushes the degree digits right by the sign's width.
				if (!m_signAfter)
					m_degreeStart = m_signLength;
				else
					m_degreeStart = 0;

				UpdateText();
			}
		}

		private bool ShowSignFormat
		{
			get { return HasFlag((int)Flag.SignFormat); }
		}

		private int DegreeLength
		{
			get { return m_degreeLength; }
		}

		public int Degrees
		{
			get
			{
				string	text = m_textBox.Text;
				int		pos;
				// The degree digits are located backwards from the first separator. When the text
				// is shorter than the expected slice, -1 is returned.
				int		s = text.IndexOf(m_separator);

				if (s > 0)
				{
					// The degree digits come just before the separator
					pos = s - DegreeLength;

					if (pos < 0)
						pos = 0;

					if (DegreeLength > 2)
					{
						if (text.Length >= pos + 3)
							return ToInt((text.Substring(pos, 3)).Trim());
					}
					else if (text.Length >= pos + 2)
						return ToInt((text.Substring(pos, 2)).Trim());
				}

				return -1;
			}
			set
			{
				if (!IsValidDegree(value))
					throw new ArgumentOutOfRangeException();

				// When a degree is already present, its digits and separator are selected and
				// replaced. Otherwise the digits and separator are inserted at the current
				// selection.
				using (new Selection.Saver(m_textBox))
				{
					if (Degrees >= 0)
						m_selection.Set(GetDegreeStartPosition(), GetDegreeStartPosition() + DegreeLength + 1);

					m_selection.Replace(FormatDigits(value, DegreeLength) + m_separator);
				}
			}
		}

		public int Minute
		{
			get
			{
				string	text = m_textBox.Text;
				// Minutes are the two characters after the first separator that follows the degree
				// start.
				int		start = text.IndexOf(m_separator, m_degreeStart) + 1;

				if (start > 0)
				{
					if (text.Length >= start + 2)
						return ToInt(text.Substring(start, 2));
				}

				return -1;
			}
			set
			{
				if (!IsValidMinute(value))
					throw new ArgumentOutOfRangeException();

				using (new Selection.Saver(m_textBox))
				{
					if (Minute >= 0)
						m_selection.Set(GetMinuteStartPosition(), GetMinuteStartPosition() + 2 + (ShowSeconds ? 1 : 0));

					string	val = FormatDigits(value, 2);

					if (ShowSeconds)
						val = val + m_mseparator;

					m_selection.Replace(val);
				}
			}
		}

		public int Second
		{
			get
			{
				string	text = m_textBox.Text;
				int		start;

				start = text.IndexOf(m_separator, m_degreeStart);
				// The second separator is searched for after the degree separator. Both characters
				// must be digits, otherwise -1 is returned, which is what IsValid compares against
				// ShowSeconds.
				start = text.IndexOf(m_mseparator, start + 1) + 1;

				if (start > 0)
				{
					if (text.Length >= start + 2
						&& char.IsDigit(text[start])
						&& char.IsDigit(text[start + 1]))
						return ToInt(text.Substring(start, 2));
				}

				return -1;
			}
			set
			{
				if (!IsValidSecond(value))
					throw new ArgumentOutOfRangeException();

				// With seconds hidden, a valid value is accepted but nothing is written.
				if (ShowSeconds)
				{
					using (new Selection.Saver(m_textBox))
					{
						if (Second >= 0)
							m_selection.Set(GetSecondStartPosition(), GetSecondStartPosition() + 2);

						m_selection.Replace(FormatDigits(value, 2));
					}
				}
			}
		}

		private string SignStr
		{
			get
			{
				if (ShowSignFormat)
				{
					switch (m_mode)
					{
						case DegreeEditMode.Longitude:
							// Hemisphere and zodiac suffixes start with a space. Index 1 maps to
							// the positive name, and any other index to the negative one.
							return " " + Str.LongitudeShortName((m_zs == 1) ? 1d : -1d);
						case DegreeEditMode.Latitude:
							return " " + Str.LatitudeShortName((m_zs == 1) ? 1d : -1d);
						case DegreeEditMode.ZodiacSign:
							return " " + Str.BodyName(BodyGroup.AsSign(m_zs - 1), false, NameFlags.Short);
						case DegreeEditMode.Signed:
							return (m_zs == 1) ? m_positiveSign.ToString() : m_negativeSign.ToString();
						default:
							if (m_zs < m_zsMin || m_zs > m_zsMax)
								return "";
							return (m_zs == 1) ? m_positiveSign.ToString() : m_negativeSign.ToString();
					}
				}
				else
					return "";
			}
		}

		public byte Sign
		{
			// Reports 0 when no sign is shown, so the comparisons with 1 elsewhere treat that
			// state as negative.
			get { return ShowSignFormat ? m_zs : (byte)0; }
			set
			{
				m_zs = value;

				using (new Selection.Saver(m_textBox))
				{
					// The old sign text is replaced only when the index is within bounds,
					// otherwise the new text goes at the current selection.
					if (Sign >= m_zsMin && Sign <= m_zsMax)
						m_selection.Set(GetSignStartPosition(), GetSignStartPosition() + m_signLength);

					m_selection.Replace(SignStr);
				}
			}
		}

		public object Value
		{
			get
			{
				try
				{
					// Any parse failure, such as a missing field, makes the getter return null.
					switch (m_mode)
					{
						case DegreeEditMode.Longitude:
						case DegreeEditMode.Latitude:
						case DegreeEditMode.Signed:
							if (Sign == 1)
								return new Degree(Degrees, Minute, (double)GetValidSecond(), true);
							else
								return new Degree(-Degrees, -Minute, (double)(-GetValidSecond()), true);
						case DegreeEditMode.SignedFree:
							// SignedFree returns a plain double: 12°30'36 gives 12 + 0.5 + 0.01 =
							// 12.51, or -12.51 when the sign index is not 1.
							return (Degrees + Minute / 60d + GetValidSecond() / 3600d) * ((Sign == 1) ? 1 : -1);
						default:
							return new Degree(Degrees, Minute, (double)GetValidSecond(), Sign);
					}
				}
				catch
				{
					return null;
				}
			}
			set
			{
				double	val = 0;
				Degree	deg = default(Degree);

				if (value is Degree)
				{
					deg = (Degree)value;

					// A Degree in these modes is formatted from its own fields. Signed modes store
					// the sign in m_zs and write absolute values. SignedFree falls through to the
					// numeric path.
					switch (m_mode)
					{
						case DegreeEditMode.Normal:
							m_zs = 0;
							m_textBox.Text = GetFormattedDegree(deg.Degrees, deg.Minutes, deg.Seconds);
							return;
						case DegreeEditMode.ZodiacSign:
							m_zs = deg.ZodiacSign;
							m_textBox.Text = GetFormattedDegree(deg.DegreeInSign, deg.Minutes, deg.Seconds);
							return;
						case DegreeEditMode.Longitude:
						case DegreeEditMode.Latitude:
						case DegreeEditMode.Signed:
							m_zs = (byte)(((double)deg < 0) ? 2 : 1);
							m_textBox.Text = GetFormattedDegree(Math.Abs(deg.Degrees), Math.Abs(deg.Minutes), Math.Abs(deg.Seconds));
							return;
					}

					val = (double)deg;
				}
				else if (value is double)
				{
					val = (double)value;
					deg = new Degree(val, ((byte)m_mode >= 2));
				}
				else if (value is int)
				{
					val = (double)(int)value;
					deg = new Degree(val, ((byte)m_mode >= 2));
				}

				// A negative value selects sign index 2. Values of other types leave val at 0.
				m_zs = (byte)((val < 0) ? 2 : 1);
				m_textBox.Text = GetFormattedDegree(Math.Abs((int)val), Math.Abs(deg.Minutes), (int)Math.Abs(deg.Seconds));
			}
		}

		public void SetDegree(int degrees, int minute, int second)
		{
			Value = new Degree(degrees, minute, (double)second);
		}

		public void SetDegree(int degrees, int minute)
		{
			SetDegree(degrees, minute, 0);
		}

		public override bool IsValid()
		{
			return IsValid(true);
		}

		public bool IsValid(bool checkRangeAlso)
		{
			int		degrees = Degrees;
			int		minute = Minute;
			int		s;
			bool	displaySeconds;

			if (degrees < 0)
				return false;
			if (minute < 0)
				return false;

			s			= Second;
			displaySeconds	= ShowSeconds;
			// The seconds field must be present exactly when ShowSeconds is on.
			if (displaySeconds != (s >= 0))
				return false;

			if (!displaySeconds)
				s = 0;

			if (checkRangeAlso)
				return IsWithinRange(new Degree(degrees, minute, (double)s, ((byte)m_mode >= 4)));
			else
				return true;
		}

		public override string ErrorMessage
		{
			get
			{
				Degree	from = new Degree(m_rangeMin, ((byte)m_mode >= 4)),
						to = new Degree(m_rangeMax, ((byte)m_mode >= 4));

				// The message prints both range ends in the box's own format, including the
				// current sign text.
				return
					"Please specify a degree between " +
					GetFormattedDegree((int)m_rangeMin, from.Minutes, from.Seconds) + " and " +
					GetFormattedDegree((int)m_rangeMax, to.Minutes, to.Seconds) + ".";
			}
		}

		public bool IsWithinRange(Degree d)
		{
			return
				(double)d >= m_rangeMin &&
				(double)d <= m_rangeMax;
		}

		public char Separator
		{
			get { return m_separator; }
			set
			{
				if (m_separator != value)
				{
					m_separator = value;
					UpdateText();
				}
			}
		}

		public char MSeparator
		{
			get { return m_mseparator; }
			set
			{
				if (m_mseparator != value)
				{
					m_mseparator = value;
					UpdateText();
				}
			}
		}

		public bool ShowSeconds
		{
			get { return HasFlag((int)Flag.WithSeconds); }
			set { ModifyFlags((int)Flag.WithSeconds, value); }
		}

		// Validation --------------------------------------------------------
		protected override string GetValidText()
		{
			string	text = m_textBox.Text;

			// Empty text becomes a zero angle. Text whose fields all parse is kept if its layout
			// is valid, otherwise it is rebuilt. Unparsable fields are clamped to their limits.
			if (text == "")
				return GetFormattedDegree(0, 0, 0d);
			else
			{
				if (Degrees >= 0
					&& Minute >= 0
					&& Second >= 0)
				{
					if (IsValid(false))
						return text;
					else
						return GetFormattedDegree(Degrees, Minute, Second);
				}
				else
					return GetFormattedDegree(GetValidDegree(), GetValidMinute(), GetValidSecond());
			}
		}

		// Formatting --------------------------------------------------------
		public string GetFormattedDegree(int degrees, int minute, double second)
		{
			string	str;
			// Seconds are rounded first. 59.95 rounds to 60 and carries into the minute, while
			// 59.6 also rounds to 60 but is capped at 59 because it is not above 59.9.
			int		sec = (int)Math.Round(second);

			if (sec > GetMaxSecond())
			{
				if (second > 59.9)
				{
					minute++;
					sec = 0;
				}
				else
					sec = GetMaxSecond();
			}
			// A minute overflow carries into the degree. At the maximum degree, minutes and
			// seconds are capped instead.
			if (minute > GetMaxMinute())
			{
				if (degrees < GetMaxDegree())
				{
					degrees++;
					minute = 0;
				}
				else
				{
					minute = GetMaxMinute();
					sec = GetMaxSecond();
				}
			}
			if (degrees > GetMaxDegree())
			{
				degrees = GetMaxDegree();
				minute = GetMaxMinute();
				sec = GetMaxSecond();
			}

			// For example, 5°3'7" with three degree digits and seconds shown gives "005°03'07",
			// and then the sign text is added on its side.
			if (ShowSeconds)
				str = string.Format("{0}{1}{2,2:00}{3}{4,2:00}", FormatDigits(degrees, DegreeLength), m_separator, minute, m_mseparator, sec);
			else
				str = string.Format("{0}{1}{2,2:00}", FormatDigits(degrees, DegreeLength), m_separator, minute);

			if (!m_signAfter)
				str = SignStr + str;
			else
				str = str + SignStr;

			return str;
		}

		protected void AdjustWithinRange()
		{
			if (IsValid())
			{
				double	deg;

				// The text is normalised first so that Value can parse it. A result outside the
				// range is replaced with the nearer range end through the double branch of the
				// Value setter.
				UpdateText();
				deg = (Value is double) ? (double)Value : (double)(Degree)Value;

				if (deg < m_rangeMin)
					Value = m_rangeMin;
				else if (deg > m_rangeMax)
					Value = m_rangeMax;
			}
			else if (m_textBox.Text == "")
				UpdateText();
		}
	}
}
