/*
 * Flattens a ПланЗакупок223 into a DTO that carries its name, year, dates, customer reference and
 * registry number; the parameterless constructor leaves every property unset.
 */
using System;
using Costs.Domain.ПЗ223;

namespace Costs.Domain.Закупки
{
	public class PurchasePlan223DTO : EntityDto<ПланЗакупок223>
	{
		public string Название { get; set; }
		public int Год { get; set; }
		public DateTime? ДатаСоздания { get; set; }
		public DateTime? ДатаУтверждения { get; set; }
		public string Описание { get; set; }
		public string EISNumber { get; set; }
		public EntityDto<Заказчик> Заказчик { get; set; }

		public PurchasePlan223DTO() { }

		public PurchasePlan223DTO(ПланЗакупок223 pz) : base(pz)
		{
			Название = pz.ToString();
			Год = pz.ОтчетныйГод;
			// Stores a reference DTO built by EntityDto.Create instead of the Заказчик entity
			// itself.
			Заказчик = EntityDto<Заказчик>.Create(pz.Заказчик);
			EISNumber = pz.РеестровыйНомерПЗ223;
			ДатаУтверждения = pz.ДатаУтвержденияВерсии;
			ДатаСоздания = pz.ДатаСоздания;
		}
	}
}
