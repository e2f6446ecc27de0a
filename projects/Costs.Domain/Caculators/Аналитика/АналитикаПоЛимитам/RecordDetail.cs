/*
 * Holds one tagged amount, made up of a key, a source description, a value and the fact kind it
 * represents. Each projection property returns the value only when the detail's Fact equals that
 * property's fact, and 0 otherwise. Record.AddDetail sums these projections, so a detail adds only
 * to the totals that match its Fact.
 */
using Costs.ClientApi.Interfaces.АналитикаЭкономия;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам
{
    class RecordDetail
    {
        public SourceInfo SourceInfo { get; private set; }
        public decimal Value { get; private set; }
        public Fact Fact { get; private set; }
        public Key Key { get; private set; }

        /// <summary>
        /// The key and the Fact are stored without checks, so Record totals depend on the caller
        /// choosing the right Fact.
        /// </summary>
        public RecordDetail(Key key, SourceInfo sourceInfoInfo, decimal value, Fact fact)
        {
            Key = key;
            SourceInfo = sourceInfoInfo;
            Value = value;
            Fact = fact;
        }

        /// <summary>
        /// Example: Fact = ФактическиОплачено with Value 500 yields 500 from ФактическиОплачено and
        /// 0 from this property and every other projection.
        /// </summary>
        public decimal ОсталосьВыплатитьПоКонтракту => Fact == Fact.ОсталосьВыплатитьПоКонтракту ? Value : 0.0M;

        public decimal ФактическиОплачено => Fact == Fact.ФактическиОплачено ? Value : 0.0M;

        public decimal ПланОплатыВсехИзвещений => Fact == Fact.ПланОплатыВсехИзвещений ? Value : 0.0M;

        public decimal ПланОплатыВПГ => Fact == Fact.ПланОплатыВПГ ? Value : 0.0M;

        public decimal ПланОплатыПоКонтрактам => Fact == Fact.ПланОплатыПоКонтрактам ? Value : 0.0M;

        public decimal ЭкономияПоОтмененнымПозициямПГ => Fact == Fact.ЭкономияПоОтмененнымПозициямПГ ? Value : 0.0M;

        public decimal ЭкономияПоНесостояшимсяЗакупкам => Fact == Fact.ЭкономияПоНесостояшимсяЗакупкам ? Value : 0.0M;

        /// <summary>
        /// Record sums this projection into its ЭкономияПриПониженииЦеныЗакупки total.
        /// </summary>
        public decimal ЭкономияПриПониженииЦеныКонтракта => Fact == Fact.ЭкономияПриПониженииЦеныКонтракта ? Value : 0.0M;

        public decimal ЗапланированоВИтоговыхПозицияхПГ => Fact == Fact.ЗапланированоВИтоговыхПозицияхПГ ? Value : 0.0M;

        public decimal ЗапланированоМалогоОбъемаВИзвещении => Fact == Fact.ЗапланированоМалогоОбъемаВИзвещении ? Value : 0.0M;

        public decimal ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения => Fact == Fact.ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения ? Value : 0.0M;

        public decimal ЗапланированоВЗакупкахБезЗаключенногоКонтракта => Fact == Fact.ЗапланированоВЗакупкахБезЗаключенногоКонтракта ? Value : 0.0M;

        public decimal ЗапланированоВОтмененныхЗакупках => Fact == Fact.ЗапланированоВОтмененныхЗакупках ? Value : 0.0M;

        public decimal ЭкономияПриРасторженииКонтракта => Fact == Fact.ЭкономияПриРасторженииКонтракта ? Value : 0.0M;

        public decimal КорректировкаИзмененияНМЦКВИзвещении => Fact == Fact.КорректировкаИзмененияНМЦКВИзвещении ? Value : 0.0M;

        public decimal ПланОплатыВКонтрактахБезИзвещений => Fact == Fact.ПланОплатыВКонтрактахБезИзвещений ? Value : 0.0M;
    }
}
