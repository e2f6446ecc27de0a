/*
 * Computes the totals and contract lists of an SMP purchase report from a prepared breakdown,
 * where each report indicator maps to a CustomРасшифровкаПоказателяОтчетаСМП entry holding a sum
 * and its purchase records. Callers must fill Расшифровка and the scalar properties before calling
 * any method, because every method reads them on each call and caches nothing. Each volume method
 * reads one entry's sum, while each contract method reads the same entry's records, keeping only
 * those flagged for export to the contract register. The validator and report profiles consume the
 * results through IОтчетСмпCalculator and IОтчетСмпCalculatorКонтракты.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Clr;

namespace Costs.Tools.Core
{
    public class CustomОтчетСМПCalculator : IОтчетСмпCalculator, IОтчетСмпCalculatorКонтракты
    {
        /// <summary>
        /// Indicator-to-breakdown map shared by all methods; the indexer is used directly, so an
        /// indicator missing from the map makes the IDictionary indexer throw KeyNotFoundException
        /// rather than yield zero.
        /// </summary>
        public IDictionary<ПоказательОтчетаСМП, CustomРасшифровкаПоказателяОтчетаСМП> Расшифровка { get; set; }
        /// <summary>
        /// Added on top of the exported sole-supplier indicator sum in
        /// ОбъемЗакупокУЕдинственногоПоставщика.
        /// </summary>
        public decimal ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС { get; set; }
        public int Год { get; set; }
        public Заказчик Заказчик { get; set; }
        public string ЗаказчикОргПравоваяФормаОписание { get; set; }
        /// <summary>
        /// A manual value, when set, takes precedence over СгозАвто in СГОЗ.
        /// </summary>
        public decimal? СгозВручную { get; set; }
        public decimal? СгозАвто { get; set; }

        /// <summary>
        /// The manual value wins even when it is 0; if both are null the result is 0. Example:
        /// СгозВручную null, СгозАвто 1000 gives 1000; СгозВручную 800 gives 800 whatever СгозАвто
        /// holds.
        /// </summary>
        public decimal СГОЗ() => СгозВручную ?? СгозАвто.GetValueOrDefault();

        /// <summary>
        /// Goes through WithStruct and GetValueOrDefault, so a null result falls back to 0, unlike
        /// the getters below that read .Сумма directly and need a non-null entry.
        /// </summary>
        public decimal ОбъемЗакупокДляОбороныСтраны() =>
            Расшифровка[ПоказательОтчетаСМП.Оборона_2_1].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемУслугПоПредоставлениюКредитов() =>
            Расшифровка[ПоказательОтчетаСМП.Кредиты_2_2].WithStruct(x => x.Сумма).GetValueOrDefault();

        /// <summary>
        /// Example: exported sole-supplier sum 300 plus 50 in
        /// ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС gives 350.
        /// </summary>
        public decimal ОбъемЗакупокУЕдинственногоПоставщика() =>
            Расшифровка[ПоказательОтчетаСМП.ЕП_выгружаемый_2_3].Сумма + ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС;

        public decimal ОбъемРаботВОбластиИспользованияАтомнойЭнергии() =>
            Расшифровка[ПоказательОтчетаСМП.АтомнаяЭнергия_2_4].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокЗакрытымСпособом() =>
            Расшифровка[ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5].Сумма;

        public decimal ОбъемЗакупокЛпИМедизделия() =>
            Расшифровка[ПоказательОтчетаСМП.ЛпИМедизделия_2_6].Сумма;

        public decimal ОбъемЗакупокУСМП() =>
            Расшифровка[ПоказательОтчетаСМП.СМП_5].Сумма;

        public decimal ОбъемЗакупокСПривлечениемСМП() =>
            Расшифровка[ПоказательОтчетаСМП.ПривлечениеСМП_6].Сумма;

        public decimal ОбъемРаботПоОсуществлениюКосмическойДеятельности() =>
            Расшифровка[ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокНаркотическиеВещества() =>
            Расшифровка[ПоказательОтчетаСМП.НаркотическиеСредства_2_7_2025].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокЛп() =>
            Расшифровка[ПоказательОтчетаСМП.Лп_2_8_2025].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal ОбъемЗакупокМедизделия() =>
            Расшифровка[ПоказательОтчетаСМП.Медизделия_2_9_2025].WithStruct(x => x.Сумма).GetValueOrDefault();

        public decimal НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись() =>
            Расшифровка[ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9].Сумма;

        /// <summary>
        /// Shared by every contract-list method: returns the indicator's records with
        /// ВыгружаетсяВРеестрКонтрактов set, lazily, so the filter runs each time the result is
        /// enumerated and sees the map's current contents.
        /// </summary>
        private IEnumerable<CustomОтчетСМПЗакупкаDto> GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП показательОтчетаСМП) =>
            Расшифровка[показательОтчетаСМП].Dtos.WithEnumerable().Where(x => x.ВыгружаетсяВРеестрКонтрактов);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыУСМПВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.СМП_5);

        /// <summary>
        /// Narrows the exported SMP records to the two sole-supplier outcomes; a record with a null
        /// РезультатПроведения is compared as the enum's default value.
        /// </summary>
        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыУСМПВыгружаемыеВРеестрКонтрактов25() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.СМП_5)
                .Where(x => x.РезультатПроведения.GetValueOrDefault() == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком ||
                            x.РезультатПроведения.GetValueOrDefault() == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыСПривлечениемСМПВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ПривлечениеСМП_6);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаОказаниеУслугПоПредоставлениюКредитовВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.Кредиты_2_2);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыУЕдинственногоПоставщикаВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ЕП_выгружаемый_2_3);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыОбъемЗакупокЛпИМедизделия() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ЛпИМедизделия_2_6);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаВыполнениеРаботПоАтомнойЭнергииВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.АтомнаяЭнергия_2_4);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыСЗакрытымиСпособамиЗакупкиВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыПоОсуществлениюКосмическойДеятельностиВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаПоставкуНаркотическихСредствВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.НаркотическиеСредства_2_7_2025);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаПоставкуЛекарственныхПрепаратовВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.Лп_2_8_2025);

        public IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыНаПоставкуМедицинскихИзделийВыгружаемыеВРеестрКонтрактов() =>
            GetВыгружаемыеВРеестрКонтрактов(ПоказательОтчетаСМП.Медизделия_2_9_2025);
    }
}
