/*
 * Builds the ready-made purchase filters used by reports. Most members start a new ЗакупкаFilter
 * and chain criteria on it: placement types, subtypes, contract grounds, exclusions and electronic
 * form. Separate criteria in one chain must all hold, while several values inside one criterion
 * are alternatives. Criteria that ЗакупкаFilter does not offer are written as lambdas, which
 * Filter wraps in SimpleFilter. And joins any two filters. The class keeps no state, so members
 * can be called in any order.
 */
using System;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    ///     Объект с заранее подготовленными фильтрами
    /// </summary>
    public static class ReportFilters
    {
        /// <summary>
        /// Every getter builds a new filter. ЗакупкаFilter builder calls mutate and return the same
        /// instance, so a fresh one per access keeps one caller's additions from leaking into
        /// another's. Type and subtype must both match here.
        /// </summary>
        public static IItemFilter<Закупка> КонкурсОткрытый
        {
            get
            {
                // Only Открытый is listed, so open contests with limited participation or in two
                // stages fail here. КонкурсОткрытыйЛюбой admits those as well.
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.Открытый);
            }
        }

        /// <summary>
        /// Only the plain Закрытый subtype of Конкурс passes. Closed two-stage or
        /// limited-participation contests, and closed auctions, are left to their own members or to
        /// ВсеЗакрытые.
        /// </summary>
        public static IItemFilter<Закупка> КонкурсЗакрытый
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.Закрытый);
            }
        }

        /// <summary>
        /// Accepts only the ЕдинственныйПоставщик type, not ЕдинственныйПоставщикЕП, and rejects
        /// the До100тыс and До600тыс grounds.
        /// </summary>
        public static IItemFilter<Закупка> ЕдинственныйПоставщикКромеМалогоОбъёма
        {
            get
            {
                // The second excluded ground is the ЗакупкиДо600 member, not the До600тыс member
                // that МалыйОбъем and МалыйОбъемДо600 use. A change to either list has to account
                // for both names.
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик)
                    .КромеОснованийЗаключенияКонтрактаЕП(ОснованиеЗаключенияКонтрактаЕП.До100тыс,
                                                          ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600
                    );
            }
        }

        /// <summary>
        /// Excludes only the До100тыс ground, so До600тыс purchases still pass.
        /// </summary>
        public static IItemFilter<Закупка> ЕдинственныйПоставщикКромеМалогоОбъёмаДо100
        {
            get
            {
                // Only ЕдинственныйПоставщик is listed as the type. For example, a
                // ЕдинственныйПоставщикЕП purchase on any ground fails. A ЕдинственныйПоставщик
                // purchase on До100тыс fails as well, because that ground is excluded.
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик)
                    .КромеОснованийЗаключенияКонтрактаЕП(ОснованиеЗаключенияКонтрактаЕП.До100тыс);
            }
        }
        /// <summary>
        /// Accepts either single-supplier placement type, with any grounds.
        /// </summary>
        public static IItemFilter<Закупка> ЕдинственныйПоставщик
        {
            get
            {
                // The two types go in one call, so they are alternatives: a purchase of either
                // type passes, whatever its grounds.
                return new ЗакупкаFilter().ТипРазмещения(
                                                         Mirivex.Domain.Standard_1_2.ТипРазмещения
                                                             .ЕдинственныйПоставщик,
                                                         Mirivex.Domain.Standard_1_2.ТипРазмещения
                                                             .ЕдинственныйПоставщикЕП
                    );
            }
        }

        /// <summary>
        /// Both single-supplier types, restricted to the two small-volume grounds. Type and ground
        /// conditions must both hold.
        /// </summary>
        public static IItemFilter<Закупка> МалыйОбъем
        {
            get
            {
                // Example: ЕдинственныйПоставщикЕП on До100тыс passes. ЕдинственныйПоставщик on a
                // ground other than До100тыс and До600тыс fails, because its type matches but its
                // ground does not.
                return new ЗакупкаFilter().ТипРазмещения(
                                                         Mirivex.Domain.Standard_1_2.ТипРазмещения
                                                             .ЕдинственныйПоставщик,
                                                         Mirivex.Domain.Standard_1_2.ТипРазмещения
                                                             .ЕдинственныйПоставщикЕП
                                         )
                                         .ОснованияЗаключенияКонтрактаЕП(
                                                                          ОснованиеЗаключенияКонтрактаЕП
                                                                              .До100тыс,
                                                                          ОснованиеЗаключенияКонтрактаЕП
                                                                              .До600тыс
                                             );
            }
        }

        public static IItemFilter<Закупка> МалыйОбъемДо600ЕП
        {
            get
            {
                // Only the До100тыс ground is listed, and no placement type is checked. A purchase
                // passes on that ground alone.
                return new ЗакупкаFilter().ОснованияЗаключенияКонтрактаЕП(
                                                                          ОснованиеЗаключенияКонтрактаЕП
                                                                              .До100тыс);
            }
        }

        /// <summary>
        /// Ground restriction only; the placement type is not checked.
        /// </summary>
        public static IItemFilter<Закупка> МалыйОбъемДо600
        {
            get
            {
                // A purchase of any placement type with the До600тыс ground passes. МалыйОбъем
                // adds the single-supplier type condition to this ground.
                return new ЗакупкаFilter().ОснованияЗаключенияКонтрактаЕП(
                                                                          ОснованиеЗаключенияКонтрактаЕП
                                                                              .До600тыс);
            }
        }

        public static IItemFilter<Закупка> ЗапросКотировок
        {
            get
            {
                // The type is the only condition, so every subtype and form of quotation request
                // passes.
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения
                                                                     .ЗапросКотировок);
            }
        }

        /// <summary>
        /// A ЗакупкаFilter with no criteria accepts every purchase, including one without a
        /// СпособЗакупки.
        /// </summary>
        public static IItemFilter<Закупка> Все
        {
            get { return new ЗакупкаFilter(); }
        }

        /// <summary>
        /// Like КонкурсОткрытый but for auctions: type Аукцион and subtype Открытый must both
        /// match.
        /// </summary>
        public static IItemFilter<Закупка> АукционОткрытый
        {
            get
            {
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион)
                                          .ПодтипРазмещения(ПодтипРазмещения.Открытый);
            }
        }

        /// <summary>
        /// Only the Закрытый subtype of auctions passes. ВсеЗакрытые covers closed procedures of
        /// every type.
        /// </summary>
        public static IItemFilter<Закупка> АукционЗакрытый
        {
            get
            {
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион)
                                          .ПодтипРазмещения(ПодтипРазмещения.Закрытый);
            }
        }

        /// <summary>
        /// Any subtype passes as long as the form is electronic.
        /// </summary>
        public static IItemFilter<Закупка> АукционВЭлектроннойФорме
        {
            get
            {
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион)
                                          .ВЭлектроннойФорме();
            }
        }

        /// <summary>
        /// Mirrors АукционВЭлектроннойФорме for contests: any subtype passes, provided the form is
        /// electronic.
        /// </summary>
        public static IItemFilter<Закупка> КонкурсВЭлектроннойФорме
        {
            get
            {
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                                          .ВЭлектроннойФорме();
            }
        }

        /// <summary>
        /// Each of the following contest filters names exactly one subtype. Two of them,
        /// СОграниченнымУчастием and Двухэтапный, are also among the values of
        /// КонкурсОткрытыйЛюбой.
        /// </summary>
        public static IItemFilter<Закупка> КонкурсЗакрытыйДвухэтапный
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.ЗакрытыйДвухэтапный);
            }
        }

        public static IItemFilter<Закупка> КонкурсОткрытыйСОграниченнымУчастием
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.СОграниченнымУчастием);
            }
        }

        public static IItemFilter<Закупка> КонкурсОткрытыйДвухэтапный
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.Двухэтапный);
            }
        }

        public static IItemFilter<Закупка> КонкурсЗакрытыйСОграниченнымУчастием
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием);
            }
        }
        /// <summary>
        /// All proposal requests pass, whatever their form. ЗапросПредложенийВЭлектроннойФорме
        /// narrows this to the electronic form.
        /// </summary>
        public static IItemFilter<Закупка> ЗапросПредложений
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросПредложений);
            }
        }

        public static IItemFilter<Закупка> ЗапросПредложенийВЭлектроннойФорме
        {
            get
            {
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросПредложений)
                    .ВЭлектроннойФорме();
            }
        }
        /// <summary>
        ///     открытые конкурсы любого вида: открытый, с ограниченным участием, двухэтапный
        /// </summary>
        public static IItemFilter<Закупка> КонкурсОткрытыйЛюбой
        {
            get
            {
                // The three subtypes are alternatives. A contest that passes КонкурсОткрытый,
                // КонкурсОткрытыйСОграниченнымУчастием or КонкурсОткрытыйДвухэтапный also passes
                // here, but the closed subtypes do not.
                return new ЗакупкаFilter()
                    .ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс)
                    .ПодтипРазмещения(ПодтипРазмещения.Открытый,
                                      ПодтипРазмещения.СОграниченнымУчастием,
                                      ПодтипРазмещения.Двухэтапный);
            }
        }

        /// <summary>
        ///     форма 1-закупки, столбцы «другое»: способы кроме конкурса, аукциона и единственного поставщика, с данным подтипом
        /// </summary>
        public static IItemFilter<Закупка> ДругоеДля1Закупок(ПодтипРазмещения подтипРазмещения)
        {
            // The result holds only when the type is outside the four excluded ones and the
            // subtype equals the argument. For example, a ЗапросКотировок with that subtype
            // passes, and an Аукцион never does.
            return new ЗакупкаFilter()
                .КромеТиповРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс,
                                      Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион,
                                      Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик,
                                      Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщикЕП)
                .ПодтипРазмещения(подтипРазмещения);
        }

        /// <summary>
        ///     форма 1-закупки, столбец «другое в электронной форме»
        /// </summary>
        public static IItemFilter<Закупка> ДругоеДля1ЗакупокВЭлектроннойФорме()
        {
            // It uses the same four excluded types as ДругоеДля1Закупок, so the «другое» columns
            // stay consistent only while both lists change together.
            return new ЗакупкаFilter()
                .КромеТиповРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс,
                                      Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион,
                                      Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик,
                                      Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщикЕП)
                .ВЭлектроннойФорме();
        }

        /// <summary>
        ///     все конкурсы
        /// </summary>
        public static IItemFilter<Закупка> Конкурс
        {
            get
            {
                // Type alone decides, so every subtype and form of contest passes.
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс);
            }
        }
        /// <summary>
        ///     все аукционы
        /// </summary>
        public static IItemFilter<Закупка> Аукцион
        {
            get
            {
                // Type alone decides, so every subtype and form of auction passes.
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион);
            }
        }

        /// <summary>
        ///     все закрытые процедуры (закрытые, закрытые с ограниченным участием и закрытые двухэтапные), of any type
        /// </summary>
        public static IItemFilter<Закупка> ВсеЗакрытые
        {
            get
            {
                // There is no type criterion, so closed contests and closed auctions both count,
                // and so does any other type with one of these subtypes.
                return new ЗакупкаFilter().ПодтипРазмещения(ПодтипРазмещения.Закрытый,
                                                           ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием,
                                                           ПодтипРазмещения.ЗакрытыйДвухэтапный);
            }
        }

        /// <summary>
        ///     конкурентные процедуры: конкурсы, аукционы, запросы котировок и запросы предложений
        /// </summary>
        public static IItemFilter<Закупка> КонкурентныеПроцедуры
        {
            get
            {
                // The four types are alternatives. Both single-supplier types are absent, so a
                // single-supplier purchase is never counted as competitive here.
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Конкурс,
                                                        Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион,
                                                        Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок,
                                                        Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросПредложений);
            }
        }

        /// <summary>
        /// Matches either single-supplier outcome, with or without agreement.
        /// </summary>
        public static IItemFilter<Закупка> ЗаключенКонтрактПоНесостоявшейсяПроцедуре
        {
            get
            {
                // This lambda reads ПроведениеЗакупки directly, without the
                // ExplicitSpecifiedПроведениеЗакупки check that КонтрактПоСогласованию makes
                // first.
                return Filter(x =>
                              x.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком
                           || x.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию);
            }

        }

        public static IItemFilter<Закупка> ПовторнаяЗакупка
        {
            // The filter passes a purchase whenever ПланированиеЗакупки points to a re-placed
            // purchase; the content of that purchase is not examined.
            get { return Filter(x => x.ПланированиеЗакупки.ПовторноРазмещаемаяЗакупка != null); }
        }

        /// <summary>
        /// Complement of ПовторнаяЗакупка: every purchase matches exactly one of the two.
        /// </summary>
        public static IItemFilter<Закупка> НеПовторнаяЗакупка
        {
            get { return Filter(x => x.ПланированиеЗакупки.ПовторноРазмещаемаяЗакупка == null); }
        }

        public static IItemFilter<Закупка> РазмещениеПоЗапросу
        {
            // The two types go in one call, so they are alternatives; subtype and form are not
            // checked.
            get
            {
                // Either a quotation request or a proposal request passes.
                return new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок
                                                        ,Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросПредложений);
            }
        }

        /// <summary>
        /// Wraps a delegate as IItemFilter so it can be combined through And.
        /// </summary>
        public static IItemFilter<Закупка> Filter(Func<Закупка, bool> filter)
        {
            // SimpleFilter runs the given delegate for each purchase. Any condition ЗакупкаFilter
            // lacks can be expressed this way and then combined through And.
            return new SimpleFilter<Закупка>(filter);
        }

        public static IItemFilter<Закупка> КонтрактПоСогласованию
        {
            // In contrast, ЗаключенКонтрактПоНесостоявшейсяПроцедуре accepts two results and does
            // not check whether ПроведениеЗакупки was set explicitly.
            get
            {
                // Because && stops early, the result is read only once
                // ExplicitSpecifiedПроведениеЗакупки is non-null.
                return Filter(x => x.ExplicitSpecifiedПроведениеЗакупки != null
                                   && x.ПроведениеЗакупки.РезультатПроведения ==
                                      РезультатПроведения
                                          .КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию);
            }
        }

        /// <summary>
        /// Extension form of AndFilters: left is evaluated first, and right only when left accepts.
        /// </summary>
        public static IItemFilter<Закупка> And(this IItemFilter<Закупка> left, IItemFilter<Закупка> right)
        {
            // Chains nest: in a.And(b).And(c), c is evaluated only when a and b have both
            // accepted. Putting the cheapest or most selective filter first saves work.
            return new AndFilters<Закупка>(left, right);
        }
    }
}
