/*
 * Merges 44-FZ electronic procurement protocols into a Закупка, covering electronic quotation
 * requests (EZK and EZT 2020 finals), both stages of electronic requests for proposals (EZP1,
 * EZP2) and open tender (OK) protocols. Each merge reads the protocol number and date, turns every
 * protocol entry into an ИнформацияОЗаявках through the matching Create method, and drops entries
 * that come back null. It then takes the outcome from the abandoned reason or, failing that, from
 * the built applications. Finally it stores the number and outcome through UpdateДанныеПротокола
 * and writes the applications into the purchase's ExplicitSpecifiedПроведениеЗакупки.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Протокол подведения итогов вкл. единственную заявку
    /// </summary>
    public partial class ProtocolXmlReader : УчастникXmlReader
    {
        /// <summary>
        /// Merges a final electronic quotation protocol. It marks the purchase as an electronic
        /// quotation request, stores the procedure date, rebuilds the application list and sets the
        /// outcome.
        /// </summary>
        void Merge(Закупка закупка, protocolEZK2020FinalType protocolEZK)
        {
            if (protocolEZK == null)
            {
                return;
            }

            MergeСпособЗакупки(закупка, GetСпособЗакупкиЗапросКотировокЭлектронный());

            string номерПротокола = null;
            var датаПротокола = DateTime.MinValue;
            IList<ИнформацияОЗаявках> заявки;
            РезультатПроведения? результатПроведения = null;

            // Fills the number and date through ref. Only the number is passed on, to
            // UpdateДанныеПротокола.
            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEZK.commonInfo, ref номерПротокола, ref датаПротокола);

            // If commonInfo is missing, the null-conditional yields null, so the conduct date is
            // cleared rather than kept.
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = protocolEZK.commonInfo?.procedureDT.Date;

            // If protocolInfo is missing, the whole chain short-circuits and заявки is null; the
            // Count checks below treat that like an empty list. Entries whose final price does not
            // parse come back null and are filtered out here.
            заявки = protocolEZK.protocolInfo?.applicationsInfo
                .WithEnumerable()
                .Select(z => CreateЗаявкаEZK(z))
                .Where(z => z != null)
                .ToList();

            if (protocolEZK.protocolInfo?.abandonedReason != null)
            {
                // An abandoned reason takes precedence, because the ?? below derives a result from
                // the applications only when none is set yet.
                результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEZK.protocolInfo.abandonedReason);
            }

            if (заявки?.Count > 0)
            {
                результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
            }

            // Called even when the result is null, for example with no abandoned reason and no
            // applications, so the protocol number is still stored.
            UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);

            // A missing or empty list leaves the applications already on the purchase in place.
            if (заявки?.Count > 0)
            {
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
            }
        }

        /// <summary>
        /// Builds one application from a protocol entry without attaching a participant. It returns
        /// null, so the entry is skipped, when the entry is null or its final price does not parse.
        /// </summary>
        ИнформацияОЗаявках CreateЗаявкаEZK(protocolEZK2020FinalTypeProtocolInfoApplicationInfo protocolEZKApplication)
        {
            if (protocolEZKApplication == null)
            {
                return null;
            }

            Поставщик участник = null;
            СтатусЗаявки статус = СтатусЗаявки.НеДопущена;
            decimal цена;

            switch (protocolEZKApplication.admittedInfo?.Item)
            {
                case protocolEZK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo appAdmittedInfo:
                    // An admitted block with admitted = false keeps НеДопущена without consulting
                    // the rating. A null or unrecognised block also stays НеДопущена.
                    if (appAdmittedInfo.admitted)
                    {
                        статус = PurchaseDataCalculator.CalculateСтатусЗаявки(appAdmittedInfo.admitted, appAdmittedInfo.appRating);
                    }
                    break;

                case protocolEZK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo appNotAdmittedInfo:
                    статус = СтатусЗаявки.НеДопущена;
                    break;
            }

            // Under the invariant culture the decimal separator is a dot, so "1234.50" parses to
            // 1234.50. A missing or unparsable price drops the whole application.
            if (!decimal.TryParse(protocolEZKApplication.finalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out цена))
            {
                return null;
            }

            return new ИнформацияОЗаявках(
                new ИнформацияОЕдиничнойЗаявке(участник)
                {
                    Сумма = цена,
                    НомерЗаявки = protocolEZKApplication.commonInfo.appNumber,
                },
                статус);
        }

        /// <summary>
        /// First-stage request-for-proposals protocol; the work is done in EZPПроведениеMerge.
        /// </summary>
        public void Merge(Закупка закупка, protocolEZP1Type protcolEZP)
        {
            EZPПроведениеMerge(закупка, protcolEZP);
        }

        /// <summary>
        /// Final request-for-proposals protocol; the work is done in EZPFinalПроведениеMerge.
        /// </summary>
        public void Merge(Закупка закупка, protocolEZP2Type protocolEZP)
        {
            EZPFinalПроведениеMerge(закупка, protocolEZP);
        }

        /// <summary>
        /// Merges the final request-for-proposals protocol. Unlike the quotation merges, it sets
        /// neither the purchase method nor the conduct date. It writes nothing when the protocol
        /// has no entries or no application survives.
        /// </summary>
        void EZPFinalПроведениеMerge(Закупка закупка, protocolEZP2Type protocolEZPFinal)
        {
            if (protocolEZPFinal?.protocolInfo?.applicationsInfo == null || protocolEZPFinal.protocolInfo.applicationsInfo.Count() == 0)
            {
                return;
            }

            string номерПротокола = null;
            var датаПротокола = DateTime.MinValue;
            IList<ИнформацияОЗаявках> заявки;
            РезультатПроведения? результатПроведения = null;

            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEZPFinal.commonInfo, ref номерПротокола, ref датаПротокола);

            заявки = protocolEZPFinal.protocolInfo.applicationsInfo
                .Select(z => CreateЗаявкаEZPFinal(z))
                .Where(z => z != null)
                .ToList();

            if (заявки.Count == 0)
            {
                return;
            }

            // Runs on the built list before the outcome is derived, so
            // CalculateРезультатПроведения sees the list as this call leaves it.
            ОднуПризнаннуюПобедившейВДопущенную(заявки);

            if (protocolEZPFinal.protocolInfo.abandonedReason != null)
            {
                результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEZPFinal.protocolInfo.abandonedReason);
            }

            // With no abandoned reason, the outcome comes from the applications. The list is known
            // to be non-empty at this point.
            результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);

            UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);

            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
        }

        /// <summary>
        /// Merges the first-stage request-for-proposals protocol. It sets the method to an
        /// electronic request for proposals, stores the protocol number with no outcome, and
        /// replaces the applications.
        /// </summary>
        void EZPПроведениеMerge(Закупка закупка, protocolEZP1Type protocolEZP)
        {
            if (protocolEZP?.protocolInfo?.applicationsInfo == null || protocolEZP.protocolInfo.applicationsInfo.Count() == 0)
            {
                return;
            }

            // CreateЗаявкаEZP returns null only for null entries, so the method is applied here
            // even in the rare case where every entry is dropped afterwards.
            var способЗакупки = GetСпособЗакупкиЗапросПредложенийЭлектронный();
            MergeСпособЗакупки(закупка, способЗакупки);

            string номерПротокола = null;
            var датаПротокола = DateTime.MinValue;
            IList<ИнформацияОЗаявках> заявки;

            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEZP.commonInfo, ref номерПротокола, ref датаПротокола);

            заявки = protocolEZP.protocolInfo.applicationsInfo
                .Select(z => CreateЗаявкаEZP(z))
                .Where(z => z != null)
                .ToList();

            if (заявки.Count == 0)
            {
                return;
            }

            if (protocolEZP.protocolInfo.abandonedReason != null)
            {
                PurchaseDataCalculator.CalculateРезультатПроведения(protocolEZP.protocolInfo.abandonedReason);
            }

            UpdateДанныеПротокола(закупка, номерПротокола, null);

            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
        }

        /// <summary>
        /// Unlike the quotation variants, an application is never dropped for its price; only a
        /// null entry yields null. The participant is resolved through EnsureУчастник when
        /// participant info is present.
        /// </summary>
        ИнформацияОЗаявках CreateЗаявкаEZP(protocolEZP1TypeProtocolInfoApplicationInfo protocolEZPApplication)
        {
            if (protocolEZPApplication == null)
            {
                return null;
            }

            Поставщик участник = null;
            string цена = null;
            СтатусЗаявки статус = СтатусЗаявки.НеДопущена;

            if (protocolEZPApplication.appParticipantInfo != null)
            {
                участник = EnsureУчастник(protocolEZPApplication.appParticipantInfo);
            }

            // A missing block keeps НеДопущена with no price, while a single-application block
            // follows its admitted flag.
            switch (protocolEZPApplication.admittedInfo?.Item)
            {
                case null:
                    break;

                case protocolEZP1TypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo appAdmittedInfo:
                    статус = СтатусЗаявки.Допущена;
                    цена = appAdmittedInfo.price;
                    break;

                case protocolEZP1TypeProtocolInfoApplicationInfoAdmittedInfoSingleAppAdmittedInfo singleAppAdmittedInfo:
                    статус = singleAppAdmittedInfo.admitted ? СтатусЗаявки.Допущена : СтатусЗаявки.НеДопущена;
                    цена = singleAppAdmittedInfo.price;
                    break;

                case protocolEZP1TypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo appNotAdmittedInfo:
                    статус = СтатусЗаявки.НеДопущена;
                    break;

                // Any other admission block type counts as admitted, but it has no price.
                default:
                    статус = СтатусЗаявки.Допущена;
                    break;
            }

            // If цена is null or empty the sum stays null. A non-empty but unparsable price leaves
            // цена_ at 0, so "n/a" gives a sum of 0 rather than null.
            decimal.TryParse(цена, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal цена_);

            return new ИнформацияОЗаявках(
                new ИнформацияОЕдиничнойЗаявке(участник)
                {
                    Сумма = !string.IsNullOrEmpty(цена) ? цена_ : (decimal?)null
                },
                статус);
        }

        /// <summary>
        /// Same mapping as CreateЗаявкаEZP, except that an admitted entry is rated. The sum follows
        /// the same null-or-zero rules.
        /// </summary>
        ИнформацияОЗаявках CreateЗаявкаEZPFinal(protocolEZP2TypeProtocolInfoApplicationInfo protocolEZPFinalApplication)
        {
            if (protocolEZPFinalApplication == null)
            {
                return null;
            }

            Поставщик участник = null;
            string цена = null;
            СтатусЗаявки статус = СтатусЗаявки.НеДопущена;

            if (protocolEZPFinalApplication.appParticipantInfo != null)
            {
                участник = EnsureУчастник(protocolEZPFinalApplication.appParticipantInfo);
            }

            switch (protocolEZPFinalApplication.admittedInfo?.Item)
            {
                case null:
                    break;

                case protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo appAdmittedInfo:
                    // Rating 1 marks the winner; rating 2 or any other value gives Допущена.
                    статус = appAdmittedInfo.appRating == 1 ? СтатусЗаявки.ПризнанаПобедившей : СтатусЗаявки.Допущена;
                    цена = appAdmittedInfo.price;
                    break;

                case protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfoSingleAppAdmittedInfo singleAppAdmittedInfo:
                    статус = singleAppAdmittedInfo.admitted ? СтатусЗаявки.Допущена : СтатусЗаявки.НеДопущена;
                    цена = singleAppAdmittedInfo.price;
                    break;

                case protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo appNotAdmittedInfo:
                    статус = СтатусЗаявки.НеДопущена;
                    break;

                default:
                    статус = СтатусЗаявки.Допущена;
                    break;
            }

            decimal.TryParse(цена, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal цена_);

            return new ИнформацияОЗаявках(
                new ИнформацияОЕдиничнойЗаявке(участник)
                {
                    Сумма = !string.IsNullOrEmpty(цена) ? цена_ : (decimal?)null
                },
                статус);
        }

        /// <summary>
        /// Picks the first catalogue entry for a 44-FZ electronic request for proposals with
        /// unspecified subtype and case. FirstOrDefault returns null when nothing matches, and that
        /// null is passed on to MergeСпособЗакупки.
        /// </summary>
        СпособЗакупки GetСпособЗакупкиЗапросПредложенийЭлектронный()
        {
            return всеСпособыЗакупкиProvider()
                .FirstOrDefault(x =>
                       x.Закон == Закон.ФЗ_44
                    && x.ТипРазмещения == ТипРазмещения.ЗапросПредложений
                    && x.ПодтипРазмещения == ПодтипРазмещения.НеУказан
                    && x.СлучайРазмещения == СлучайРазмещения.НеУказан
                    && x.ВЭлектроннойФорме
                );
        }

        /// <summary>
        /// Runs the full EZT merge first. It then attaches participants from the protocol's
        /// participant section to the stored applications by matching application numbers.
        /// </summary>
        void Merge(Закупка закупка, protocolEZT2020FinalPartType protocolEZT)
        {
            if (protocolEZT == null)
            {
                return;
            }

            // The cast makes the call bind to the protocolEZT2020FinalType overload. Without it,
            // overload resolution would pick this same method and recurse.
            this.Merge(закупка, (protocolEZT2020FinalType)protocolEZT);

            // Iterates the purchase's stored applications. These are the ones just built when the
            // protocol had any, and otherwise those already present.
            foreach (var заявка in закупка.ExplicitSpecifiedПроведениеЗакупки.Заявки)
            {
                Поставщик участник = null;
                var номерЗаявки = заявка.ИнформацияОЕдиничнойЗаявке?.НомерЗаявки;

                if (!string.IsNullOrEmpty(номерЗаявки))
                {
                    // Matching is case-insensitive, so application number "A-12" pairs with
                    // participant "a-12". The result is null only when appParticipantsInfo is
                    // missing; otherwise it is a sequence that may hold zero or several entries.
                    var appParticipant = protocolEZT.appParticipantsInfo?.appParticipantInfo
                        .WithEnumerable()
                        .Where(x => номерЗаявки.Equals(x.appNumber, StringComparison.OrdinalIgnoreCase));

                    if (appParticipant != null)
                    {
                        // The whole matching sequence is handed to EnsureУчастник.
                        участник = EnsureУчастник(appParticipant);
                    }

                    // A null participant leaves any participant already on the application
                    // unchanged.
                    if (участник != null)
                    {
                        заявка.ИнформацияОЕдиничнойЗаявке.Участник = участник;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the EZK merge, using the EZT schema types, and also marks the
        /// purchase as an electronic quotation request.
        /// </summary>
        void Merge(Закупка закупка, protocolEZT2020FinalType protocolEZT)
        {
            if (protocolEZT == null)
            {
                return;
            }

            MergeСпособЗакупки(закупка, GetСпособЗакупкиЗапросКотировокЭлектронный());

            string номерПротокола = null;
            var датаПротокола = DateTime.MinValue;
            IList<ИнформацияОЗаявках> заявки;
            РезультатПроведения? результатПроведения = null;

            НомерИДатаПротоколаЭлектронныеЗакупки(protocolEZT.commonInfo, ref номерПротокола, ref датаПротокола);

            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = protocolEZT.commonInfo?.procedureDT.Date;

            // CreateЗаявкаEZT keeps the application number, which the FinalPart merge later
            // matches participants on.
            заявки = protocolEZT.protocolInfo?.applicationsInfo
                .WithEnumerable()
                .Select(z => CreateЗаявкаEZT(z))
                .Where(z => z != null)
                .ToList();

            if (protocolEZT.protocolInfo?.abandonedReason != null)
            {
                результатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protocolEZT.protocolInfo.abandonedReason);
            }

            if (заявки?.Count > 0)
            {
                результатПроведения = результатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);
            }

            UpdateДанныеПротокола(закупка, номерПротокола, результатПроведения);

            if (заявки?.Count > 0)
            {
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
            }
        }

        /// <summary>
        /// Mirrors CreateЗаявкаEZK. Status comes from the admitted block, an unparsable final price
        /// drops the entry, and no participant is attached here.
        /// </summary>
        ИнформацияОЗаявках CreateЗаявкаEZT(protocolEZT2020FinalTypeProtocolInfoApplicationInfo protocolEZKApplication)
        {
            if (protocolEZKApplication == null)
            {
                return null;
            }

            Поставщик участник = null;
            СтатусЗаявки статус = СтатусЗаявки.НеДопущена;
            decimal цена;

            switch (protocolEZKApplication.admittedInfo?.Item)
            {
                case protocolEZT2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo appAdmittedInfo:
                    if (appAdmittedInfo.admitted)
                    {
                        статус = PurchaseDataCalculator.CalculateСтатусЗаявки(appAdmittedInfo.admitted, appAdmittedInfo.appRating);
                    }
                    break;

                case protocolEZT2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppNotAdmittedInfo appNotAdmittedInfo:
                    статус = СтатусЗаявки.НеДопущена;
                    break;
            }

            if (!decimal.TryParse(protocolEZKApplication.finalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out цена))
            {
                return null;
            }

            return new ИнформацияОЗаявках(
                new ИнформацияОЕдиничнойЗаявке(участник)
                {
                    Сумма = цена,
                    НомерЗаявки = protocolEZKApplication.commonInfo.appNumber,
                },
                статус);
        }

        public void Merge(Закупка закупка, zfcs_protocolOK1Type purchaseData) { }

        public void Merge(Закупка закупка, zfcs_protocolOK2Type purchaseData) { }

        public void Merge(Закупка закупка, zfcs_protocolOKSingleAppType purchaseData) { }

        /// <summary>
        /// The evaluation protocol is merged only together with the first-stage OK1 protocol.
        /// Without OK1 the outcome is cleared, whatever protcolOK2 holds.
        /// </summary>
        public void Merge(Закупка закупка, zfcs_protocolOK2Type protcolOK2, zfcs_protocolOK1Type protcolOK1)
        {
            if (protcolOK1 != null)
            {
                OKРассотрениеИОценкаЗаявокMerge(закупка, protcolOK1, protcolOK2);
            }
            else
            {
                ОчиститьРезультатПроведения(закупка);
            }
        }

        /// <summary>
        /// A single-application protocol likewise needs OK1. Without it the outcome is cleared
        /// instead of merged.
        /// </summary>
        public void Merge(Закупка закупка, zfcs_protocolOKSingleAppType protcolOKSingleApp, zfcs_protocolOK1Type protcolOK1)
        {
            if (protcolOK1 != null)
            {
                OKРассмотрениеЕдинственнойЗаявкиMerge(закупка, protcolOK1, protcolOKSingleApp);
            }
            else
            {
                ОчиститьРезультатПроведения(закупка);
            }
        }
    }
}
