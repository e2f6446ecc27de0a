/*
 * Plain data holder with public auto-properties and no behaviour; the version and dates are
 * nullable, and the two item lists start empty.
 */
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using System;
using System.Collections.Generic;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class TenderPlan20Dto
    {
        /// <summary>
        /// Id is a long, while the services in this namespace pass ids as int.
        /// </summary>
        public long Id { get; set; }

        public string РеестровыйНомер { get; set; }

        public int? ВерсияЕИС { get; set; }

        public int Год { get; set; }

        public DateTime? ДатаУтвержденияБазовойВерсии { get; set; }

        public DateTime? ДатаУтвержденияВерсии { get; set; }

        public Заказчик Заказчик { get; set; }

        public ОтветственноеЛицо Утвердил { get; set; }

        /// <summary>
        /// Initialized to an empty list, so it is not null unless null is assigned.
        /// </summary>
        public List<ПозицияПланаГрафикаЗакупок> Позиции { get; set; } = new List<ПозицияПланаГрафикаЗакупок>();

        public List<ОсобаяЗакупкаПланаГрафикаЗакупок> ОсобыеЗакупки { get; set; } = new List<ОсобаяЗакупкаПланаГрафикаЗакупок>();

        public НормативноПравовойАктПланаГрафикаЗакупок НормативноПравовойАкт { get; set; }

        public ИтоговыеПоказатели ИтоговыеПоказатели { get; set; }
    }
}
