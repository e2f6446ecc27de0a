/*
 * Accumulates, per key, the amounts that individual details contribute and derives the remaining
 * planned totals from them. Callers create a Record for a Key and feed it through AddDetail. Each
 * call appends the detail and adds each of its projected amounts into the matching running total.
 * Лимит is not touched by AddDetail and must be set separately.
 */
namespace Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам
{
    using System.Collections.Generic;
    class Record
    {
        private readonly List<RecordDetail> _details;

        public IEnumerable<RecordDetail> Details => _details;

        public Key Key { get; set; }

        public decimal Лимит { get; set; }
        public decimal ФактическиОплачено { get; set; }
        public decimal ПланОплатыВсехИзвещений { get; set; }
        public decimal ПланОплатыВПГ { get; set; }
        public decimal ПланОплатыПоКонтрактам { get; set; }
        public decimal ЭкономияПоОтмененнымПозициямПГ { get; set; }
        public decimal ЭкономияПоНесостояшимсяЗакупкам { get; set; }
        public decimal ЭкономияПриПониженииЦеныЗакупки { get; set; }
        public decimal ЗапланированоВИтоговыхПозицияхПГ { get; set; }
        public decimal ЗапланированоМалогоОбъемаВИзвещении { get; set; }
        public decimal ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения { get; set; }
        public decimal ЗапланированоВЗакупкахБезЗаключенногоКонтракта { get; set; }
        public decimal ЗапланированоВОтмененныхЗакупках { get; set; }
        public decimal КорректировкаИзмененияНМЦКВИзвещении { get; set; }
        public decimal ЭкономияПриРасторженииКонтракта { get; set; }
        public decimal ПланОплатыВКонтрактахБезИзвещений { get; set; }

        public decimal ОсталосьВыплатитьПоКонтракту { get; set; }

        /// <summary>
        /// The planned schedule amount minus what is already covered by notices and by contracts
        /// without notices, where small-volume amounts are excluded from that coverage, plus
        /// price-reduction savings. The final-position amount above the small-volume total is added
        /// on top, and each part is floored at 0. Example: schedule 100, notices 30, contracts 20,
        /// small-volume 5+5, savings 10 gives 100-(50-10)+10=70. Final positions 15 give 15-10=5,
        /// so the total is 75.
        /// </summary>
        public decimal ЗапланированоВПланеГрафике => System.Math.Max(ПланОплатыВПГ - (ПланОплатыВсехИзвещений + ПланОплатыВКонтрактахБезИзвещений - (ЗапланированоМалогоОбъемаВИзвещении + ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения)) + ЭкономияПриПониженииЦеныЗакупки, 0) + System.Math.Max(ЗапланированоВИтоговыхПозицияхПГ - (ЗапланированоМалогоОбъемаВИзвещении + ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения), 0);
        /// <summary>
        /// Procurements without a contract, minus failed-procurement savings and cancelled amounts,
        /// floored at 0. For example, 50-10-15 gives 25, while 20-10-15 gives 0 rather than -5.
        /// </summary>
        public decimal ЗапланированоВЗакупках => System.Math.Max(ЗапланированоВЗакупкахБезЗаключенногоКонтракта - ЭкономияПоНесостояшимсяЗакупкам - ЗапланированоВОтмененныхЗакупках, 0);
        public decimal Расторжение => ЭкономияПриРасторженииКонтракта;

        public Record(Key key)
        {
            Key = key;
            _details = new List<RecordDetail>();
        }

        /// <summary>
        /// A null detail is ignored entirely. Otherwise the detail is kept in Details, and every
        /// total grows by that detail's projection. A detail's projection is zero except for the
        /// field matching its Fact.
        /// </summary>
        internal void AddDetail(RecordDetail info)
        {
            if (info == null)
            {
                return;
            }

            _details.Add(info);
            ФактическиОплачено += info.ФактическиОплачено;
            ПланОплатыВсехИзвещений += info.ПланОплатыВсехИзвещений;
            ПланОплатыВПГ += info.ПланОплатыВПГ;
            ПланОплатыПоКонтрактам += info.ПланОплатыПоКонтрактам;
            ЭкономияПоНесостояшимсяЗакупкам += info.ЭкономияПоНесостояшимсяЗакупкам;
            ЭкономияПоОтмененнымПозициямПГ += info.ЭкономияПоОтмененнымПозициямПГ;
            // This total is fed from the detail's contract price-reduction amount.
            ЭкономияПриПониженииЦеныЗакупки += info.ЭкономияПриПониженииЦеныКонтракта;
            ЗапланированоВИтоговыхПозицияхПГ += info.ЗапланированоВИтоговыхПозицияхПГ;
            ЗапланированоМалогоОбъемаВИзвещении += info.ЗапланированоМалогоОбъемаВИзвещении;
            ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения += info.ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения;
            ЗапланированоВЗакупкахБезЗаключенногоКонтракта += info.ЗапланированоВЗакупкахБезЗаключенногоКонтракта;
            ЗапланированоВОтмененныхЗакупках += info.ЗапланированоВОтмененныхЗакупках;
            КорректировкаИзмененияНМЦКВИзвещении += info.КорректировкаИзмененияНМЦКВИзвещении;
            ЭкономияПриРасторженииКонтракта += info.ЭкономияПриРасторженииКонтракта;
            ПланОплатыВКонтрактахБезИзвещений += info.ПланОплатыВКонтрактахБезИзвещений;
            ОсталосьВыплатитьПоКонтракту += info.ОсталосьВыплатитьПоКонтракту;
        }
    }
}
