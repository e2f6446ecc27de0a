/*
 * Adapts a Закупка to the IИнформацияОЗакупке interface, so that checks written against that
 * interface can read a procurement's planning and contract data. Planning values mostly come
 * through ExplicitSpecifiedПланированиеЗакупки with null propagation, falling back to false, null
 * or an empty list, while a few members read ПланированиеЗакупки directly. Contract-side values
 * come from закупка.Контракт. Members with no procurement-level source return fixed values: an
 * empty string, false or null.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.Interfaces;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.НпаПоСтатье14;
using Costs.Domain.ПланыОплат;

namespace Costs.Domain.Закупки
{
    public class ЗакупкаWrapper: IИнформацияОЗакупке
    {
        private readonly Закупка закупка;

        public IЗакупкаДляПостановлений Закупка => закупка;
        public IСпособЗакупкиДляПостановлений СпособЗакупки => закупка.СпособЗакупки;

        public List<string> ОКВЭДList => закупка.ПланированиеЗакупки.ОКВЭДList.ToList();

        /// <summary>
        /// Yields an empty list when planning or its НПА collection is absent.
        /// </summary>
        public List<string> КодыНПА => закупка.ExplicitSpecifiedПланированиеЗакупки?.НпаПоСтатье14?.Select(x => x.КодНПА).ToList() ?? new List<string>();

        /// <summary>
        /// Unlike КодыНПА, this yields null rather than an empty list when planning or the НПА
        /// collection is absent.
        /// </summary>
        public List<НпаInfo> НПАs => закупка.ExplicitSpecifiedПланированиеЗакупки?.НпаПоСтатье14?.Select(x => new НпаInfo {КодНпа = x.КодНПА, ДопускаютсяИсключения = x.ДопускаютсяИсключения}).ToList();

        public string ЗапретПо14ст => "";

        public ЗакупкаWrapper(Закупка закупка)
        {
            this.закупка = закупка;
        }

        public bool Нацпроект => закупка.ExplicitSpecifiedПланированиеЗакупки?.ВНацПроект ?? false;
        public IОбеспечениеЗакупкиДляПостановлений ОбеспечениеЗаявок => закупка.ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеЗаявок;
        public IОбеспечениеЗакупкиДляПостановлений ОбеспечениеИсполнения => закупка.ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеИсполненияКонтракта;
        /// <summary>
        /// A missing СпособЗакупки makes both this and IsКонкурс false instead of throwing.
        /// </summary>
        public bool IsАукцион => закупка.СпособЗакупки != null && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Аукцион;
        public bool IsКонкурс => закупка.СпособЗакупки != null && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Конкурс;
        /// <summary>
        /// With explicitly specified planning, the price is calculated from planning. Otherwise it
        /// is the contract sum, or 0 when there is no contract or no sum.
        /// </summary>
        public decimal НМЦК => закупка.ExplicitSpecifiedПланированиеЗакупки != null ? закупка.ПланированиеЗакупки.CalculateНМЦК() : закупка?.Контракт?.СуммаКонтракта ?? 0.0M;
        /// <summary>
        /// True only when the advance unit resolves to a non-zero value and an advance size is
        /// present.
        /// </summary>
        public bool АвансУказан => закупка.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.ЕдиницаИзмеренияРазмераАванса).GetValueOrDefault() != 0 && закупка.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.РазмерАванса) != null;
        public IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзИзвещения => закупка?.ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты.WithEnumerable().Select(x => x.ИсточникФинансирования);
        public IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзКонтракта => закупка?.Контракт?.ExplicitSpecifiedПланОплаты.WithEnumerable().Select(x => x.ИсточникФинансирования);
        public decimal? РазмерАванса => закупка.ExplicitSpecifiedПланированиеЗакупки?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Рубли);
        public decimal? РазмерАвансаВПроцентах => закупка.ExplicitSpecifiedПланированиеЗакупки?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты);
        /// <summary>
        /// With no contract, the first test compares null with 0 and is true, but the РазмерАванса
        /// test is false, so the result is false.
        /// </summary>
        public bool АвансВКонтрактеУказан => закупка.Контракт?.ЕдиницаИзмеренияРазмераАванса != 0 && закупка.Контракт?.РазмерАванса != null;
        public decimal? РазмерАвансаВКонтракте => закупка.Контракт?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Рубли);
        public decimal? РазмерАвансаВКонтрактеВПроцентах => закупка.Контракт?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты);
        /// <summary>
        /// These explicit implementations are visible only through the interface; СпособЗакупки
        /// returns the same value as the public property.
        /// </summary>
        IПреференцииИТребованияДляПостановлений IИнформацияОЗакупке.ПреференцииИТребования => закупка.ПланированиеЗакупки.ПреференцииИТребования;
        IСпособЗакупкиДляПостановлений IИнформацияОЗакупке.СпособЗакупки => закупка.СпособЗакупки;
        IEnumerable<IСпецификацияДляПостановлений> IИнформацияОЗакупке.GetСпецификации()
        {
            return закупка.GetСпецификации().Cast<IСпецификацияДляПостановлений>();
        }

        System.DateTime? IИнформацияОЗакупке.ДатаПубликации => закупка.ПланированиеЗакупки.ДатаПубликации;
        public System.DateTime? ДатаЗаключенияКонтракта => закупка.Контракт?.ДатаЗаключения;
        public bool ДатаПубликацииОкругленаДоМесяца => false;
        public IПозицияПгДляПостановлений Позиция => null;
        public ПроверяемаяСущность ПроверяемаяСущность => ПроверяемаяСущность.Закупка;
        
        /// <summary>
        /// Start and end return the same publication date, because this date is exact;
        /// ДатаПубликацииОкругленаДоМесяца is false.
        /// </summary>
        public System.DateTime? GetДатаПубликацииStart() => закупка.ПланированиеЗакупки.ДатаПубликации;
        public System.DateTime? GetДатаПубликацииEnd() => закупка.ПланированиеЗакупки.ДатаПубликации;
    }
}
