/*
 * Applies deserialized protocol objects to a purchase (Закупка) as part of the partial
 * ProtocolXmlReader class. OrderProtocols gives each protocol type a numeric rank so that a batch
 * can be applied in a stable sequence. MergeProtocol then routes each object by its runtime type
 * to the matching Merge overload. The ZP handler turns application entries into bid records with a
 * winner or not-admitted status, derives a procedure result and writes both onto the purchase,
 * while the deviation and evasion handlers only record journal numbers or a refusal result. Shared
 * state lives on the purchase itself and on the reader's validationResult, where unsupported types
 * are reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Справочники;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using System.Globalization;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class ProtocolXmlReader : УчастникXmlReader
    {
        /// <summary>
        /// Fixed calendar date held as a static readonly value, so it is set once during type
        /// initialisation and cannot be reassigned by any caller.
        /// </summary>
        public static readonly DateTime ВСТУПЛЕНИЕ_В_СИЛУ_140_ФЗ_ОТ_2014_06_04 = new DateTime(2014, 6, 4);

        /// <summary>
        /// Applies a ZP protocol: the usable applications become the purchase's bids, and the
        /// protocol number and derived result go through UpdateДанныеПротокола. Nothing on the
        /// purchase changes if the protocol has no lot, has no applications, or has no application
        /// that can be turned into a bid.
        /// </summary>
        private void ZPПроведениеMerge(
            Domain.Закупки.Закупка закупка,
            zfcs_protocolZPType protcolZP)
        {
            // Нулевой протокол или без заявок
            if (protcolZP.protocolLot == null || protcolZP.protocolLot.applications == null || protcolZP.protocolLot.applications.Count() == 0)
            {
                // Returning before any write leaves the purchase as earlier protocols left it, so
                // an empty ZP protocol does not overwrite bids already assigned.
                return;
            }

            string номерПриказа = null;

            IList<Domain.Закупки.ИнформацияОЗаявках> заявки;
            Domain.Закупки.РезультатПроведения? newРезультатПроведения = null;

            номерПриказа = protcolZP.protocolNumber;
            // Each application is mapped by CreateЗаявкаZP, and the nulls it returns for unusable
            // entries (no participant or an unparsable price) are dropped. ToList materialises the
            // result once, so every later step sees the same list. For example, three applications
            // where one has a null price give a two-item list.
            заявки = protcolZP.protocolLot.applications.
                Select(z => CreateЗаявкаZP(z)).
                Where(z => z != null).
                ToList();

            // This second empty check covers applications that existed but were all filtered out,
            // for example because every price failed to parse.
            if (заявки.Count == 0)
            {
                return;
            }

            // Runs on the bid list before the result is derived, so the result calculation and the
            // stored bids both see the list as this call leaves it.
            ОднуПризнаннуюПобедившейВДопущенную(заявки);

            // выставляем
            if (protcolZP.protocolLot.abandonedReason != null)
            {
                newРезультатПроведения = PurchaseDataCalculator.CalculateРезультатПроведения(protcolZP.protocolLot.abandonedReason);
            }
            // The ?? keeps a non-null result taken from the abandonment reason. With no
            // abandonedReason the branch above is skipped, and the result comes solely from the
            // bid list.
            newРезультатПроведения = newРезультатПроведения ?? PurchaseDataCalculator.CalculateРезультатПроведения(заявки);

            UpdateДанныеПротокола(
                закупка,
                номерПриказа, newРезультатПроведения);

            // The whole list is assigned to Заявки after the protocol data is updated. When
            // several ZP protocols are merged, the last one that produced bids is the one assigned
            // here.
            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Заявки = заявки;
        }

        /// <summary>
        /// Builds one bid record from a ZP application. It returns null when the entry is null, has
        /// no participant, or has a price that does not parse, and the caller filters those nulls
        /// out.
        /// </summary>
        private Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаZP(zfcs_protocolZPTypeProtocolLotApplication protocolZPApplication)
        {
            if (protocolZPApplication == null)
            {
                return null;
            }

            Поставщик поставщик = null;

            if (protocolZPApplication.appParticipant != null)
            {
                // The participant is resolved through EnsureУчастник. Without a participant the
                // application is rejected by the check below.
                поставщик = this.EnsureУчастник(protocolZPApplication.appParticipant);
            }

            string цена = protocolZPApplication.price;
            // The status is winner when bestOffer is true with bestOfferSpecified set, or when
            // appRating equals 1 with appRatingSpecified set. The Specified flags matter because
            // an unset value field still holds a default. Every other application, including one
            // ranked second, is marked НеДопущена. For example, appRating 1 with
            // appRatingSpecified false and no best offer gives НеДопущена.
            var статус = (protocolZPApplication.bestOffer && protocolZPApplication.bestOfferSpecified) ||
                         (protocolZPApplication.appRating == 1 && protocolZPApplication.appRatingSpecified)
                             ? Domain.Закупки.СтатусЗаявки.ПризнанаПобедившей
                             : Domain.Закупки.СтатусЗаявки.НеДопущена;

            decimal цена2;
            // The price is parsed with NumberStyles.Any under the invariant culture, so a point is
            // the decimal separator whatever the server locale; "12500.75" gives 12500.75. A null
            // or empty price fails TryParse and the application is dropped.
            if (поставщик == null || !decimal.TryParse(цена, NumberStyles.Any, CultureInfo.InvariantCulture, out цена2))
            {
                return null;
            }

            // The parsed amount is stored as Сумма on the single-bid info, which is then wrapped
            // together with the status into the bid record.
            var инфо = new Domain.Закупки.ИнформацияОЕдиничнойЗаявке(поставщик)
            {
                Сумма = цена2
            };

            return new Domain.Закупки.ИнформацияОЗаявках(инфо, статус);
        }

        /// <summary>
        /// Same mapping as CreateЗаявкаZP, but for the application type of the final ZP protocol.
        /// It uses identical null, participant, status and price rules, so a change to one should
        /// be mirrored in the other.
        /// </summary>
        private Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаZPFinal(zfcs_protocolZPFinalTypeProtocolLotApplication protocolZPFinalApplication)
        {
            if (protocolZPFinalApplication == null)
            {
                return null;
            }

            Поставщик поставщик = null;

            if (protocolZPFinalApplication.appParticipant != null)
            {
                поставщик = this.EnsureУчастник(protocolZPFinalApplication.appParticipant);
            }

            string цена = protocolZPFinalApplication.price;
            var статус = (protocolZPFinalApplication.bestOffer && protocolZPFinalApplication.bestOfferSpecified) ||
                         (protocolZPFinalApplication.appRating == 1 && protocolZPFinalApplication.appRatingSpecified)
                             ? Domain.Закупки.СтатусЗаявки.ПризнанаПобедившей
                             : Domain.Закупки.СтатусЗаявки.НеДопущена;

            decimal цена2;
            if (поставщик == null || !decimal.TryParse(цена, NumberStyles.Any, CultureInfo.InvariantCulture, out цена2))
            {
                return null;
            }

            var инфо = new Domain.Закупки.ИнформацияОЕдиничнойЗаявке(поставщик)
            {
                Сумма = цена2
            };

            return new Domain.Закупки.ИнформацияОЗаявках(инфо, статус);
        }

        /// <summary>
        /// Returns the protocols sorted by a rank per type so they can be merged in sequence. Lower
        /// ranks come first, and types not listed get 1000 and go last. Since OrderBy is a stable
        /// sort, protocols of equal rank keep their input order. For example, a cancel protocol
        /// (101), a ZP protocol (40) and a final ZP protocol (50) come out as ZP, final ZP, cancel.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<object> OrderProtocols(System.Collections.Generic.IEnumerable<object> xmls)
        {
            // The ternary chain is tested top to bottom, and the first matching type fixes the
            // rank. Cancellation protocols rank 101, just above prolongations at 100, so they sort
            // after every other listed type. Deviation protocols rank 90 and evasion protocols
            // rank 80.
            return xmls.OrderBy(x =>
                                x is zfcs_protocolCancelType || x is protocolCancelType1 ? 101 :
                                x is zfcs_protocolDeviationType || x is protocolDeviationType ? 90 :
                                x is zfcs_protocolEvasionType ? 80 :

                                x is zfcs_protocolEF1Type ? 0 :
                                x is protocolEZK1Type ? 0 :
                                x is protocolEZK2Type ? 0 :
                                x is zfcs_protocolOK1Type ? 0 :
                                x is zfcs_protocolOK2Type ? 0 :
                                x is zfcs_protocolOKOU2Type ? 0 :
                                x is zfcs_protocolOKOU3Type ? 0 :

                                x is zfcs_protocolEF2Type ? 10 :
                                x is zfcs_protocolEF3Type ? 10 :
                                x is protocolEOK1Type ? 10 :
                                x is protocolEOK2Type ? 10 :
                                x is protocolEOK3Type ? 10 :
                                x is zfcs_protocolOKOU2Type ? 10 :
                                x is zfcs_protocolOKOU3Type ? 10 :

                                x is protocolEZK2020FinalPartType ? 20 :
                                x is protocolEOK2020FinalPartType ? 20 :

                                x is protocolEOK2020SecondSectionsPartType ? 30 :
                                x is protocolEF2020SubmitOffersType ? 30 :
                                x is zfcs_protocolZKType ? 30 :
                                x is zfcs_protocolZKAfterProlongType ? 30 :
                                x is protocolEOKSingleAppType ? 30 :
                                x is zfcs_protocolOKSingleAppType ? 30 :
                                x is zfcs_protocolOKOUSingleAppType ? 30 :

                                x is zfcs_protocolZPType ? 40 :

                                x is protocolEZK2020FinalType ? 50 :
                                x is protocolEOK2020FinalType ? 50 :
                                x is protocolEOK2020SecondSectionsType ? 50 :
                                x is protocolEOK2020FirstSectionsType ? 50 :
                                x is protocolEF2020FinalType ? 50 :
                                x is noticeApplicationCancelType ? 50 :
                                x is zfcs_protocolZPFinalType ? 50 :
                                x is protocolEZT2020FinalPartType ? 50 :

                                x is zfcs_protocolEFInvalidationType ? 80 :
                                x is prolongationEZKType ? 80 :
                                x is protocolEZT2020FinalType ? 80 :
                                x is protocolEZP1Type ? 80 :
                                x is protocolEZP2Type ? 80 :
                                x is zfcs_protocolEFSingleAppType ? 80 :
                                x is zfcs_protocolEFSinglePartType ? 80 :
                                x is zfcs_placementResultType ? 80 :
                                x is protocolEOKOU1Type ? 80 :
                                x is protocolEOKOU2Type ? 80 :
                                x is protocolEOKOUSingleAppType ? 80 :
                                x is protocolEOKOUSinglePartType ? 80 :
                                x is protocolEOKOU3Type ? 80 :
                                x is protocolEOKSinglePartType ? 80 :

                                x is zfcs_purchaseProlongationOKType ? 100 :
                                x is zfcs_purchaseProlongationZKType ? 100 :

                                1000);
        }

        /// <summary>
        /// Routes one protocol object to the Merge overload for its runtime type through a fixed
        /// chain of as-casts; the first successful cast handles it and returns. The argument must
        /// not be null, because every cast would then fail and the final xml.GetType() would throw.
        /// </summary>
        private void MergeProtocol(Domain.Закупки.Закупка закупка, object xml)
        {
            var protocol = xml as zfcs_placementResultType;
            if (protocol != null)
            {
                this.Merge(закупка, protocol);
                return;
            }

            var protocol2 = xml as zfcs_purchaseProlongationOKType;
            if (protocol2 != null)
            {
                this.Merge(закупка, protocol2);
                return;
            }

            var protocol3 = xml as zfcs_purchaseProlongationZKType;
            if (protocol3 != null)
            {
                this.Merge(закупка, protocol3);
                return;
            }

            var protocol4 = xml as zfcs_protocolCancelType;
            if (protocol4 != null)
            {
                this.Merge(закупка, protocol4);
                return;
            }

            var protocol5 = xml as zfcs_protocolEF1Type;
            if (protocol5 != null)
            {
                this.Merge(закупка, protocol5);
                return;
            }

            var protocol6 = xml as protocolEZK1Type;
            if (protocol6 != null)
            {
                this.Merge(закупка, protocol6);
                return;
            }

            var protocol7 = xml as protocolEZK2Type;
            if (protocol7 != null)
            {
                this.Merge(закупка, protocol7);
                return;
            }

            var protocol8 = xml as protocolEZK2020FinalPartType;
            if (protocol8 != null)
            {
                this.Merge(закупка, protocol8);
                return;
            }

            var protocol9 = xml as protocolEOK2020FinalPartType;
            if (protocol9 != null)
            {
                this.Merge(закупка, protocol9);
                return;
            }

            var protocol10 = xml as protocolEZK2020FinalType;
            if (protocol10 != null)
            {
                this.Merge(закупка, protocol10);
                return;
            }

            var protocol11 = xml as protocolEOK2020FinalType;
            if (protocol11 != null)
            {
                this.Merge(закупка, protocol11);
                return;
            }

            var protocol12 = xml as protocolEOK2020SecondSectionsPartType;
            if (protocol12 != null)
            {
                this.Merge(закупка, protocol12);
                return;
            }

            var protocol13 = xml as protocolEOK2020SecondSectionsType;
            if (protocol13 != null)
            {
                this.Merge(закупка, protocol13);
                return;
            }

            var protocol14 = xml as protocolEOK2020FirstSectionsType;
            if (protocol14 != null)
            {
                this.Merge(закупка, protocol14);
                return;
            }

            var protocol15 = xml as protocolEF2020SubmitOffersType;
            if (protocol15 != null)
            {
                this.Merge(закупка, protocol15);
                return;
            }

            var protocol16 = xml as protocolEF2020FinalType;
            if (protocol16 != null)
            {
                this.Merge(закупка, protocol16);
                return;
            }

            var protocol17 = xml as noticeApplicationCancelType;
            if (protocol17 != null)
            {
                this.Merge(закупка, protocol17);
                return;
            }

            var protocol18 = xml as protocolEZT2020FinalPartType;
            if (protocol18 != null)
            {
                this.Merge(закупка, protocol18);
                return;
            }

            var protocol19 = xml as protocolEZT2020FinalType;
            if (protocol19 != null)
            {
                this.Merge(закупка, protocol19);
                return;
            }

            var protocol20 = xml as prolongationEZKType;
            if (protocol20 != null)
            {
                this.Merge(закупка, protocol20);
                return;
            }

            var protocolEZP1 = xml as protocolEZP1Type;
            if (protocolEZP1 != null)
            {
                this.Merge(закупка, protocolEZP1);
                return;
            }

            var protocolEZP2 = xml as protocolEZP2Type;
            if (protocolEZP2 != null)
            {
                this.Merge(закупка, protocolEZP2);
                return;
            }

            var protocolEF2 = xml as zfcs_protocolEF2Type;
            if (protocolEF2 != null)
            {
                this.Merge(закупка, protocolEF2);
                return;
            }

            var protocolEF3 = xml as zfcs_protocolEF3Type;
            if (protocolEF3 != null)
            {
                this.Merge(закупка, protocolEF3);
                return;
            }

            var protocolEF4 = xml as zfcs_protocolEFInvalidationType;
            if (protocolEF4 != null)
            {
                this.Merge(закупка, protocolEF4);
                return;
            }

            var protocol21 = xml as zfcs_protocolEFSingleAppType;
            if (protocol21 != null)
            {
                this.Merge(закупка, protocol21);
                return;
            }

            var protocol22 = xml as zfcs_protocolEFSinglePartType;
            if (protocol22 != null)
            {
                this.Merge(закупка, protocol22);
                return;
            }

            var protocol23 = xml as zfcs_protocolEvasionType;
            if (protocol23 != null)
            {
                this.Merge(закупка, protocol23);
                return;
            }

            var protocol24 = xml as zfcs_protocolDeviationType;
            if (protocol24 != null)
            {
                this.Merge(закупка, protocol24);
                return;
            }

            var protocol25 = xml as protocolDeviationType;
            if (protocol25 != null)
            {
                this.Merge(закупка, protocol25);
                return;
            }

            var protocol26 = xml as zfcs_protocolOK1Type;
            if (protocol26 != null)
            {
                this.Merge(закупка, protocol26);
                return;
            }

            var protocol27 = xml as zfcs_protocolOK2Type;
            if (protocol27 != null)
            {
                this.Merge(закупка, protocol27);
                return;
            }

            var protocol28 = xml as zfcs_protocolOKOU2Type;
            if (protocol28 != null)
            {
                this.Merge(закупка, protocol28);
                return;
            }

            var protocol29 = xml as zfcs_protocolOKOU3Type;
            if (protocol29 != null)
            {
                this.Merge(закупка, protocol29);
                return;
            }

            var protocol30 = xml as zfcs_protocolOKOUSingleAppType;
            if (protocol30 != null)
            {
                this.Merge(закупка, protocol30);
                return;
            }

            var protocol31 = xml as zfcs_protocolOKSingleAppType;
            if (protocol31 != null)
            {
                this.Merge(закупка, protocol31);
                return;
            }

            var protocol32 = xml as zfcs_protocolZKType;
            if (protocol32 != null)
            {
                this.Merge(закупка, protocol32);
                return;
            }

            var protocol33 = xml as zfcs_protocolZKAfterProlongType;
            if (protocol33 != null)
            {
                this.Merge(закупка, protocol33);
                return;
            }

            var protocol34 = xml as zfcs_protocolZPType;
            if (protocol34 != null)
            {
                this.Merge(закупка, protocol34);
                return;
            }

            var protocol35 = xml as zfcs_protocolZPFinalType;
            if (protocol35 != null)
            {
                this.Merge(закупка, protocol35);
                return;
            }

            var protocol36 = xml as protocolEOKSingleAppType;
            if (protocol36 != null)
            {
                this.Merge(закупка, protocol36);
                return;
            }

            var protocol37 = xml as protocolEOK1Type;
            if (protocol37 != null)
            {
                this.Merge(закупка, protocol37);
                return;
            }

            var protocol38 = xml as protocolEOK2Type;
            if (protocol38 != null)
            {
                this.Merge(закупка, protocol38);
                return;
            }

            var protocol39 = xml as protocolEOK3Type;
            if (protocol39 != null)
            {
                this.Merge(закупка, protocol39);
                return;
            }


            var protocol40 = xml as protocolEOKOUSinglePartType;
            if (protocol40 != null)
            {
                this.Merge(закупка, protocol40);
                return;
            }

            var protocol41 = xml as protocolEOKOUSingleAppType;
            if (protocol41 != null)
            {
                this.Merge(закупка, protocol41);
                return;
            }

            var protocol42 = xml as protocolEOKOU1Type;
            if (protocol42 != null)
            {
                this.Merge(закупка, protocol42);
                return;
            }

            var protocol43 = xml as protocolEOKOU2Type;
            if (protocol43 != null)
            {
                this.Merge(закупка, protocol43);
                return;
            }

            var protocol44 = xml as protocolEOKOU3Type;
            if (protocol44 != null)
            {
                this.Merge(закупка, protocol44);
                return;
            }

            var protocol45 = xml as protocolCancelType1;
            if (protocol45 != null)
            {
                this.Merge(закупка, protocol45);
                return;
            }

            var protocol46 = xml as protocolEOKSinglePartType;
            if (protocol46 != null)
            {
                this.Merge(закупка, protocol46);
                return;
            }

            // A type with no branch does not throw. Instead, an error naming its runtime type is
            // added to validationResult, and the purchase is left unchanged.
            this.validationResult.AddError("Тип протокола {0} не поддерживается", xml.GetType().Name);
        }

        public void Merge(Domain.Закупки.Закупка закупка, zfcs_protocolDeviationType protocolDeviation)
        {
            // The null-conditional chain yields null when the lot or application is absent, and
            // the helper then ignores it, so a partial deviation protocol changes nothing.
            this.УклонениеОтЗаключенияКонтрактаMerge(закупка, protocolDeviation.protocolLot?.application?.journalNumber);
        }

        public void Merge(Domain.Закупки.Закупка закупка, protocolDeviationType protocolDeviation)
        {
            // This deviation schema carries the journal number under protocolInfo.applicationInfo,
            // and it follows the same null handling as the overload above.
            this.УклонениеОтЗаключенияКонтрактаMerge(закупка, protocolDeviation.protocolInfo?.applicationInfo?.journalNumber);
        }

        public void Merge(Domain.Закупки.Закупка закупка, zfcs_protocolEvasionType protocolEvasion)
        {
            // Evasion protocols set a procedure result instead of recording a journal number.
            this.ОтказОтЗаключенияКонтрактаMerge(закупка, protocolEvasion);
        }

        /// <summary>
        /// The empty body means a cancellation protocol of this type passes dispatch without
        /// touching the purchase and without adding a validation error.
        /// </summary>
        public void Merge(Domain.Закупки.Закупка закупка, protocolCancelType1 purchaseData)
        {
        }

        /// <summary>
        /// The other cancellation schema is handled the same way: it is accepted and has no effect
        /// on the purchase.
        /// </summary>
        public void Merge(Domain.Закупки.Закупка закупка, zfcs_protocolCancelType purchaseData)
        {
        }

        /// <summary>
        /// Sets the procedure result from an evasion protocol's refusal fact. A missing lot,
        /// refusal fact or foundation leaves the purchase unchanged.
        /// </summary>
        private void ОтказОтЗаключенияКонтрактаMerge(Costs.Domain.Закупки.Закупка закупка, zfcs_protocolEvasionType protcolEvasion)
        {
            string номерПриказа = null;

            if (protcolEvasion.protocolLot == null ||
                protcolEvasion.protocolLot.refusalFact == null ||
                protcolEvasion.protocolLot.refusalFact.foundation == null)
            {
                return;
            }

            номерПриказа = protcolEvasion.protocolNumber;

            // A foundation whose GetId() returns 606 gives
            // КонтрактНеБудетЗаключенЗаказчикОтказался. Any other id gives
            // КонтрактНеБудетЗаключенПоставщикУклонился, so any other foundation falls into the
            // supplier branch.
            UpdateДанныеПротокола(
                закупка,
                номерПриказа,
                protcolEvasion.protocolLot.refusalFact.foundation.GetId() == 606 ? Domain.Закупки.РезультатПроведения.КонтрактНеБудетЗаключенЗаказчикОтказался : Domain.Закупки.РезультатПроведения.КонтрактНеБудетЗаключенПоставщикУклонился);
        }

        /// <summary>
        /// Records an application journal number in the purchase's Deviations. Null or empty
        /// numbers are skipped, so absent data adds nothing.
        /// </summary>
        private void УклонениеОтЗаключенияКонтрактаMerge(Costs.Domain.Закупки.Закупка закупка, string номерЗаявки)
        {
            if (String.IsNullOrEmpty(номерЗаявки))
            {
                return;
            }

            закупка.EnsureExplicitSpecifiedПроведениеЗакупки().Deviations.Add(номерЗаявки);
        }

        /// <summary>
        /// Lets the final EF2020 protocol's application type share the mapping in
        /// CreateЗаявкаEF2020.
        /// </summary>
        private Costs.Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаFromEF2020Final(protocolEF2020FinalTypeProtocolInfoApplicationInfo z)
        {
            return CreateЗаявкаEF2020(z);
        }

        /// <summary>
        /// Reads an admission field that may hold values of several types. Null gives not admitted
        /// with no reason, and a boxed bool gives its own value with no reason. A
        /// zfcs_appRejectedReasonType gives not admitted with a reason, and any other object counts
        /// as admitted. For example, a boxed false gives (false, null).
        /// </summary>
        internal static (bool isAdmitted, string reason) ParseAdmissionResult(object x)
        {
            if (x == null)
            {
                return (false, null);
            }
            else if (x.GetType() == typeof(bool))
            {
                return ((bool)x, null);
            }
            else if (x is zfcs_appRejectedReasonType appRejectedReason)
            {
                // The as string cast yields null instead of throwing when Item holds a non-string
                // value, so such a rejection is returned with a null reason.
                var appRejectedReasonStr = appRejectedReason.nsiRejectReason.Item as string;
                return (false, appRejectedReasonStr);
            }
            else
            {
                return (true, null);
            }
        }

        /// <summary>
        /// Lets the final EOK2020 protocol's application type share the mapping in CreateЗаявкаEOK.
        /// </summary>
        private Costs.Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаFromEOK2020Final(protocolEOK2020FinalTypeProtocolInfoApplicationInfo z)
        {
            return CreateЗаявкаEOK(z);
        }

        /// <summary>
        /// Lets the EOK2020 second-sections application type share the mapping in
        /// CreateЗаявкаEOKSST.
        /// </summary>
        private Costs.Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаFromEOK2020SecondSections(protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfo z)
        {
            return CreateЗаявкаEOKSST(z);
        }

        /// <summary>
        /// Lets the EZK1 application type share the mapping in CreateЗаявкаEZKТолькоРассмотрение.
        /// </summary>
        private Costs.Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаFromEZK1(protocolEZK1TypeProtocolInfoApplicationInfo z)
        {
            return CreateЗаявкаEZKТолькоРассмотрение(z);
        }

        /// <summary>
        /// Lets the final EZK2020 protocol's application type share the mapping in CreateЗаявкаEZK.
        /// </summary>
        private Costs.Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаFromEZK2020Final(protocolEZK2020FinalTypeProtocolInfoApplicationInfo z)
        {
            return CreateЗаявкаEZK(z);
        }

        /// <summary>
        /// Lets the final EZT2020 protocol's application type share the mapping in CreateЗаявкаEZT.
        /// </summary>
        private Costs.Domain.Закупки.ИнформацияОЗаявках CreateЗаявкаFromEZT2020Final(protocolEZT2020FinalTypeProtocolInfoApplicationInfo z)
        {
            return CreateЗаявкаEZT(z);
        }
    }
}
