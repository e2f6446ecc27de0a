/*
 * Describes a three-digit expense-kind reference element. Its parent is derived from the digits
 * themselves by zeroing the rightmost non-zero digit, so the codes form a three-level tree under
 * "000".
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
	public class ВидРасхода : IЭлементСправочника
	{
		/// <param name="код">трехзначный код</param>
		public ВидРасхода(string код, string описание)
		{
			Код = код;
			Описание = описание;
		}

		public string Код { get; private set; }
		public string Описание { get; private set; }
		public bool Актуален { get { return true; } }
		public static bool IsValid(string код)
		{
			return !string.IsNullOrEmpty(код) && код.Length == 3 && char.IsDigit(код[0]) && char.IsDigit(код[1]) && char.IsDigit(код[2]);
		}

		public override string ToString()
		{
			if (!string.IsNullOrEmpty(Описание))
			{
				return $"{Код} - {Описание}";
			}
			return Код;
		}

		/// <summary>
		/// Zeroes the rightmost non-zero digit: "125" gives "120", "120" gives "100", "100" gives
		/// "000", and "000" gives null as the root. It assumes at least three characters, which
		/// IsValid checks but the constructor does not.
		/// </summary>
		public string КодРодителя
		{
			get
			{
				if (Код[2] != '0')
				{
					return $"{Код[0]}{Код[1]}0";
				}
				if (Код[1] != '0')
				{
					return $"{Код[0]}00";
				}
				if (Код[0] != '0')
				{
					return "000";
				}
				return null;
			}
		}
	}
}
