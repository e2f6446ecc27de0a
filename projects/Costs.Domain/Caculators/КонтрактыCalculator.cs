/*
 * Holds a fixed list of contracts together with a reporting period (year, quarter, and whether the
 * period runs from the start of the year) and an amount calculator. Callers narrow the list with
 * chained filters. Each filter returns a new instance with the same period and calculator over the
 * matching subset, so the current instance is left unchanged. Amounts are computed by passing the
 * current subset to the injected calculator, and the instance can also be enumerated directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;

namespace Costs.Domain.Caculators
{
	public class КонтрактыCalculator : IEnumerable<Контракт>
    {
        private readonly int год;
        private readonly int включительноПоКвартал;
        private readonly bool сНачалаГода;
        private readonly IСуммаCalculator суммаCalculator;
        private readonly List<Контракт> контракты;

		public КонтрактыCalculator(
            int год, int включительноПоКвартал, bool сНачалаГода, 
            IEnumerable<Контракт> контракты, IСуммаCalculator суммаCalculator)
        {
            this.год = год;
            this.включительноПоКвартал = включительноПоКвартал;
            this.сНачалаГода = сНачалаГода;
			this.суммаCalculator = суммаCalculator;
            // ToList runs the filter predicate passed from Filter once, here, rather than on every
            // later enumeration or sum.
            this.контракты = контракты.ToList();
        }

        public КонтрактыCalculator ЗаключенВОтчетномПериоде =>
            Filter(x => ДатаВходитВОтчетныйПериод(x.ДатаЗаключения));

        public int КоличествоИзмененийЗаОтчетныйПериод => контракты.
            Sum(x => x.КоличествоИзмененийСтоимостиЗаПериод(год, включительноПоКвартал, сНачалаГода));

        public КонтрактыCalculator РасторгнутВОтчетномПериоде => 
			Filter(x =>
			{
				var дата = x.GetДатаРасторжения();
				// Contracts with no termination date are excluded.
				return дата != null && ДатаВходитВОтчетныйПериод((DateTime) дата);
			});

        /// <summary>
        /// Keeps contracts whose contract amount is exactly zero. No termination date or reason is
        /// checked.
        /// </summary>
        public КонтрактыCalculator РасторгнутВ0 => Filter(x => x.GetСуммаКонтракта() == 0);

        public decimal СуммаНачальныхЦен() => суммаCalculator.НачальнаяСуммаДоговора(контракты);

		public decimal СуммаРасторжения() => суммаCalculator.СуммаРасторжения(контракты);

        /// <summary>
        /// A null reason keeps every contract. Contracts with no termination record, or whose
        /// reason code does not parse into the enum, are also kept, so only contracts with a known,
        /// different reason are dropped.
        /// </summary>
        public КонтрактыCalculator ПричинаРасторжения(Контракты.ПричинаРасторжения? причинаРасторжения) =>
            Filter(контракт =>
            {
                if (!причинаРасторжения.HasValue) return true;

                var расторжение = контракт.GetРасторжение();
                if (расторжение == null) return true;

                if (!Enum.TryParse(расторжение.ПричинаРасторженияКонтрактаCode,
                    out Контракты.ПричинаРасторжения причинаРасторженияКонтракта)) return true;

                return причинаРасторженияКонтракта == причинаРасторжения;
            });

        public КонтрактыCalculator Filter(Func<Контракт, bool> filter) => 
            new КонтрактыCalculator(год, включительноПоКвартал, сНачалаГода, контракты.Where(filter), суммаCalculator);

        /// <summary>
        /// The individuals filter matches when any supplier is an individual. Every other value
        /// compares the contract's supplier status through the switch below.
        /// </summary>
        public КонтрактыCalculator Поставщик(ФильтрПоставщиков фильтрПоставщиков) => Filter(x => фильтрПоставщиков == ФильтрПоставщиков.Физлица
            ? x.Поставщики.Any(a => a.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо)
            : Подходит(x.СтатусПоставщика, фильтрПоставщиков));

        public КонтрактыCalculator СтранаПоставщика(ГосударствоПоставщика государствоПоставщика) =>
            Filter(x => x.Поставщики.Any(a => a.Страна == государствоПоставщика));

        public КонтрактыCalculator ПроисхождениеТоваров(ФильтрПроисхождения фильтрПроисхождения) => Filter(x => Подходит(x, фильтрПроисхождения));



        public decimal СуммаИзмененийЗаОтчетныйПериод() =>
            суммаCalculator.СуммаИзмененияСтоимостиЗаПериод(контракты, год, включительноПоКвартал, сНачалаГода);

        private bool ДатаВходитВОтчетныйПериод(DateTime date)
        {
            // && binds tighter than ||. With год 2023 and quarter 2, a year-to-date period accepts
            // any 2023 date in quarters 1–2, otherwise only quarter 2.
            return date.Year == год && 
                   (сНачалаГода && date.Quarter() <= включительноПоКвартал || !сНачалаГода && date.Quarter() == включительноПоКвартал);
        }

        private bool Подходит(Контракт контракт, ФильтрПроисхождения фильтр) =>
            ФильтрПроисхожденияHelper.Подходит(фильтр, контракт);

        public IEnumerator<Контракт> GetEnumerator() => контракты.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private bool Подходит(СтатусПоставщика? статусПоставщика, ФильтрПоставщиков фильтрПоставщиков)
        {
            switch (фильтрПоставщиков)
            {
                case ФильтрПоставщиков.Все: return true;
                case ФильтрПоставщиков.Тюрьма: return статусПоставщика == СтатусПоставщика.УчреждениеИсправительнойСистемы;
                case ФильтрПоставщиков.Инвалиды: return статусПоставщика == СтатусПоставщика.ОрганизацияИнвалидов;
                case ФильтрПоставщиков.СМП: return статусПоставщика == СтатусПоставщика.СМП;
            }
            // Reached for any filter value not listed. A null status also fails every specific
            // case above, because it equals no enum value.
            return false;
        }
    }
}
