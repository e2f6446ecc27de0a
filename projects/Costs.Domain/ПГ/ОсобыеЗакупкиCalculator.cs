/*
 * Groups special-procurement purchases for one plan year and totals their payment plans for that
 * year. Filter and the named properties narrow the set by purchase type and return a new
 * calculator that keeps the same year, so filters can be chained before asking for a total. Сумма
 * gives one grand total, and the dictionary properties give per-code totals. Every total only
 * counts payment-plan entries whose year equals Год. The purchases themselves can be enumerated
 * directly.
 */
using Costs.Domain.Caculators;
using Costs.Domain.ПГ20;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.ПГ
{
    public class ОсобыеЗакупкиCalculator : IОсобыеЗакупкиCalculator, IEnumerable<ОсобаяЗакупкаПланаГрафикаЗакупок>
    {
        private readonly ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> суммыПоКБК;
        private readonly int? год;

        public ОсобыеЗакупкиCalculator(ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> суммыПоКбк, int? год)
        {
            суммыПоКБК = суммыПоКбк;
            this.год = год;
        }

        public int? Год => год;
        
        /// <summary>
        /// Copies the matching items into a new list, so the child calculator no longer depends on
        /// this one's collection changing later.
        /// </summary>
        public IОсобыеЗакупкиCalculator Filter(ТипОсобойЗакупки типИтоговойПозиции) =>
            new ОсобыеЗакупкиCalculator(суммыПоКБК.Where(x => x.Тип == типИтоговойПозиции).ToList(), год);

        public IОсобыеЗакупкиCalculator МалыйОбъемДо300 => Filter(ТипОсобойЗакупки.ЗакупкиДо600);

        public IОсобыеЗакупкиCalculator МалыйОбъемДо600 => Filter(ТипОсобойЗакупки.ЗакупкиУчрежденийКультурыДо600);

        /// <summary>
        /// Gives exactly the same filtered set as УслугиПоСодержаниюПомещений.
        /// </summary>
        public IОсобыеЗакупкиCalculator УслугиПоРемонтуПомещений => УслугиПоСодержаниюПомещений;

        public IОсобыеЗакупкиCalculator УслугиПоСодержаниюПомещений => Filter(ТипОсобойЗакупки.УслугиПоСодержаниюПомещений);

        public IОсобыеЗакупкиCalculator СлужебнаяКомандировка => Filter(ТипОсобойЗакупки.СлужебнаяКомандировка);

        public IОсобыеЗакупкиCalculator ПреподавательскиеУслуги => Filter(ТипОсобойЗакупки.УслугиПреподавателяИЭкскурсовода);

        public IОсобыеЗакупкиCalculator ОбработкаСтатистическихДанных => Filter(ТипОсобойЗакупки.ОбработкаСтатистическихДанных);

        public decimal Сумма =>
                суммыПоКБК.SelectMany(x => x.ПланыОплаты)
                    .Where(x => x.Год == Год)
                    .Sum(x => x.ОбщаяСумма);

        /// <summary>
        /// A null Год makes the lifted comparison false, so it falls to the 2016 branch; for
        /// example, 2015 uses the pre-2016 grouping.
        /// </summary>
        public Dictionary<string, decimal> СуммыПоКБК => Год < 2016 ? СуммыПоКБКдо2016 : СуммыПоКБК2016;

        /// <summary>
        /// GroupBy yields one group per key, so ToDictionary never meets a duplicate key.
        /// </summary>
        public Dictionary<string, decimal> СуммыПоКОСГУилиКВР =>
            суммыПоКБК.SelectMany(x => x.ПланыОплаты).Where(x => x.КБК.ТолькоКОСГУИлиКВР()).Where(x => x.Год == Год)
                .GroupBy(x => x.КБК.КодКОСГУИлиКВР).ToDictionary(x => x.Key, y => y.Sum(z => z.ОбщаяСумма));

        /// <summary>
        /// Excludes codes that carry only КОСГУ or КВР, so the two dictionaries split payment
        /// entries by that test.
        /// </summary>
        private Dictionary<string, decimal> СуммыПоКБКдо2016 =>
            суммыПоКБК.SelectMany(x => x.ПланыОплаты).Where(x => !x.КБК.ТолькоКОСГУИлиКВР()).Where(x => x.Год == Год)
                .GroupBy(x => x.КБК.Код).ToDictionary(x => x.Key, y => y.Sum(z => z.ОбщаяСумма));

        /// <summary>
        /// Decides which codes are КВР-only through КБКHelper using this calculator's year, not
        /// each entry's own year.
        /// </summary>
        private Dictionary<string, decimal> СуммыПоКБК2016 =>
            суммыПоКБК.SelectMany(x => x.ПланыОплаты).Where(x => !КБКHelper.ТолькоКВР(год, x.КБК)).Where(x => x.Год == Год)
                .GroupBy(x => x.КБК.Код).ToDictionary(x => x.Key, y => y.Sum(z => z.ОбщаяСумма));

        public IEnumerator<ОсобаяЗакупкаПланаГрафикаЗакупок> GetEnumerator()
        {
            return суммыПоКБК.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
