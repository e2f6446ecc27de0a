/*
 * Holds the inputs of a Контроль44 calculation: the СГОЗ amount, plan positions, procurements,
 * special procurements keyed by string, the ПгKind, and two sets of summary positions. The sums of
 * those sets are exposed as computed properties. Collections start empty, so they can be
 * enumerated without null checks.
 */
using Costs.ClientApi.Контроль44;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Server.Контроль44
{
    public class Контроль44CalculatorInput
    {
        /// <summary>
        /// СГОЗ
        /// </summary>
        public decimal Сгоз;

        public IEnumerable<ПозицияПгRepresentation> Позиции = new List<ПозицияПгRepresentation>();

        public int Год = 2016;
        public int tenderPlanId;
        public int tenderPlan20Id;

        public IEnumerable<Закупка> Закупки44 = new List<Закупка>();
        public IDictionary<string, ОсобаяЗакупкаПланаГрафикаЗакупок> ОсобыеЗакупки = new Dictionary<string, ОсобаяЗакупкаПланаГрафикаЗакупок>();
        public ПгKind ПгKind;

        public IEnumerable<ИтоговаяПозиция> ИтоговыеПозиции100 = new ИтоговаяПозиция[0];

        /// <summary>
        /// Summed again on every read, and an empty set gives 0; the До600 total below works the
        /// same way.
        /// </summary>
        public decimal ИтоговаяПозицияПГМалыйОбъемДо100Сумма => ИтоговыеПозиции100.Sum(x => x.Сумма);

        public IEnumerable<ИтоговаяПозиция> ИтоговыеПозиции600 = new ИтоговаяПозиция[0];

        public decimal ИтоговаяПозицияПГМалыйОбъемДо600Сумма => ИтоговыеПозиции600.Sum(x => x.Сумма);

        public class ИтоговаяПозиция
        {
            public int ИппгId;
            public decimal Сумма;
            public string Кбк = "";
        }
    }
}
