/*
 * Holds the purchases that make up one customer's monthly 223-FZ report and works out every count
 * and total from them each time one is read. Each count returns its list's Count, and each sum
 * passes the same list to one shared helper that adds up the contract initial sums. Nothing is
 * cached, so the caller must assign all eight lists before reading figures, and later edits to a
 * list show up in the next read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Domain;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
	public class ЕжемесячныйОтчет223ФЗ : IЕжемесячныйОтчет223ФЗРаздел2Часть1
	{
		/// <summary>
		/// The explicit interface member hands out the same customer as a plain IEntity, while the
		/// public property keeps the concrete Заказчик type for code in this assembly.
		/// </summary>
		IEntity IЕжемесячныйОтчет223ФЗРаздел2Часть1.Заказчик => Заказчик;

		public Заказчик Заказчик { get; set; }

		public DateTime Месяц { get; set; }

		/// <summary>
		/// Count is read straight from the assigned list, so reading it before the list is set
		/// throws a NullReferenceException.
		/// </summary>
		public int КоличествоВсехКонтрактовЗаОтчетныйПериод => ВсеКонтрактыЗаОтчетныйПериод.Count;
		public int КоличествоКонтрактовНеразмещенныхЗаказчиком => КонтрактыНеразмещенныеЗаказчиком.Count;
		public int КоличествоКонтрактовУЕдинственногоПоставщика => КонтрактыУЕдинственногоПоставщика.Count;
		public int КоличествоКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком => КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком.Count;

		/// <summary>
		/// Each sum uses the same list as the count above it, so a count and its sum always
		/// describe the same set of purchases.
		/// </summary>
		public decimal СуммаВсехКонтрактовЗаОтчетныйПериод => GetСуммаКонтрактов(ВсеКонтрактыЗаОтчетныйПериод);
		public decimal СуммаКонтрактовНеразмещенныхЗаказчиком => GetСуммаКонтрактов(КонтрактыНеразмещенныеЗаказчиком);
		public decimal СуммаКонтрактовУЕдинственногоПоставщика => GetСуммаКонтрактов(КонтрактыУЕдинственногоПоставщика);
		public decimal СуммаКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком => GetСуммаКонтрактов(КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком);

		public int КоличествоВсехКонтрактовЧ16С4 => ВсеКонтрактыЧ16С4.Count;

		public decimal СуммаВсехКонтрактовЧ16С4 => GetСуммаКонтрактов(ВсеКонтрактыЧ16С4);

		public int КоличествоКонтрактовЧ16С4ЛюбыеУчастники => КонтрактыЧ16С4ЛюбыеУчастники.Count;

		public decimal СуммаКонтрактовЧ16С4ЛюбыеУчастники => GetСуммаКонтрактов(КонтрактыЧ16С4ЛюбыеУчастники);

		public int КоличествоКонтрактовЧ16С4ТолькоСМСП => КонтрактыЧ16С4ТолькоСМСП.Count;

		public decimal СуммаКонтрактовЧ16С4ТолькоСМСП => GetСуммаКонтрактов(КонтрактыЧ16С4ТолькоСМСП);

		public int КоличествоКонтрактовЧ16С4СубподрядСМСП => КонтрактыЧ16С4СубподрядСМСП.Count;

		public decimal СуммаКонтрактовЧ16С4СубподрядСМСП => GetСуммаКонтрактов(КонтрактыЧ16С4СубподрядСМСП);

		/// <summary>
		/// The nullable Sum skips purchases with no contract or a null initial sum: contracts of
		/// 100 and 50 plus one purchase with no contract give 150, and the ?? 0 turns a null result
		/// into zero.
		/// </summary>
		private decimal GetСуммаКонтрактов(IEnumerable<Закупка> items) => items.WithEnumerable().Sum(x => x.Контракт?.GetНачальнаяСуммаКонтракта()) ?? 0;

		/// <summary>
		/// These setters are the only input; whoever builds the report fills each list, and each
		/// list feeds one count and one sum.
		/// </summary>
		public IList<Закупка> ВсеКонтрактыЗаОтчетныйПериод { get; set; }
		public IList<Закупка> КонтрактыНеразмещенныеЗаказчиком { get; set; }
		public IList<Закупка> КонтрактыУЕдинственногоПоставщика { get; set; }
		public IList<Закупка> КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком { get; set; }
		public IList<Закупка> ВсеКонтрактыЧ16С4 { get; set; }
		public IList<Закупка> КонтрактыЧ16С4ЛюбыеУчастники { get; set; }
		public IList<Закупка> КонтрактыЧ16С4ТолькоСМСП { get; set; }
		public IList<Закупка> КонтрактыЧ16С4СубподрядСМСП { get; set; }
	}
}
