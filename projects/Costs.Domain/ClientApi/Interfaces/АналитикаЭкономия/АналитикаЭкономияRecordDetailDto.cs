/*
 * Carries one detail row of the savings analytics: an amount with its Fact, EntityDto references
 * to the purchase, the plan-schedule position and the customer, and the contract date, result,
 * purchase method and three НМЦК amounts. ToString chooses a display name by fallback.
 */
using System;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.ClientApi.Interfaces.АналитикаЭкономия
{
    public class АналитикаЭкономияRecordDetailDto
    {
        public decimal Value { get; set; }
        public Fact Fact { get; set; }
        public EntityDto<Закупка> Закупка { get; set; }
        public EntityDto<IПозицияПланГрафика> ПозицияПланГрафика { get; set; }
        public EntityDto<Заказчик> Заказчик { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }

        /// <summary>
        /// Дата проведения закупки
        /// </summary>
        public DateTime? ДатаПроведения { get; set; }

        /// <summary>
        /// Результат проведения закупки
        /// </summary>
        public РезультатПроведения? РезультатПроведения { get; set; }
        public СпособЗакупки СпособЗакупки { get; set; }
        public decimal? НМЦК_ПГ { get; set; }
        public decimal? НМЦК_Извещение { get; set; }
        public decimal? НМЦК_Контракт { get; set; }

        /// <summary>
        /// Основание заключения
        /// </summary>
        public string ОснованиеЗаключения { get; set; }
        public ТипИтоговойПозиции? ТипИтоговойПозиции { get; set; }
        /// <summary>
        /// Typed as ТипОсобойЗакупки and kept apart from ТипИтоговойПозиции; ToString does not read
        /// it.
        /// </summary>
        public ТипОсобойЗакупки? ТипИтоговойПозиции20 { get; set; }

        public override string ToString()
        {
            // Uses the purchase name first, then the plan-schedule position name, then the
            // description of ТипИтоговойПозиции, and returns null if all three are missing.
            return Закупка?.Name ?? ПозицияПланГрафика?.Name
                ?? ТипИтоговойПозиции?.GetDescription();
        }
    }
}
