/*
 * Predicates decide whether a procurement or a schedule position representation belongs to a
 * category of control under law ФЗ_44, and the two Get methods pick one of them per subsection.
 * The procurement predicates mostly combine the method's placement type and subtype, the
 * single-supplier basis and the conducting result. Several also require БудетЗаключенКонтракт, so
 * that procurements already known not to end in a contract are dropped. The schedule-position
 * predicates only read boolean flags already set on the representation.
 */
using System;
using System.Collections.Generic;
using Costs.ClientApi.Контроль44;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Costs.Domain.Extensions;
using Mirivex.Helpers;

namespace Costs.Server.Контроль44
{
    public static class Контроль44Filters
    {
        /// <summary>
        /// The four results meaning no contract will be concluded.
        /// </summary>
        public static РезультатПроведения[] НеБудетКонтрактаРезультаты = new [] {РезультатПроведения.КонтрактНеБудетЗаключенПоставщикУклонился,
                            РезультатПроведения.КонтрактНеБудетЗаключенЗаказчикОтказался,
                            РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок,
                            РезультатПроведения.КонтрактНеБудетЗаключенОднаДопущеннаяЗаявка};

        /// <summary>
        /// A null procurement method yields false rather than throwing, and a cancelled procurement
        /// is excluded even under ФЗ_44.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаВключенаВКонтроль44 = x => (x.СпособЗакупки != null && x.СпособЗакупки.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 && !x.ЗакупкаОтменена);

        public static readonly Func<ПозицияПгRepresentation, bool> ПпгВключенаВКонтроль44 = x => x.ВключенаВКонтроль44;

        /// <summary>
        /// Matches on the single-supplier basis ЗакупкиДо600 alone; the placement type is not
        /// checked.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаМалыйОбъем100 = x => (x.ОснованиеЗаключенияКонтрактаЕП == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600);

        public static readonly Func<Закупка, bool> ЗакупкаМалыйОбъем600 = x => (x.ОснованиеЗаключенияКонтрактаЕП == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ЗакупкиУчрежденийКультурыДо600);

        /// <summary>
        /// Requires a quotation-request placement and an expected contract, so a quotation request
        /// whose result says no contract is left out.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаЗапросКотировок =
            x => (x.СпособЗакупки != null
                  && x.СпособЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок
                  && БудетЗаключенКонтракт(x));

        public static readonly Func<ПозицияПгRepresentation, bool> ПпгЗапросКотировок = x => x.ПпгЗапросКотировок;

        public static readonly Func<ПозицияПгRepresentation, bool> ПпгСмп = x => x.ПпгСмп;

        /// <summary>
        /// Through the null-conditional chain, missing planning data or preferences compares null
        /// to true and gives false.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаСмп = x => (x.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.РазмещаетсяСМПиСОНОАгрегированное == true
                                                                      && БудетЗаключенКонтракт(x));

        /// <summary>
        /// Excludes both small-volume bases and requires a single-supplier placement. The last test
        /// uses != true, so a procurement with no conducting record or no result still passes, and
        /// only one whose result says no contract is dropped.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаЕПКромеМалогоОбъема =
            x => (x.ОснованиеЗаключенияКонтрактаЕП != Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600
                  & x.ОснованиеЗаключенияКонтрактаЕП != Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ЗакупкиУчрежденийКультурыДо600
                  && x.СпособЗакупки != null
                  && x.СпособЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик
                  && x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения.КонтрактТочноНеБудетЗаключен() != true);

