using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Clr;

namespace Costs.Tools.Core
{
    /// <summary>
    /// Computes report-line totals and contract lists from a per-line breakdown; every line read
    /// here must be present in Расшифровка, or the dictionary indexer throws.
    /// </summary>
    public class CustomОтчетСМПCalculator : IОтчетСмпCalculator, IОтчетСмпCalculatorКонтракты
    {
        public IDictionary<ПоказательОтчетаСМП, CustomРасшифровкаПоказателяОтчетаСМП> Расшифровка { get; set; }
        /// <summary>
        /// Added on top of the single-supplier line total, for single-supplier purchases under
        /// clauses whose contracts are not in the breakdown.
        /// </summary>
        public decimal ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС { get; set; }
        public int Год { get; set; }
        public Заказчик Заказчик { get; set; }
        public string ЗаказчикОргПравоваяФормаОписание { get; set; }
        public decimal? СгозВручную { get; set; }
        public decimal? СгозАвто { get; set; }

        /// <summary>
        /// A manually entered value wins even when it is zero; the automatic value is used only
        /// when no manual value is set, and 0 when neither is set.
        /// </summary>
        public decimal СГОЗ() => СгозВручную ?? СгозАвто.GetValueOrDefault();

        /// <summary>
        /// Lines read through WithStruct give 0 when their breakdown entry is null; lines read
        /// through .Сумма directly need a non-null entry.
        /// </summary>
        public decimal ОбъемЗакупокДляОбороныСтраны() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемДляОбороныСтраны].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемУслугПоПредоставлениюКредитов() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемУслугПоПредоставлениюКредитов].WithStruct(x => x.Сумма).GetValueOrDefault();

        /// <summary>
        /// Example: a line total of 1000 plus 200 from unlisted clauses gives 1200.
        /// </summary>
        public decimal ОбъемЗакупокУЕдинственногоПоставщика() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокУЕдинственногоПоставщика].Сумма + ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС;

        public decimal ОбъемРаботВОбластиИспользованияАтомнойЭнергии() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемРаботВОбластиИспользованияАтомнойЭнергии].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокЗакрытымСпособом() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокЗакрытымСпособом].Сумма;

        public decimal ОбъемЗакупокЛпИМедизделия() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокЛпИМедизделия].Сумма;

        public decimal ОбъемЗакупокУСМП() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокУСМП].Сумма;

        public decimal ОбъемЗакупокСПривлечениемСМП() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокСПривлечениемСМП].Сумма;

        public decimal ОбъемРаботПоОсуществлениюКосмическойДеятельности() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемРаботПоОсуществлениюКосмическойДеятельности].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокНаркотическиеВещества() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокНаркотическиеВещества].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокЛп() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокЛп].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокМедизделия() =>
            Расшифровка[ПоказательОтчетаСМП.ОбъемЗакупокМедизделия].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись() =>
            Расшифровка[ПоказательОтчетаСМП.НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись].Сумма;

        /// <summary>
        /// Returns only contracts flagged for the contract registry; a null Dtos yields an empty
        /// sequence through WithEnumerable.
        /// </summary>
        private IEnumerable<CustomОтчетСМПЗакупкаDto> GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП показательОтчетаСМП) =>
            Расшифровка[показательОтчетаСМП].Dtos.WithEnumerable().Where(x => x.ВыгружаетсяВРеестрКонтрактов);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыУСМПВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокУСМП);

        /// <summary>
        /// Subset of the small-business contracts whose procedure failed with a single bid or a
        /// single participant; a missing result becomes the enum default and is left out unless
        /// that default is one of these two values.
        /// </summary>
        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыУСМПВыгружаемыеВРеестрКонтрактов25() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокУСМП)
                .Where(x => x.РезультатПроведения.GetValueOrDefault() == РезультатПроведения.НеСостояласьОднаЗаявка ||
                            x.РезультатПроведения.GetValueOrDefault() == РезультатПроведения.НеСостояласьОдинУчастник);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыСПривлечениемСМПВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокСПривлечениемСМП);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаОказаниеУслугПоПредоставлениюКредитовВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемУслугПоПредоставлениюКредитов);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыУЕдинственногоПоставщикаВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокУЕдинственногоПоставщика);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыОбъемЗакупокЛпИМедизделия() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокЛпИМедизделия);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаВыполнениеРаботПоАтомнойЭнергииВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемРаботВОбластиИспользованияАтомнойЭнергии);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыСЗакрытымиСпособамиЗакупкиВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокЗакрытымСпособом);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыПоОсуществлениюКосмическойДеятельностиВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемРаботПоОсуществлениюКосмическойДеятельности);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаПоставкуНаркотическихСредствВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокНаркотическиеВещества);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаПоставкуЛекарственныхПрепаратовВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокЛп);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаПоставкуМедицинскихИзделийВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ОбъемЗакупокМедизделия);
    }
}
