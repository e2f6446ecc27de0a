/*
 * Merges deserialized EIS protocol and notice objects (zfcs_* types) into a Закупка domain object.
 * The placement-result path records the registry number and may fill a missing conduct date. It
 * then picks an outcome from the admitted bids already stored on the purchase and from the
 * document's applications, so its result depends on bids loaded by an earlier merge. The
 * prolongation path rewrites the opening date and the application deadline. The lot-based protocol
 * merges share one pipeline: convert each application, drop unusable ones, normalise winners,
 * derive the result (the abandon reason first, then the bids), update protocol data and replace
 * the whole bid list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Utilities;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Класс для десериализации объектов, относящихся к протоколам, в формате xml.
    /// </summary>
    public partial class ProtocolXmlReader : УчастникXmlReader
    {
        /// <summary>
        /// A null document leaves the purchase untouched; otherwise the registry number is
        /// overwritten on every call, even when one is already set.
        /// </summary>
        private void Merge(Закупка закупка, zfcs_placementResultType notificationType)
        {
            if (notificationType == null)
                return;
            if (закупка.ИнформацияОбИнтеграцииСООС == null)
                закупка.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;
            if (закупка?.СпособЗакупки != null && закупка.ExplicitSpecifiedПроведениеЗакупки != null)
            {
                // The document's createDate is used only when no conduct date exists and the
                // method is an electronic Магазин placement; .Date drops the time of day, and an
                // existing date is never replaced.
                if (!закупка.ExplicitSpecifiedПроведениеЗакупки.ДатаПроведения.HasValue
                     && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Магазин
                     && закупка.СпособЗакупки.ВЭлектроннойФорме)
                    закупка.ExplicitSpecifiedПроведениеЗакупки.ДатаПроведения = notificationType.createDate.Date;
            }
            MergeРезультатРазмещения(закупка, notificationType);
        }

        /// <summary>
        /// Order matters: a non-Item1 result ends early, the price is lowered next, deviation
        /// handling gets the first say, and the rule based on the admitted count runs only if
        /// deviation handling set nothing.
        /// </summary>
        private void MergeРезультатРазмещения(Закупка закупка, zfcs_placementResultType notificationType)
        {
            // On this branch the outcome is set only when no stored bid is admitted; if any bid is
            // admitted, the existing result stays as it is.
            if (notificationType.result != zfcs_placementResultEnum.Item1)
            {
                УстановитьРезультатПриОтсутствииКонтракта(закупка);
                return;
            }
            ОбновитьЦенуПобедившейЗаявки(закупка, notificationType);
            // EnsureExplicitSpecifiedПроведениеЗакупки makes sure the conduct object exists, so
            // later steps can read ExplicitSpecifiedПроведениеЗакупки directly. The count comes
            // from stored bids, not from the document: three stored bids with two admitted give 2.
            var количествоДопущенных = закупка.EnsureExplicitSpecifiedПроведениеЗакупки().GetЗаявки().Count(z => z.Допущена);
            if (ОбработатьУклонениеОтЗаключенияКонтракта(закупка, notificationType, количествоДопущенных))
                return;
            УстановитьРезультатПоКоличествуДопущенныхЗаявок(закупка, количествоДопущенных);
        }

        private static void УстановитьРезультатПриОтсутствииКонтракта(Закупка закупка)
        {
            if (!закупка.EnsureExplicitSpecifiedПроведениеЗакупки().GetЗаявки().Any(z => z.Допущена))
                закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения = РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок;
        }

        /// <summary>
        /// Takes the journal number of the first application whose result is Item1, then the price
        /// of the first application with that number. If no application has Item1, the number is
        /// null and the lookup matches the first application with no journal number, if there is
        /// one.
        /// </summary>
        private static void ОбновитьЦенуПобедившейЗаявки(Закупка закупка, zfcs_placementResultType notificationType)
        {
            var номерПобедившейЗаявки = notificationType.applications.WithEnumerable()
                                                        .Where(x => x.result == zfcs_placementResultEnum.Item1)
                                                        .Select(x => x.journalNumber).FirstOrDefault();
            var ценаПобедителя = notificationType.applications.WithEnumerable()
                                                 .FirstOrDefault(x => x.journalNumber == номерПобедившейЗаявки)
                                                 .With(x => x.price).ToDecimalNull();
            if (ценаПобедителя.HasValue)
            {
                var цена = ценаПобедителя;
                var ценаКонтрактаЭТП = закупка.ПроведениеЗакупки.ЦенаКонтрактаЭТП;
                // The stored price can only go down: stored 1000 and winner 950 give 950, a winner
                // of 1050 changes nothing, and a null stored price is never filled here.
                if ((цена < ценаКонтрактаЭТП) && (цена != null && ценаКонтрактаЭТП != null))
                    закупка.ПроведениеЗакупки.ЦенаКонтрактаЭТП = ценаПобедителя;
            }
        }

        /// <summary>
        /// With one admitted bid, a result for which КонтрактТочноБудетЗаключен() is already true
        /// is checked first. With several admitted bids the result becomes "winner", and the method
        /// returns early.
        /// </summary>
        private void УстановитьРезультатПоКоличествуДопущенныхЗаявок(Закупка закупка, int количествоДопущенных)
        {
            if (количествоДопущенных == 1)
            {
                if (!закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения.КонтрактТочноБудетЗаключен())
                    закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком;
            }
            else if (количествоДопущенных > 1)
            {
                // A single-supplier result already on the purchase is kept even when several bids
                // are admitted.
                if (закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения != РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком)
                    закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения = РезультатПроведения.КонтрактБудетЗаключенСПобедителем;
                return;
            }
            // Only counts of 0 or 1 reach this point.
            var ДатаПроведения = закупка.ПроведениеЗакупки.ДатаПроведения;
            if (количествоДопущенных == 1)
                закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения = РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком;
            else if (количествоДопущенных == 0 && ДатаПроведения >= ВСТУПЛЕНИЕ_В_СИЛУ_140_ФЗ_ОТ_2014_06_04
                     && IsПодходитСпособЗакупки(закупка.СпособЗакупки, списокСпособовЗакупкиНетДопущенныхДатаБольше))
                закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения = РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию;
        }

        /// <summary>
        /// Returns true only when it has assigned a result, which tells the caller to skip the rule
        /// based on the admitted count.
        /// </summary>
        private static bool ОбработатьУклонениеОтЗаключенияКонтракта(Закупка закупка, zfcs_placementResultType notificationType, int количествоДопущенных)
        {
            var проведениеЗакупки = закупка.ExplicitSpecifiedПроведениеЗакупки;
            // (Deviations?.Any()).GetValueOrDefault() treats a missing deviation list the same as
            // an empty one; in either case nothing is decided here.
            if (проведениеЗакупки == null || !(проведениеЗакупки.Deviations?.Any()).GetValueOrDefault() || !notificationType.applications.Any())
                return false;
            // Picks the first application whose journal number appears in Deviations; a null
            // journal number is compared as an empty string.
            var уклонившаясяЗаявка = notificationType.applications.FirstOrDefault(x => закупка.ExplicitSpecifiedПроведениеЗакупки.Deviations.Contains(x.journalNumber ?? String.Empty));
            if (уклонившаясяЗаявка == null)
                return false;
            // If any other application has result Item1, the contract passes to the second
            // participant. For example, if the evader is "2" and "3" has Item1, the result is
            // КонтрактБудетЗаключенСоВторымУчастником.
            if (notificationType.applications.Any(x => x.journalNumber != уклонившаясяЗаявка.journalNumber && x.result == zfcs_placementResultEnum.Item1))
            {
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником;
                return true;
            }
            // If no other winner exists and exactly one stored bid is admitted, the supplier is
            // recorded as having evaded. With any other count the method returns false.
            if (количествоДопущенных == 1)
            {
                закупка.EnsureExplicitSpecifiedПроведениеЗакупки().РезультатПроведения = РезультатПроведения.КонтрактНеБудетЗаключенПоставщикУклонился;
                return true;
            }
            return false;
        }

        private bool IsПодходитСпособЗакупки(СпособЗакупки способЗакупки, СпособЗакупки[] списокСпособовЗакупки)
        {
            // Methods match by ТипРазмещения and ПодтипРазмещения, not by reference; an empty list
            // always gives false.
            return списокСпособовЗакупки.Any(x => x.ТипРазмещения == способЗакупки.ТипРазмещения && x.ПодтипРазмещения == способЗакупки.ПодтипРазмещения);
        }

        /// <summary>
        /// Объединяет данные из протокола рассмотрения и оценки заявок (zk) с объектом типа <see cref="Costs.Domain.Закупки.Закупка"/>,
        /// при этом данные из протокола становятся данными по заявкам участников, связанных с каждым лотом данной закупки
        /// </summary>
        /// <param name="закупка"></param>
        /// <param name="protcolZK"></param>
        public void Merge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZKType protcolZK)
        {
            ZKРассмотрениеИОценкаЗаявокMerge(закупка, protcolZK);
        }

        /// <summary>
        /// Объединяет данные из протокола рассмотрения и оценки заявок по результатам продления (zk_prolongation) с объектом типа <see cref="Costs.Domain.Закупки.Закупка"/>,
        /// при этом данные из протокола становятся данными по заявкам участников, связанных с каждым лотом данной закупки
        /// </summary>
        /// <param name="закупка"></param>
        /// <param name="protcolZKAfterProlong"></param>
        public void Merge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZKAfterProlongType protcolZKAfterProlong)
        {
            ZKРассмотрениеИОценкаЗаявокПоРезультатамПродленияMerge(закупка, protcolZKAfterProlong);
        }

        /// <summary>
        /// Переносит данные из объекта zfcs_purchaseProlongationZKType, содержащего информацию 
        /// о продлении подачи заявок на участие в запросе предложений в электронной форме, 
        /// в объект закупки
        /// </summary>
        /// <param name="mergeIn">Закупка, в которую переносятся данные</param>
        /// <param name="notificationType">Объект, из которого переносятся данные</param>
        public void Merge(Закупка mergeIn, zfcs_purchaseProlongationZKType notificationType)
        {
            // A null document leaves the purchase unchanged, including its registry number.
            if (notificationType == null)
                return;

            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;

            // Both ensure calls create the planning and procedure-information objects when they
            // are missing, so the assignments below cannot hit a null parent.
            var инфОПроцедуреЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();

            (инфОПроцедуреЗакупки.ВскрытиеЗаявок ?? (инфОПроцедуреЗакупки.ВскрытиеЗаявок = new ВскрытиеЗаявок())).ДатаВскрытияUtc = notificationType.openingProlongationDate.Date.AsLocalToUtc();

            // Unlike the opening date above, which is cut to a date before conversion, the
            // collecting deadline keeps its time of day and goes through
            // SystemLocalToTZLocalByOffsetFromMsk with tzMsk.
            инфОПроцедуреЗакупки.ДатаВремяОкончанияПодачиЗаявокLocal = notificationType.collectingProlongationDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
        }

        private void ZKРассмотрениеИОценкаЗаявокMerge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZKType protcolZK)
        {
            // Without a lot or applications the method returns at once, leaving the existing bids
            // and protocol data untouched.
            if (protcolZK.protocolLot == null || protcolZK.protocolLot.applications == null || protcolZK.protocolLot.applications.Count() == 0)
                return;
            string номерПротокола = null;
            IList<ИнформацияОЗаявках> информацияОЗаявках;
            РезультатПроведения? результат = null;
            номерПротокола = protcolZK.protocolNumber;
            var датаПротокола = protcolZK.signDate;
            // CreateЗаявкаZK returns null for a null application, a missing participant or an
            // unparseable price, and those are filtered out. For example, three applications with
            // one price "abc" give two bids.
            информацияОЗаявках = protcolZK.protocolLot.applications.Select(z =>
                                                                               CreateЗаявкаZK(z)
                                                                          ).Where(z => z != null).ToList();
            // If every application is rejected, nothing on the purchase changes; the earlier
            // Заявки are kept.
            if (информацияОЗаявках.Count == 0)
                return;
            // Winner statuses are normalised before the result is calculated, because the fallback
            // calculation reads the bid statuses.
            ОднуПризнаннуюПобедившейВДопущенную(информацияОЗаявках);
            // The abandon reason takes precedence. The bid-based calculation runs only when there
            // is no reason or the reason-based calculation returns null.
            if (protcolZK.protocolLot.abandonedReason != null)
                результат = PurchaseDataCalculator.CalculateРезультатПроведения(protcolZK.protocolLot.abandonedReason);
            результат = результат ??
                        PurchaseDataCalculator.CalculateРезультатПроведения(информацияОЗаявках);
            UpdateДанныеПротокола(закупка, номерПротокола, результат);
            // The bid list is replaced as a whole, not merged, after UpdateДанныеПротокола has
            // run.
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = информацияОЗаявках;
        }

        /// <summary>
        /// Follows the same steps and early exits as ZKРассмотрениеИОценкаЗаявокMerge; only the
        /// converter used for after-prolongation applications differs.
        /// </summary>
        private void ZKРассмотрениеИОценкаЗаявокПоРезультатамПродленияMerge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZKAfterProlongType protcolZKAfterProlong)
        {
            if (protcolZKAfterProlong.protocolLot == null || protcolZKAfterProlong.protocolLot.applications == null || protcolZKAfterProlong.protocolLot.applications.Count() == 0)
                return;
            string номерПротокола = null;
            IList<ИнформацияОЗаявках> информацияОЗаявках;
            РезультатПроведения? результат = null;
            номерПротокола = protcolZKAfterProlong.protocolNumber;
            var датаПротокола = protcolZKAfterProlong.signDate;
            информацияОЗаявках = protcolZKAfterProlong.protocolLot.applications.Select(z =>
                                                                                           CreateЗаявкаZKAfterProlong(z)
                                                                                      ).Where(z => z != null).ToList();
            // An empty result after filtering leaves the purchase's protocol data and bids as they
            // were.
            if (информацияОЗаявках.Count == 0)
                return;
            ОднуПризнаннуюПобедившейВДопущенную(информацияОЗаявках);
            if (protcolZKAfterProlong.protocolLot.abandonedReason != null)
                результат = PurchaseDataCalculator.CalculateРезультатПроведения(protcolZKAfterProlong.protocolLot.abandonedReason);
            результат = результат ??
                        PurchaseDataCalculator.CalculateРезультатПроведения(информацияОЗаявках);
            UpdateДанныеПротокола(закупка, номерПротокола, результат);
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = информацияОЗаявках;
        }

        /// <summary>
        /// Turns one protocol application into a bid with a participant, an amount and an admission
        /// status, or returns null when either of the first two cannot be obtained.
        /// </summary>
        private ИнформацияОЗаявках CreateЗаявкаZK(zfcs_protocolZKTypeProtocolLotApplication protocolZKApplication)
        {
            if (protocolZKApplication == null)
                return null;
            Поставщик участник = null;
            if (protocolZKApplication.appParticipant != null)
            {
                // EnsureУчастник runs before the price is checked, so the participant is resolved
                // even when the application is later dropped for a bad price.
                участник = EnsureУчастник(protocolZKApplication.appParticipant);
            }
            var цена = protocolZKApplication.price;
            var статусЗаявки = PurchaseDataCalculator.CalculateСтатусЗаявки(protocolZKApplication.admittedInfo);
            decimal decCost;
            // NumberStyles.Any with InvariantInfo reads a comma as a group separator, so
            // "1,250.00" gives 1250.00. A null or empty price fails TryParse and the application
            // is dropped.
            if (участник == null || !Decimal.TryParse(цена, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out decCost))
                return null;

            var информацияОЕдиничнойЗаявке = new ИнформацияОЕдиничнойЗаявке(участник) { Сумма = decCost };

            var sourceObject = new ИнформацияОЗаявках(информацияОЕдиничнойЗаявке, статусЗаявки);

            return sourceObject;
        }

        /// <summary>
        /// Same conversion as CreateЗаявкаZK for the after-prolongation application type: a null
        /// application, a missing participant or an unparseable price yields null.
        /// </summary>
        private ИнформацияОЗаявках CreateЗаявкаZKAfterProlong(zfcs_protocolZKAfterProlongTypeProtocolLotApplication protocolZKAfterProlongApplication)
        {
            if (protocolZKAfterProlongApplication == null)
                return null;
            Поставщик участник = null;
            if (protocolZKAfterProlongApplication.appParticipant != null)
            {
                участник = EnsureУчастник(protocolZKAfterProlongApplication.appParticipant);
            }
            var цена = protocolZKAfterProlongApplication.price;
            var статусЗаявки = PurchaseDataCalculator.CalculateСтатусЗаявки(protocolZKAfterProlongApplication.admittedInfo);
            decimal decCost;
            // The same invariant-culture parsing applies here: "1,250.00" gives 1250.00, and a
            // non-numeric price drops the application.
            if (участник == null || !Decimal.TryParse(цена, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out decCost))
                return null;

            var информацияОЕдиничнойЗаявке = new ИнформацияОЕдиничнойЗаявке(участник) { Сумма = decCost };

            var sourceObject = new ИнформацияОЗаявках(информацияОЕдиничнойЗаявке, статусЗаявки);

            return sourceObject;
        }

        /// <summary>
        /// Объединяет данные из итогового протокола запроса предложений в электронной форме (zp) с объектом типа <see cref="Costs.Domain.Закупки.Закупка"/>,
        /// при этом данные из протокола становятся данными по заявкам участников, связанных с каждым лотом данной закупки
        /// </summary>
        /// <param name="закупка"></param>
        /// <param name="protcolZP"></param>
        public void Merge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZPType protcolZP)
        {
            ZPПроведениеMerge(закупка, protcolZP);
        }

        /// <summary>
        /// Объединяет данные из итогового протокола запроса предложений в электронной форме (zp_final) 
        /// с объектом типа <see cref="Costs.Domain.Закупки.Закупка"/>,
        /// при этом данные из протокола становятся данными по заявкам участников, связанных с каждым лотом данной закупки
        /// </summary>
        /// <param name="закупка"></param>
        /// <param name="protocolZP"></param>
        public void Merge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZPFinalType protocolZP)
        {
            ZPFinalПроведениеMerge(закупка, protocolZP);
        }

        /// <summary>
        /// Uses the same pipeline as the ZK merges, with CreateЗаявкаZPFinal as the converter:
        /// filtering, winner normalisation, result from the abandon reason or the bids, then
        /// protocol update and bid replacement.
        /// </summary>
        private void ZPFinalПроведениеMerge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolZPFinalType protcolZPFinal)
        {
            if (protcolZPFinal.protocolLot == null || protcolZPFinal.protocolLot.applications == null || protcolZPFinal.protocolLot.applications.Count() == 0)
                return;
            string номерПротокола = null;
            IList<ИнформацияОЗаявках> информацияОЗаявках;
            РезультатПроведения? результат = null;
            номерПротокола = protcolZPFinal.protocolNumber;
            var датаПротокола = protcolZPFinal.signDate;
            информацияОЗаявках = protcolZPFinal.protocolLot.applications.Select(z =>
                                                                                    CreateЗаявкаZPFinal(z)
                                                                               ).Where(z => z != null).ToList();
            // When no application survives conversion, the purchase keeps its current bids and
            // result.
            if (информацияОЗаявках.Count == 0)
                return;
            ОднуПризнаннуюПобедившейВДопущенную(информацияОЗаявках);
            // As in the ZK merges, an abandon reason on the lot decides the result before the bids
            // are considered.
            if (protcolZPFinal.protocolLot.abandonedReason != null)
                результат = PurchaseDataCalculator.CalculateРезультатПроведения(protcolZPFinal.protocolLot.abandonedReason);
            результат = результат ??
                        PurchaseDataCalculator.CalculateРезультатПроведения(информацияОЗаявках);
            UpdateДанныеПротокола(закупка, номерПротокола, результат);
            // Replaces the whole bid list after UpdateДанныеПротокола has recorded the protocol
            // number and result.
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = информацияОЗаявках;
        }
    }
}
