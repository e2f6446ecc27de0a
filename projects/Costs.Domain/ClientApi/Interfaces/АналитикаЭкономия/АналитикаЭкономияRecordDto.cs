/*
 * Aggregates savings analytics for one budget line, customer, division and year. The caller sets
 * the limit, payment plans, savings and payment sums and may attach per-purchase Details. The
 * remaining balances are expression-bodied and are recomputed from the stored sums on every read,
 * so changing any input sum changes each property that depends on it.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Caculators.Аналитика;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.Interfaces.АналитикаЭкономия
{
    public class АналитикаЭкономияRecordDto
    {
        public List<АналитикаЭкономияRecordDetailDto> Details { get; set; }

        /// <summary>
        /// Информация о КБК. Вместо коллекции целиковых сущностей,
        /// чтобы сильно не тормозить сериализацию.
        /// </summary>
        public КБКStub КБК { get; set; }

        public EntityDto<Статья> Статья { get; set; }
        public EntityDto<ИсточникФинансирования> ИсточникФинансирования { get; set; }
        public EntityDto<Заказчик> Заказчик { get; set; }
        public int Год { get; set; }
        public EntityDto<Подразделение> Подразделение { get; set; }
        public decimal Лимит { get; set; }
        public decimal ПланОплатыВсехИзвещений { get; set; }
        public decimal ПланОплатыВПГ { get; set; }
        public decimal ПланОплатыПоКонтрактам { get; set; }
        public decimal ЭкономияПоОтмененнымЗакупкам { get; set; }
        public decimal ЭкономияПоНесостояшимсяЗакупкам { get; set; }
        public decimal ЭкономияПриПониженииЦеныЗакупки { get; set; }
        public decimal ЗапланированоВПланеГрафике { get; set; }
        public decimal ЗапланированоВЗакупках { get; set; }
        public decimal ОсталосьВыплатитьПоКонтракту { get; set; }
        public decimal ФактическиОплачено { get; set; }
        public decimal Расторжение { get; set; }

        public decimal ПлановыйОстатокЛимитаПоИзвещениям => Лимит - ПланОплатыВсехИзвещений;
        public decimal ПлановыйОстатокЛимитаПоПГ => Лимит - ПланОплатыВПГ;
        /// <summary>
        /// The termination amount is added back, so terminated contracts return part of the limit:
        /// limit 1000, contract plan 700 and termination 100 give 400.
        /// </summary>
        public decimal ПлановыйОстатокЛимитаПоКонтрактам => Лимит - ПланОплатыПоКонтрактам + Расторжение;
        public decimal ФактическийОстатокЛимитаПоКонтрактам => Лимит - ФактическиОплачено;
        public decimal ЭкономияОбщая => ЭкономияПоОтмененнымЗакупкам + ЭкономияПоНесостояшимсяЗакупкам + ЭкономияПриПониженииЦеныЗакупки;

        /// <summary>
        /// Builds on the notice-based balance, not on the plan-schedule or contract balance: limit
        /// 1000, notices 800 and total savings 50 give 250.
        /// </summary>
        public decimal ОстатокЛимитаСУчетомЭкономии => ПлановыйОстатокЛимитаПоИзвещениям + ЭкономияОбщая;

        /// <summary>
        /// Adds all four stages of use, for example 100 + 200 + 300 + 400 = 1000.
        /// </summary>
        public decimal? ИспользованоВЗакупках => ЗапланированоВПланеГрафике + ЗапланированоВЗакупках + ОсталосьВыплатитьПоКонтракту + ФактическиОплачено;
    }
}
