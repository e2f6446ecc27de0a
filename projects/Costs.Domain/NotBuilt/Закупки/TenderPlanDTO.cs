/*
 * Flattens a ПланГрафикЗакупок into a DTO that carries its name, year, dates, registry number and
 * customer reference. It also carries two sums taken from the plan's special-purchase calculator.
 */
using System;
using Costs.Domain.ПГ20;

namespace Costs.Domain.Закупки
{
	public class TenderPlanDTO : EntityDto<ПланГрафикЗакупок>
	{
		public string Название { get; set; }
		public int Год { get; set; }
		public DateTime? ДатаСоздания { get; set; }
		public DateTime? ДатаУтверждения { get; set; }
		public string Описание { get; set; }
		public string EISNumber { get; set; }
		public EntityDto<Заказчик> Заказчик { get; set; }
		public decimal Sum300 { get; set; }
		public decimal Sum600 { get; set; }

		public TenderPlanDTO() { }

		public TenderPlanDTO(ПланГрафикЗакупок pg) : base(pg)
		{
			Название = pg.ToString();
			Год = pg.Год;
			Заказчик = EntityDto<Заказчик>.Create(pg.Заказчик);
			EISNumber = pg.РеестровыйНомерПГ;
			ДатаУтверждения = pg.ДатаУтвержденияБазовойВерсии;
			ДатаСоздания = pg.ДатаУтвержденияБазовойВерсии;

			// ОсобыеЗакупкиCalculator() is called once for each sum; the Сумма of МалыйОбъемДо300
			// fills Sum300, and the Сумма of МалыйОбъемДо600 fills Sum600.
			Sum300 = pg.ОсобыеЗакупкиCalculator().МалыйОбъемДо300.Сумма;
			Sum600 = pg.ОсобыеЗакупкиCalculator().МалыйОбъемДо600.Сумма;
		}
	}
}
