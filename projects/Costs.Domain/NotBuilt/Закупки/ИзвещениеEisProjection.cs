/*
 * Copies a planning record's name, НМЦК, specification total and publication date, together with a
 * registry number passed in separately.
 */
using System;

namespace Costs.Domain.Закупки
{
	public class ИзвещениеEisProjection
	{
		public string НаименованиеОбъектаЗакупки;

		public decimal Нмцк;

		public decimal СпецификацииСумма;

		public string РеестровыйНомер;

		public DateTime? ДатаПубликации;

		public ИзвещениеEisProjection()
		{
		}

		public ИзвещениеEisProjection(ПланированиеЗакупки планированиеЗакупки, string реестровыйНомерЗакупки)
		{
			НаименованиеОбъектаЗакупки = планированиеЗакупки.Название;
			Нмцк = планированиеЗакупки.ОриентировочнаяНМЦК;
			РеестровыйНомер = реестровыйНомерЗакупки;
			// The default DateTime (year 1) counts as "not published" and is stored as null.
			if (планированиеЗакупки.ДатаПубликации == new DateTime())
			{
				ДатаПубликации = default(DateTime?);
			}
			else
			{
				ДатаПубликации = планированиеЗакупки.ДатаПубликации;
			}
			СпецификацииСумма = планированиеЗакупки.GetСпецификацииСумма();
		}
	}
}