        /// <summary>
        /// Closed means Конкурс with subtype Закрытый, ЗакрытыйСОграниченнымУчастием or
        /// ЗакрытыйДвухэтапный, or Аукцион with Закрытый; a null method gives false.
        /// </summary>
        private static Func<СпособЗакупки, bool> закрытыйСпособ = x => x != null &&
                                                                       ((x.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс &&
                                                                         x.ПодтипРазмещения == Mirivex.Domain.Standard_1_2.ПодтипРазмещения.Закрытый) ||
                                                                        (x.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс &&
                                                                         x.ПодтипРазмещения == Mirivex.Domain.Standard_1_2.ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием) ||
                                                                        (x.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс &&
                                                                         x.ПодтипРазмещения == Mirivex.Domain.Standard_1_2.ПодтипРазмещения.ЗакрытыйДвухэтапный) ||
                                                                        (x.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион &&
                                                                         x.ПодтипРазмещения == Mirivex.Domain.Standard_1_2.ПодтипРазмещения.Закрытый));
        public static readonly Func<Закупка, bool> ЗакупкаЗакрытыйСпособ = x => закрытыйСпособ(x.СпособЗакупки);



        /// <summary>
        /// Matches procurements whose result hands the contract to a single supplier, with or
        /// without agreement, unless IsЕПЗакупкаТоваровПоЧ12Ст93 holds for the method. A missing
        /// conducting record makes both comparisons false.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаВычитаемыеИзСмпНесостоявшаясяЕП = x => !x.СпособЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93()
                                                                        && (x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию
                                                                            || x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком);


        /// <summary>
        /// The same set, limited to procurements not aggregated as placed among СМП and СОНО;
        /// missing planning data counts as not placed.
        /// </summary>
        public static readonly Func<Закупка, bool> ЗакупкаВычитаемыеИзСмпНесостоявшаясяЕПБезСмп = x => x.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.РазмещаетсяСМПиСОНОАгрегированное != true
                                                                        && ЗакупкаВычитаемыеИзСмпНесостоявшаясяЕП(x);


        public static readonly Func<ПозицияПгRepresentation, bool> ПпгЕПКромеМалогоОбъема = x => x.ПпгЕПКромеМалогоОбъема;

        public static readonly Func<ПозицияПгRepresentation, bool> ПпгЗакрытыйСпособ = x => x.ЗакрытыйСпособ;

        
        /// <summary>
        /// A missing conducting record or result counts as "will be concluded", so procurements not
        /// yet conducted pass. Otherwise only the four КонтрактБудетЗаключен results pass; for
        /// example, КонтрактНеБудетЗаключенНетДопущенныхЗаявок gives false.
        /// </summary>
        private static bool БудетЗаключенКонтракт(Закупка x)
        {
            var резПроведения = x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения;
            var result = 
                резПроведения == null
                || резПроведения == РезультатПроведения.КонтрактБудетЗаключенСПобедителем
                || резПроведения == РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником
                || резПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию
                || резПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком;
            return result;
        }

        /// <summary>
        /// особыеЗакупки is used only by the quotation-request subsection, and it may be left null
        /// by default.
        /// </summary>
        public static Func<Закупка, bool> GetЗакупкаРазделFilter(Подраздел подраздел, IDictionary<string, ОсобаяЗакупкаПланаГрафикаЗакупок> особыеЗакупки = null)
        {
            switch (подраздел)
            {
                case Подраздел.МалыйОбъемДо100:
                    return ЗакупкаМалыйОбъем100;
                case Подраздел.МалыйОбъемДо600:
                    return ЗакупкаМалыйОбъем600;
                case Подраздел.ЗапросКотировок:
                    // The returned closure captures особыеЗакупки and adds the IsEZKппгп2ч10ст24
                    // exclusion on top of the base quotation predicate.
                    return x => ЗакупкаЗапросКотировок(x) && !x.IsEZKппгп2ч10ст24(особыеЗакупки);
                case Подраздел.СМПиСОНО:
                    return ЗакупкаСмп;
                // An unsupported subsection throws here, when the filter is requested, and not
                // later when the filter is applied.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only the quotation-request and СМПиСОНО subsections are mapped for schedule positions;
        /// any other throws NotImplementedException.
        /// </summary>
        public static Func<ПозицияПгRepresentation, bool> GetПпгРазделFilter(Подраздел подраздел)
        {
            switch (подраздел)
            {
                case Подраздел.ЗапросКотировок:
                    return ПпгЗапросКотировок;
                case Подраздел.СМПиСОНО:
                    return ПпгСмп;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
