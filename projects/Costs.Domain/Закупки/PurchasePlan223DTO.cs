/*
 * Copies a ПланЗакупок223's display name, reporting year, customer reference, registry number,
 * version approval date and creation date into settable properties. The parameterless constructor
 * leaves every property at its default, and neither constructor fills Описание.
 */
using System;
using Mirivex.Domain;

namespace Costs.Domain.Закупки
{
    public class PurchasePlan223DTO : EntityDto<Costs.Domain.ПЗ223.ПланЗакупок223>
    {
        public DateTime? ДатаСоздания { get; set; }

        public DateTime? ДатаУтверждения { get; set; }

        public string Описание { get; set; }

        public string EISNumber { get; set; }

        public EntityDto<Заказчик> Заказчик { get; set; }

        public int Год { get; set; }

        public string Название { get; set; }

        public PurchasePlan223DTO(){}

        public PurchasePlan223DTO(Domain.ПЗ223.ПланЗакупок223 pz) : base(pz)
        {
            Название = pz.ToString();
            Год = pz.ОтчетныйГод;
            Заказчик = EntityDto.Create(pz.Заказчик);
            EISNumber = pz.РеестровыйНомер;
            ДатаУтверждения = pz.ДатаУтвержденияВерсии;
            ДатаСоздания = pz.ДатаСоздания;
        }
    }
}
