/*
 * Merges deserialized electronic-procurement protocols into a purchase (Закупка), with one Merge
 * overload per protocol type, each writing into the purchase's explicitly specified conduct
 * section. Overloads for first-stage protocols build the application list (Заявки) from the
 * protocol's application items, dropping null results, and store the protocol number and outcome.
 * The EOKOU2, EOKOU3 and EZK2020 final-part overloads instead look up applications already in the
 * purchase by application number and fill in participants or statuses, so they rely on an earlier
 * Merge having populated that list. Where an abandonment reason is present, the outcome comes from
 * it in preference to one computed from the applications.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Закупки = Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using JetBrains.Annotations;
using MoreLinq;
using Mirivex.Clr;
using System;
using System.Linq;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class ProtocolXmlReader : УчастникXmlReader
    {
        /// <summary>
        /// Builds the applications first and then picks the outcome: the abandonment reason wins,
        /// otherwise the outcome is computed from the applications, otherwise null is passed on.
        /// The application list is replaced only when the new list is non-empty, so a protocol with
        /// no applications keeps a list set by an earlier merge.
        /// </summary>
        private void Merge(Закупки.Закупка закупка, protocolEOK2020SecondSectionsType protocolEOK)
		{
			if (protocolEOK == null)
				return;
            var номерПротокола = (string)null;
            var датаПротокола = DateTime.MinValue;


            // The number and date start as null and DateTime.MinValue and are filled through ref
            // from commonInfo by the shared helper.
            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEOK.commonInfo, ref номерПротокола, ref датаПротокола);


            var проведениеЗакупки = закупка.EnsureExplicitSpecifiedПроведениеЗакупки();
            // A null commonInfo sets ДатаПроведения to null; otherwise .Date drops the time of day
            // from procedureDT.
            проведениеЗакупки.ДатаПроведения = protocolEOK.commonInfo?.procedureDT.Date;

            // A null protocolInfo makes заявки null, which the later Count > 0 checks treat the
            // same as an empty list.
            var заявки = protocolEOK.protocolInfo?.applicationsInfo
                .WithEnumerable()
                .Select(z => CreateЗаявкаEOKSST(z))
                .Where(z=> z != null)
                .ToList();
            var результатПроведения = (РезультатПроведения?)null;
            if (protocolEOK.protocolInfo?.abandonedReason != null)
                результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOK.protocolInfo.abandonedReason);
            // The ?? keeps an outcome already taken from the abandonment reason; for example, with
            // a reason and three applications, the reason decides.
            if (заявки?.Count > 0)
                результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);

            UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);
            if (заявки?.Count > 0)
				закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
        }

        /// <summary>
        /// Status defaults to not admitted, and both the AppAdmittedInfo and SingleAppAdmittedInfo
        /// variants map to admitted. Any other item type, or a missing admittedInfo, keeps the
        /// default. The participant stays null here; only the application number is copied from
        /// commonInfo.
        /// </summary>
        private ИнформацияОЗаявках CreateЗаявкаEOKSST(protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfo protocolEOKApplication)
        {
            if (protocolEOKApplication == null)
                return null;
            var participant = (Поставщик)null;
            var статус = СтатусЗаявки.НеДопущена;

            if (protocolEOKApplication.admittedInfo?.Item != null)
                switch (protocolEOKApplication.admittedInfo.Item)
                {
                    case protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo _:
                    case protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoAdmittedInfoSingleAppAdmittedInfo _:
                        статус = СтатусЗаявки.Допущена;
                        break;
                    case protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo _:
                        статус = СтатусЗаявки.НеДопущена;
                        break;
                }

            return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(participant){НомерЗаявки = protocolEOKApplication.commonInfo.appNumber},статус);
        }

        /// <summary>
        /// Replaces the application list wholesale with the entries built by CreateЗаявка. The
        /// outcome is overwritten only when an abandonment reason exists, otherwise the earlier
        /// outcome is kept.
        /// </summary>
        public void Merge(Закупки.Закупка закупка, protocolEOKOU1Type protocolEOKOU1)
        {
            if (protocolEOKOU1?.protocolInfo == null)
                return;
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = protocolEOKOU1.protocolInfo.applicationsInfo
                .WithEnumerable()
                .Select(z => CreateЗаявка(z))
                .Where(z => z != null)
                .ToList();
            
            if (protocolEOKOU1.protocolInfo.abandonedReason != null)
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOKOU1.protocolInfo.abandonedReason);
        }

        /// <summary>
        /// The abandonment outcome is applied before the early return, so it is recorded even when
        /// no applications exist yet. Each protocol item is then matched to an existing application
        /// by equal, non-null application number, and only matches are updated.
        /// </summary>
        public void Merge(Закупки.Закупка закупка, protocolEOKOU2Type protocolEOKOU2)
        {
            if (protocolEOKOU2?.protocolInfo == null)
                return;
            if (protocolEOKOU2.protocolInfo.abandonedReason != null)
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOKOU2.protocolInfo.abandonedReason);

            // Comparing with != true treats a missing conduct section the same as an empty
            // application list.
            if (закупка.ExplicitSpecifiedПроведениеЗакупки?.Заявки.Any() != true)
                return;

            var заявки = protocolEOKOU2.protocolInfo.applicationsInfo.WithEnumerable()
                .ToList();
            // SingleOrDefault throws if two existing applications share the number being searched
            // for; a number with no match yields null and the ?. skips it.
            заявки.ForEach(
                app => закупка.ExplicitSpecifiedПроведениеЗакупки
                           ?.Заявки?.SingleOrDefault(x => x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки != null
                                                          && x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки == app.commonInfo.appNumber)
                           ?.WithDo(x => {
                               x.ИнформацияОЕдиничнойЗаявке.Участник = EnsureУчастник(app.appParticipantInfo);
                               // The status can only be lowered to not admitted here; an admitted
                               // item leaves the status set by earlier protocols unchanged.
                               if (app.admittedInfo.Item is competitionApp2TypeAdmittedInfoAppNotAdmittedInfo)
                                   x.Статус = СтатусЗаявки.НеДопущена;
                           }));
        }

        /// <summary>
        /// Same pattern as the EOKOU2 overload, but for each matched application only the
        /// participant is replaced; the status is left unchanged.
        /// </summary>
        public void Merge(Закупки.Закупка закупка, protocolEOKOU3Type protocolEOKOU3)
        {
            if (protocolEOKOU3?.protocolInfo == null)
                return;
            if (protocolEOKOU3.protocolInfo.abandonedReason != null)
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOKOU3.protocolInfo.abandonedReason);
            if (закупка.ExplicitSpecifiedПроведениеЗакупки?.Заявки.Any() != true)
                return;
            var заявки = protocolEOKOU3.protocolInfo.applicationsInfo.WithEnumerable().ToList();
            заявки.ForEach(app => закупка
                .ExplicitSpecifiedПроведениеЗакупки?
                .Заявки?
                .SingleOrDefault(x => x.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки == app.commonInfo.appNumber)
                .WithDo(x =>
                {
                    x.ИнформацияОЕдиничнойЗаявке.Участник = EnsureУчастник(app.appParticipantInfo);
                })
            );
        }

        public void Merge(Закупки.Закупка закупка, protocolEOKOUSinglePartType protocolEOKOUSinglePartType)
        {
        }

        /// <summary>
        /// Builds the application list from the protocol's single applicationInfo and replaces any
        /// earlier list; the outcome changes only when an abandonment reason is given.
        /// </summary>
        public void Merge(Закупки.Закупка закупка, protocolEOKOUSingleAppType protocolEOKOUSingleAppType)
        {
            if (protocolEOKOUSingleAppType?.protocolInfo == null)
                return;
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = protocolEOKOUSingleAppType.protocolInfo.applicationInfo
                .AsEnumerable()
                .Select(z => CreateЗаявка(z))
                .Where(z => z != null)
                .ToList();
            if (protocolEOKOUSingleAppType.protocolInfo.abandonedReason != null)
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения =
                    PurchaseDataCalculator.CalculateРезультатПроведения(protocolEOKOUSingleAppType.protocolInfo.abandonedReason);
        }

        /// <summary>
        /// A prolongation protocol only sets the purchase method to the electronic quotation
        /// request.
        /// </summary>
        private void Merge(Закупки.Закупка закупка, prolongationEZKType prolongationEZKType)
        {
            MergeСпособЗакупки(закупка, GetСпособЗакупкиЗапросКотировокЭлектронный());
        }

        //2. Протокол рассмотрения заявок на участие в запросе котировок
        private void Merge(Закупки.Закупка закупка, protocolEZK1Type protocolEZK)
        {
            if (protocolEZK == null)
                return;

            // The method is set before the protocol body is read, so it is recorded even when
            // protocolInfo carries no applications.
            MergeСпособЗакупки(закупка, GetСпособЗакупкиЗапросКотировокЭлектронный());

            var номерПротокола = (string)null;
            var датаПротокола = DateTime.MinValue;
            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEZK.commonInfo, ref номерПротокола, ref датаПротокола);

            var заявки = protocolEZK.protocolInfo?.applicationsInfo
                .WithEnumerable()
                .Select(z => CreateЗаявкаEZKТолькоРассмотрение(z))
                .Where(z => z != null)
                .ToList();
            var результатПроведения = (РезультатПроведения?)null;
            if (protocolEZK.protocolInfo?.abandonedReason != null)
                результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEZK.protocolInfo
                    .abandonedReason);
            // The abandonment reason takes precedence here too; the application-based outcome is
            // computed only when no reason was given.
            if (заявки?.Count > 0)
                результатПроведения = результатПроведения ??
                                      PurchaseDataCalculator.CalculateРезультатПроведения(заявки);


            UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);
            if (заявки?.Count > 0)
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
        }

        //3. Протокол рассмотрения и оценки заявок на участие в запросе котировок
        private void Merge(Закупки.Закупка закупка, protocolEZK2Type protocolEZK)
        {
            // Unlike the review-only overload, this one returns before setting the method when
            // there are no applications.
            if (protocolEZK?.protocolInfo?.applicationsInfo == null || protocolEZK.protocolInfo.applicationsInfo.Count() == 0)
                return;
            MergeСпособЗакупки(закупка, GetСпособЗакупкиЗапросКотировокЭлектронный());

            var номерПротокола = (string)null;
            var датаПротокола = DateTime.MinValue;
            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEZK.commonInfo, ref номерПротокола, ref датаПротокола);

            var заявки = protocolEZK.protocolInfo.applicationsInfo
                .WithEnumerable()
                .Select(z => CreateЗаявкаEZKРассмотрениеИОценка(z))
                .Where(z => z != null)
                .ToList();
            // Every entry can be dropped, for example when no finalPrice parses; the purchase is
            // then left untouched.
            if (заявки.Count == 0)
                return;
            // Applied to the list before the outcome is computed from it, so that computation sees
            // whatever this call changes.
            ОднуПризнаннуюПобедившейВДопущенную(заявки);

            var результатПроведения = (РезультатПроведения?)null;
            if (protocolEZK.protocolInfo.abandonedReason != null)
                результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEZK.protocolInfo.abandonedReason);
            // The list is non-empty at this point, so without an abandonment reason the outcome is
            // always computed from the applications.
            результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);

            UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);

            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
        }

        /// <summary>
        /// The participant is resolved through EnsureУчастник only when participant info is
        /// present. An AppAdmittedInfo item's admitted flag chooses between admitted and not
        /// admitted. Сумма stays null because this builder reads no price.
        /// </summary>
        private ИнформацияОЗаявках CreateЗаявкаEZKТолькоРассмотрение(protocolEZK1TypeProtocolInfoApplicationInfo protocolEZKApplication)
		{
			if (protocolEZKApplication == null)
				return null;
			var participant = (Поставщик)null;
			var статус = СтатусЗаявки.НеДопущена;

            if (protocolEZKApplication.appParticipantInfo != null)
                participant = EnsureУчастник(protocolEZKApplication.appParticipantInfo);
			decimal? amount = null;
            if (protocolEZKApplication.admittedInfo?.Item != null)
                switch (protocolEZKApplication.admittedInfo.Item)
                {
                    case protocolEZK1TypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo admittedInfo:
                        статус = admittedInfo.admitted ? СтатусЗаявки.Допущена : СтатусЗаявки.НеДопущена;
                        break;
                    case protocolEZK1TypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo _:
                        статус = СтатусЗаявки.НеДопущена;
                        break;
                }

            return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(participant)
            {
                Сумма = amount
            }, статус);
        }
        
        /// <summary>
        /// Returns null when finalPrice does not parse, and the caller then drops the application.
        /// The status is worked out first, so for an admitted item the detailed status comes from
        /// resultType, but that work is discarded if the price fails.
        /// </summary>
        [CanBeNull]
        private ИнформацияОЗаявках CreateЗаявкаEZKРассмотрениеИОценка(protocolEZK2TypeProtocolInfoApplicationInfo protocolEZKApplication)
        {
            if (protocolEZKApplication == null)
                return null;
            var participant = (Поставщик)null;
            var статус = СтатусЗаявки.НеДопущена;
            if (protocolEZKApplication.appParticipantInfo != null)
                participant = EnsureУчастник(protocolEZKApplication.appParticipantInfo);
            var finalPriceString = protocolEZKApplication.finalPrice;
            if (protocolEZKApplication.admittedInfo?.Item != null)
                switch (protocolEZKApplication.admittedInfo.Item)
                {
                    case protocolEZK2TypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo admittedInfo:
                        статус = admittedInfo.admitted 
                            ? PurchaseDataCalculator.CalculateСтатусЗаявки(admittedInfo.resultType) 
                            : СтатусЗаявки.НеДопущена;
                        break;
                    case protocolEZK2TypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo _:
                        статус = СтатусЗаявки.НеДопущена;
                        break;
                }
            // Parsing uses the invariant culture, so "1234.50" gives 1234.50; a null or
            // non-numeric finalPrice makes TryParse fail.
            if (!decimal.TryParse(finalPriceString, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var amount))
                return null;
            
            return new ИнформацияОЗаявках(new ИнформацияОЕдиничнойЗаявке(participant)
            {
                Сумма = amount
            }, статус);
        }

        /// <summary>
        /// Takes the first method from the provider that is 44-FZ, a quotation request with no
        /// subtype or case, and electronic; the result is null when none matches.
        /// </summary>
        private СпособЗакупки GetСпособЗакупкиЗапросКотировокЭлектронный()
        {
            return всеСпособыЗакупкиProvider().FirstOrDefault(x =>
                x.Закон == Закон.ФЗ_44
                && x.ТипРазмещения == ТипРазмещения.ЗапросКотировок
                && x.ПодтипРазмещения == ПодтипРазмещения.НеУказан
                && x.СлучайРазмещения == СлучайРазмещения.НеУказан
                && x.ВЭлектроннойФорме);
        }

        private void Merge(Закупки.Закупка закупка, protocolEZK2020FinalPartType protocolEZK)
        {
            if (protocolEZK == null)
                return;

            // The cast selects the overload for the base final-protocol type, which fills the
            // applications that the loop below enriches.
            Merge(закупка, (protocolEZK2020FinalType) protocolEZK);

            foreach (var заявка in закупка.ExplicitSpecifiedПроведениеЗакупки.Заявки)
            {
                var участник = (Поставщик)null;
                var номерЗаявки = заявка.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки;
                // Applications without a number cannot be matched to participant info, so they are
                // skipped.
                if (string.IsNullOrEmpty(номерЗаявки)) continue;

                // appNumber is compared case-insensitively. A null appParticipantsInfo gives a
                // null sequence; otherwise the result is a filtered sequence that may be empty.
                var заявкаУчастник = protocolEZK.appParticipantsInfo
                    ?.appParticipantInfo.WithEnumerable()
                    .Where(x => номерЗаявки.Equals(x.appNumber, StringComparison.OrdinalIgnoreCase));
                if (заявкаУчастник != null)
                    участник = EnsureУчастник(заявкаУчастник);

                // An existing participant is replaced only when a participant could be resolved.
                if(участник != null)
                    заявка.ИнформацияОЕдиничнойЗаявке.Участник = участник;
            }
        }
    }
}
