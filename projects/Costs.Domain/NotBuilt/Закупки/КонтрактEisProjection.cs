/*
 * Snapshots a procurement's contract: dates, numbers, the first supplier's ИНН, payment-plan and
 * specification sums, security amount and price.
 */
using System;
using System.Linq;
using Costs.Domain.Контракты;

namespace Costs.Domain.Закупки
{
	public class КонтрактEisProjection
	{
		public DateTime ДатаЗаключения;

		public string РеестровыйНомер;

		public string НомерКонтракта;

		public DateTime? КонецПервогоЭтапаИсполнения;

		public string ПоставщикИнн;

		public decimal ПланОплатыСумма;

		public decimal? СуммаОбеспеченияИсполнения;

		public string ОснованиеЗаключенияКонтракта;

		public decimal СпецификацииСумма;

		public decimal ЦенаКонтракта;

		public КонтрактEisProjection()
		{
		}

		/// <summary>
		/// закупка.Контракт must be non-null; ЗакупкаEisProjection only calls this after checking
		/// it.
		/// </summary>
		public КонтрактEisProjection(Закупка закупка)
		{
			Контракты.Контракт контракт = закупка.Контракт;
			ДатаЗаключения = контракт.ДатаЗаключения;
			РеестровыйНомер = контракт.РеестровыйНомер;
			НомерКонтракта = контракт.НомерДоговора;
			// The supplier with the smallest Id is taken; with no suppliers the ИНН is null.
			ПоставщикИнн = контракт.Поставщики.OrderBy((ПоставщикВКонтракте x) => x.Id).FirstOrDefault()?.ИНН;
			КонецПервогоЭтапаИсполнения = контракт.GetКонецПервогоЭтапаИсполнения();
			ПланОплатыСумма = контракт.GetПланОплатыСумма();
			СуммаОбеспеченияИсполнения = контракт.СуммаОбеспеченияКонтракта;
			ОснованиеЗаключенияКонтракта = контракт.ОснованиеЗаключения;
			СпецификацииСумма = контракт.GetСуммаПоСпецификациям();
			ЦенаКонтракта = контракт.ЦенаКонтракта;
			// A zero price falls back to the specification sum, e.g. price 0 with specifications
			// 1500 gives 1500.
			if (ЦенаКонтракта == 0m)
			{
				ЦенаКонтракта = СпецификацииСумма;
			}
			КонецПервогоЭтапаИсполнения = контракт.GetКонецПервогоЭтапаИсполнения();
		}
	}
}
