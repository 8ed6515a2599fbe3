namespace Garvevia
{
	/// <summary>
	/// Chinese 12 cycle class
	/// </summary>
	public class ChinaCycle
	{
		/// <summary>
		/// 12 Chinese animals
		/// </summary>
		public enum Animals : byte
		{
			Rat,
			Ox,
			Tiger,
			Rabbit,
			Dragon,
			Snake,
			Horse,
			Goat,
			Monkey,
			Rooster,
			Dog,
			Pig
		}

		/// <summary>
		/// 5 Chinese elements
		/// </summary>
		public enum Elements : byte
		{
			Wood,
			Fire,
			Earth,
			Metal,
			Water
		}

		public enum EarthType : byte
		{
			None,
			Wind,
			Heaven,
			Mountain,
			Earth
		}

		/// <summary>
		/// Create instance
		/// </summary>
		/// <param name="number">Chinese number - relaxation cycle from 0</param>
		public ChinaCycle(byte number)
		{
			_num = number;
		}

		static EarthType[,] _earthMatrix = 
			new EarthType[2, 2] {{EarthType.Wind, EarthType.Heaven}
													,{EarthType.Mountain, EarthType.Earth}};

		byte _num;

		/// <summary>
		/// Chinese number
		/// </summary>
		public byte Num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// Now relaxation Chinese number
		/// </summary>
		public byte RelaxNum
		{
			// Gives the next multiple of ten above Num, for example 23 gives 30 and 30 gives 40.
			get { return (byte)(_num / 10 * 10 + 10); }
		}

		/// <summary>
		/// Chinese animal
		/// </summary>
		public Animals Animal
		{
			get { return (Animals)(byte)(_num % 12); }
		}

		/// <summary>
		/// Chinese element
		/// </summary>
		public Elements Element
		{
			// Each element covers two consecutive numbers. For example, 13 gives Ox (13 % 12 = 1),
			// Fire (3 / 2 = 1) and yin (3 is odd).
			get { return (Elements)(byte)(_num % 10 / 2); }
		}

		/// <summary>
		/// If yang true
		/// </summary>
		public bool Yang
		{
			get { return _num % 10 % 2 == 0; }
		}

		/// <summary>
		/// Earth element type
		/// </summary>
		public EarthType ElementType
		{
			get
			{
				if (Element == Elements.Earth)
				{
					// For example, 14 is Earth and yang with i = 0, giving Wind. 15 is Earth and
					// yin with i = 1, giving Earth.
					int i = _num % 6 / 3;
					return _earthMatrix[Yang ? 0 : 1, i];
				}

				return EarthType.None;
			}
		}
	}
}
