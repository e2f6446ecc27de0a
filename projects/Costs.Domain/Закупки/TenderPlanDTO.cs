/*
 * Copies a ПланГрафикЗакупок into a flat DTO. Besides the name, year, customer and registry
 * number, it takes the sums of the МалыйОбъемДо300 and МалыйОбъемДо600 groups from the plan's
 * special-purchases calculator. Neither constructor fills Описание.
 */
using System;
using Mirivex.Domain;

namespace Costs.Domain.Закупки
{
    public class TenderPlanDTO : EntityDto<Costs.Domain.ПГ20.ПланГрафикЗакупок>
    {
        public decimal Sum300 { get; set; }

        public decimal Sum600 { get; set; }

        public DateTime? ДатаСоздания { get; set; }

        public DateTime? ДатаУтверждения { get; set; }

        public string Описание { get; set; }

        public string EISNumber { get; set; }

        public EntityDto<Заказчик> Заказчик { get; set; }

        public int Год { get; set; }

        public string Название { get; set; }

        public TenderPlanDTO(){}

        public TenderPlanDTO(Costs.Domain.ПГ20.ПланГрафикЗакупок pg) : base(pg)
        {
            Название = pg.ToString();
            Год = pg.Год;
            Заказчик = EntityDto.Create(pg.Заказчик);
            EISNumber = pg.РеестровыйНомер;
            ДатаУтверждения = pg.ДатаУтвержденияБазовойВерсии;
            ДатаСоздания = pg.ДатаУтвержденияБазовойВерсии;
            // Each of these two lines gets a calculator from the plan by a separate call before
            // reading its sum.
            Sum300 = pg.ОсобыеЗакупкиCalculator().МалыйОбъемДо300.Сумма;
            Sum600 = pg.ОсобыеЗакупкиCalculator().МалыйОбъемДо600.Сумма;
        }
    }
}
