/*
 * Works out a medicine's price for one package from a contract specification line.
 */
namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки
{
	internal static class ЦенаЛпCalculator
	{
		/// <summary>
		/// Returns null when there is no medicine or no unit price. Returns the unit price
		/// unchanged when the line is already priced per package. Otherwise it scales the unit
		/// price by the package size.
		/// </summary>
		public static decimal? CalcЦенаЗаУпаковку(
			Costs.Domain.Контракты.СпецификацияКонтракта спецификацияКонтракта,
			Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Контракт лекарственныйПрепарат)
		{
			if (лекарственныйПрепарат == null)
			{
				return null;
			}

			var ЦенаЗаЕдиницу = спецификацияКонтракта.ЦенаЗаЕдиницу;

			if (!ЦенаЗаЕдиницу.HasValue)
			{
				return null;
			}

			// Units are matched by their OKEI code, not by reference, so any unit of measure
			// carrying the package code counts as a package.
			if (спецификацияКонтракта.ЕдиницаИзмерения?.КодОКЕИ
				== Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения.Упаковка.КодОКЕИ)
			{
				return спецификацияКонтракта.ЦенаЗаЕдиницу;
			}

			var quantity = лекарственныйПрепарат.FinalPackagingQuantity; //Кол-во единиц в Торг.Ед =БазоваяЕдиница

			ЦенаЗаЕдиницу = спецификацияКонтракта.ЦенаЗаЕдиницу;
			// For example, a FinalPackagingQuantity of 10 and a unit price of 2.5 give 25 per
			// package.
			return quantity * ЦенаЗаЕдиницу.Value;
		}
	}
}
