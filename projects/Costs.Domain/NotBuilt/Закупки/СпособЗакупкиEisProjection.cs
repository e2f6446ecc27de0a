/*
 * Holds a procurement method's name, law, placement type, subtype and case, plus three flags.
 * Equality compares all eight properties, and the hash uses only ТипРазмещения. GetDescription
 * returns the stored name when present; otherwise it builds a label from the enum descriptions and
 * the flags.
 */
using System.Text;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	public class СпособЗакупкиEisProjection
	{
		public string Наименование { get; set; }

		public Закон Закон { get; set; }

		public ТипРазмещения ТипРазмещения { get; set; }

		public ПодтипРазмещения ПодтипРазмещения { get; set; }

		public СлучайРазмещения СлучайРазмещения { get; set; }

		public bool ВЭлектроннойФорме { get; set; }

		public bool ПоСтатье111 { get; set; }

		public bool Standard { get; set; }

		public override bool Equals(object obj)
		{
			// The argument is cast directly, so it must be a non-null СпособЗакупкиEisProjection.
			СпособЗакупкиEisProjection lhs = (СпособЗакупкиEisProjection)obj;
			if (Наименование == lhs.Наименование && Закон == lhs.Закон && ТипРазмещения == lhs.ТипРазмещения && ПодтипРазмещения == lhs.ПодтипРазмещения && СлучайРазмещения == lhs.СлучайРазмещения && ВЭлектроннойФорме == lhs.ВЭлектроннойФорме && ПоСтатье111 == lhs.ПоСтатье111)
			{
				return Standard == lhs.Standard;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// This agrees with Equals because equal objects share ТипРазмещения. Methods differing
			// only in other properties share a bucket.
			return (int)ТипРазмещения;
		}

		public СпособЗакупкиEisProjection()
		{
		}

		public СпособЗакупкиEisProjection(СпособЗакупки способЗакупки)
		{
			Наименование = способЗакупки.Наименование;
			Закон = способЗакупки.Закон;
			ТипРазмещения = способЗакупки.ТипРазмещения;
			ПодтипРазмещения = способЗакупки.ПодтипРазмещения;
			СлучайРазмещения = способЗакупки.СлучайРазмещения;
			ВЭлектроннойФорме = способЗакупки.ВЭлектроннойФорме;
			ПоСтатье111 = способЗакупки.ПоСтатье111;
			Standard = способЗакупки.Перманентный;
		}

		/// <summary>
		/// A non-blank name wins, and an Unknown law gives "Не указано". Otherwise the parts run
		/// law, type, optional subtype, ". " plus case, then " по ст. 111", " электронный" and "
		/// стандартный", in that order.
		/// </summary>
		public string GetDescription()
		{
			if (!string.IsNullOrWhiteSpace(Наименование))
			{
				return Наименование;
			}
			if (Закон == Закон.Unknown)
			{
				return "Не указано";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(Extensions.GetDescription(Закон));
			stringBuilder.Append(" ");
			stringBuilder.Append(Extensions.GetDescription(ТипРазмещения));
			// An Unknown subtype or an unspecified case is omitted rather than printed.
			if (ПодтипРазмещения != ПодтипРазмещения.Unknown)
			{
				stringBuilder.Append(" ");
				stringBuilder.Append(Extensions.GetDescription(ПодтипРазмещения));
			}
			if (СлучайРазмещения != СлучайРазмещения.НеУказан)
			{
				stringBuilder.Append(". ");
				stringBuilder.Append(Extensions.GetDescription(СлучайРазмещения));
			}
			if (ПоСтатье111)
			{
				stringBuilder.Append(" по ст. 111");
			}
			if (ВЭлектроннойФорме)
			{
				stringBuilder.Append(" электронный");
			}
			if (Standard)
			{
				stringBuilder.Append(" стандартный");
			}
			return stringBuilder.ToString();
		}
	}
}
