/*
 * Merges a batch of imported procurement-notice documents into one Закупка, dispatching each
 * document by its concrete schema type to a type-specific merge routine. For each document the
 * multi-lot fields are applied first, then joint-tender data and the type-specific merge, and
 * finally the purchase is flagged as published in the unified information system. The private
 * helpers below fill in shared pieces of the purchase: publication data and procurement method,
 * delivery places, trading platform, application-submission dates, national-regime restrictions,
 * software flags, and preferences, requirements and restrictions with their article 14 legal acts.
 * A PurchaseDataMergerException raised while merging one document becomes a warning, and the loop
 * goes on to the next document.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using static Mirivex.Clr.Standard.Extensions;
using Mirivex.Domain;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Domain.НпаПоСтатье14;
using System.Collections.Generic;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Чтение извещений
    /// </summary>
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Чтение
        /// </summary>
        public ValidationResult ReadNotifications(Закупка закупка, IList<ImportDocumentWrapper> docs, int? tzMsk)
        {
            // Called once before the loop so that the whole batch shares the same time-zone
            // offset; the offset is later used to convert submission dates.
            InitNewMerge(tzMsk);
            // Documents are merged in list order into the same закупка, so later documents can
            // overwrite values written by earlier ones.
            foreach (ImportDocumentWrapper item in docs)
            {
                // Only PurchaseDataMergerException is caught per document; any other exception
                // leaves the loop, and ReadNotifications throws without processing the remaining
                // documents.
                try
                {
                    // Runs before the type switch, so lot data is applied even when Source is null
                    // or of an unsupported type.
                    MergeИнформацияОМноголотовойЗакупке(закупка, item);
                    // Pattern matching on the runtime type of Source; each notice type calls
                    // ReadСовместныеТорги before its own Merge method, so joint-tender data is
                    // always in place before the type-specific merge.
                    switch (item.Source)
                    {
                        case zfcs_notificationEFType EF:
                            ReadСовместныеТорги(закупка, item, EF);
                            MergeEF(закупка, EF, item);
                            break;
                        case zfcs_notificationEPType EP:
                            ReadСовместныеТорги(закупка, item, EP);
                            MergeEP(закупка, EP, item);
                            break;
                        case zfcs_notificationOKType OK:
                            ReadСовместныеТорги(закупка, item, OK);
                            MergeOK(закупка, OK, item);
                            break;
                        case zfcs_notificationOKDType OKD:
                            ReadСовместныеТорги(закупка, item, OKD);
                            MergeOKD(закупка, OKD, item);
                            break;
                        case zfcs_notificationOKOUType OKOU:
                            ReadСовместныеТорги(закупка, item, OKOU);
                            MergeOKOU(закупка, OKOU, item);
                            break;
                        case zfcs_notificationZakAType ZaA:
                            ReadСовместныеТорги(закупка, item, ZaA);
                            MergeZakA(закупка, ZaA, item);
                            break;
                        case zfcs_notificationZakKType ZaK:
                            ReadСовместныеТорги(закупка, item, ZaK);
                            MergeZakK(закупка, ZaK, item);
                            break;
                        case zfcs_notificationZakKDType ZaKD:
                            ReadСовместныеТорги(закупка, item, ZaKD);
                            MergeZakKD(закупка, ZaKD, item);
                            break;
                        case zfcs_notificationZakKOUType ZaKOU:
                            ReadСовместныеТорги(закупка, item, ZaKOU);
                            MergeZakKOU(закупка, ZaKOU, item);
                            break;
                        case zfcs_notificationZKType ZK:
                            ReadСовместныеТорги(закупка, item, ZK);
                            MergeZK(закупка, ZK, item);
                            break;
                        case zfcs_notificationZPType ZP:
                            ReadСовместныеТорги(закупка, item, ZP);
                            MergeZP(закупка, ZP, item);
                            break;
                        case notificationEZKType EZK:
                            ReadСовместныеТорги(закупка, item, EZK);
                            MergeEZK(закупка, EZK, item);
                            break;
                        case notificationEZPType EZP:
                            ReadСовместныеТорги(закупка, item, EZP);
                            MergeEZP(закупка, EZP, item);
                            break;
                        case notificationEOKType EOK:
                            ReadСовместныеТорги(закупка, item, EOK);
                            MergeEOK(закупка, EOK, item);
                            break;
                        case notificationEOKOUType EOKOU:
                            ReadСовместныеТорги(закупка, item, EOKOU);
                            MergeEOKOU(закупка, EOKOU, item);
                            break;
                        case zfcs_notificationI111Type I111Type:
                            ReadСовместныеТорги(закупка, item, I111Type);
                            MergeI111(закупка, I111Type, item);
                            break;
                        // Cancellation documents skip ReadСовместныеТорги and go straight to their
                        // merge routine, as does the EF date-change case further down.
                        case zfcs_notificationCancelType cancelType:
                            MergeCancel(закупка, cancelType, item);
                            break;
                        case notificationCancelType1 cancelType1:
                            MergeCancel1(закупка, cancelType1, item);
                            break;
                        case notificationEZK2020Type eZK2020:
                            ReadСовместныеТорги(закупка, item, eZK2020);
                            MergeEZK2020(закупка, eZK2020, item);
                            break;
                        case notificationEZT2020Type eZT2020:
                            ReadСовместныеТорги(закупка, item, eZT2020);
                            MergeEZT2020(закупка, eZT2020, item);
                            break;
                        case notificationEF2020Type eF2020:
                            ReadСовместныеТорги(закупка, item, eF2020);
                            MergeEF2020(закупка, eF2020, item);
                            break;
                        case notificationEOK2020Type eOK2020:
                            ReadСовместныеТорги(закупка, item, eOK2020);
                            MergeEOK2020(закупка, eOK2020, item);
                            break;
                        case zfcs_notificationEFDateChangeType changeType:
                            MergeEFDateChange(закупка, changeType, item);
                            break;
                        // A document with no parsed Source is skipped silently, but the lot data
                        // above and the published-in-system flag below are still applied.
                        case null:
                            break;
                        default:
                            // Unknown types produce a warning rather than an exception, so one
                            // unsupported document does not stop the batch.
                            Warn("тип " + item.Source.GetType().Name + " не поддерживается");
                            break;
                    }
                    // Runs after every successfully handled document; if a merge throws, this step
                    // is skipped for that document only.
                    ReadЗазмещаетсяВЕис(закупка);
                }
                catch (PurchaseDataMergerException ex)
                {
                    // The warning is prefixed with the document description, so the message
                    // identifies which document failed, for example an unsupported placing-way
                    // code.
                    Warn(item.GetDocumentDescription() + ": " + ex.Message);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Sets a single national-regime flag, with the priority prohibition, then restriction,
        /// then preference. If a document sets both prohibition and preference to true, only Запрет
        /// is stored. If none are set, НацРежим is overwritten with 0. A null restrictionsInfo
        /// leaves the specification unchanged.
        /// </summary>
        private void ReadRestrictions(СпецификацияЗакупки спецификацияЗакупки, restrictionsInfoType restrictionsInfo)
        {
            if (restrictionsInfo == null)
            {
                return;
            }

            ОграниченияПоНацРежиму ограничения = 0;

            if (restrictionsInfo.isProhibitionForeignPurchaseObjectsSpecified &&
                restrictionsInfo.isProhibitionForeignPurchaseObjects)
            {
                ограничения |= ОграниченияПоНацРежиму.Запрет;
            }
            else if (restrictionsInfo.isRestrictForeignPurchaseObjectsSpecified &&
                     restrictionsInfo.isRestrictForeignPurchaseObjects)
            {
                ограничения |= ОграниченияПоНацРежиму.Ограничение;
            }
            else if (restrictionsInfo.isPreferenseRFPurchaseObjectsSpecified &&
                     restrictionsInfo.isPreferenseRFPurchaseObjects)
            {
                ограничения |= ОграниченияПоНацРежиму.Преимущество;
            }
            спецификацияЗакупки.НацРежим = ограничения;
            // The exception flag is true only when the value is both marked as specified and true;
            // an unspecified value gives false even if the raw field holds true.
            спецификацияЗакупки.ИсключенияНацРежим = restrictionsInfo.isImposibilityProhibitionSpecified &&
                                                     restrictionsInfo.isImposibilityProhibition;
            спецификацияЗакупки.ИсключенияНацРежимОбоснование = restrictionsInfo.reasonImposibilityProhibition;
        }

   
        /// <summary>
        /// Writes ПредустановленоПО only when the source explicitly specifies isSoftware, so an
        /// absent value keeps whatever the specification already holds. The overload below does the
        /// same for the 2020 schema type.
        /// </summary>
        private static void ReadIsSoftware(СпецификацияЗакупки спецификацияЗакупки, purchaseObjectsTypePurchaseObject purchaseObject)
        {
            if (purchaseObject == null || !purchaseObject.isSoftwareSpecified)
            {
                return;
            }
            спецификацияЗакупки.ПредустановленоПО = purchaseObject.isSoftware;
        }

        private static void ReadIsSoftware(СпецификацияЗакупки спецификацияЗакупки, purchaseObjects2020TypePurchaseObject purchaseObject)
        {
            if (purchaseObject == null || !purchaseObject.isSoftwareSpecified)
            {
                return;
            }
            спецификацияЗакупки.ПредустановленоПО = purchaseObject.isSoftware;
        }

        #region MergeDeliveryPlace

        /// <summary>
        /// Adds one delivery-place entry per call. Item is checked first as a KLADR code and
        /// otherwise as a foreign-country reference. If it is neither, the entry carries only the
        /// delivery-place text.
        /// </summary>
        private void MergeKladrPlace(
            Закупка закупка, kladrPlaceType2 deliveryPlaceInfo)
        {
            if (deliveryPlaceInfo == null)
                return;

            МестоПоставкиИКодКладр местоПоставкиИКодКладр = new МестоПоставкиИКодКладр()
            {
                МестоПоставки = deliveryPlaceInfo.deliveryPlace,
            };

            kladrType2 kladr = deliveryPlaceInfo.Item as kladrType2;
            if (kladr != null)
            {
                местоПоставкиИКодКладр.КодКладр = kladr.kladrCode;
            }
            else
            {
                OKSMRef okmsRef = deliveryPlaceInfo.Item as OKSMRef;
                if (okmsRef != null)
                {
                    местоПоставкиИКодКладр.КодСтраныНеРФ = okmsRef.countryCode;
                }
            }
            закупка.EnsureExplicitSpecifiedПланированиеЗакупки().AddМестоПоставкиИКодКладр(местоПоставкиИКодКладр);
        }

        /// <summary>
        /// Walks the mixed list of GALLAVO and KLADR delivery places; each recognised item adds its
        /// own entry to the purchase planning.
        /// </summary>
        private void MergeDeliveryPlaceGallavoOrKladr(
            Закупка закупка, IGallavoOrKladrItems deliveryPlacesInfo)
        {
            if (deliveryPlacesInfo == null)
                return;            

            foreach (IGallavoOrKladr deliveryPlace in deliveryPlacesInfo.GallavoOrKladrItems)
            {
                // GALLAVO entries take precedence; KLADR entries go through the older path, and items
                // of any other type are ignored.
                byGALLAVOInfoType byGALLAVOInfo = deliveryPlace as byGALLAVOInfoType;
                if (byGALLAVOInfo == null)
                {
                    var kladrPlace = deliveryPlace as kladrPlaceType2;
                    if (kladrPlace != null)
                        MergeKladrPlace(закупка, kladrPlace);
                    continue;
                }
                ReadGALLAVOInfoToМестоПоставки(закупка, byGALLAVOInfo);
            }
        }

        /// <summary>
        /// When deliveryPlace is missing, the GALLAVO address is used as the place text. КодКладр
        /// is set to an empty string rather than left unset, and the country code is taken from
        /// countryInfo when that is present.
        /// </summary>
        private void ReadGALLAVOInfoToМестоПоставки(Закупка закупка, byGALLAVOInfoType byGALLAVOInfo)
        {
            if (byGALLAVOInfo == null)
            {
                return;
            }

            МестоПоставкиИКодКладр местоПоставкиИКодКладр = new МестоПоставкиИКодКладр()
            {
                МестоПоставки = byGALLAVOInfo.deliveryPlace ?? byGALLAVOInfo.GALLAVOInfo?.GALLAVOAddress,
                КодКладр = string.Empty,
                GALLAVOGuid = byGALLAVOInfo.GALLAVOInfo?.GALLAVOGuid,
                GALLAVOAddress = byGALLAVOInfo.GALLAVOInfo?.GALLAVOAddress,
                КодСтраныНеРФ = byGALLAVOInfo.countryInfo?.countryCode
            };

            закупка.EnsureExplicitSpecifiedПланированиеЗакупки().AddМестоПоставкиИКодКладр(местоПоставкиИКодКладр);
        }

        #endregion

        /// <summary>
        /// Only switches the flag from false to true and never clears it; does nothing while the
        /// purchase has no explicit planning.
        /// </summary>
        private static void ReadЗазмещаетсяВЕис(Закупка закупка)
        {
            if (закупка.ExplicitSpecifiedПланированиеЗакупки != null
                && !закупка.ExplicitSpecifiedПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме = true;
            }
        }



        #region Import

        /// <summary>
        /// Applies lot data only for lots numbered above 1: a document for lot 3 copies the
        /// multi-lot flag and lot number, while lot 1 leaves both fields as they were.
        /// </summary>
        private static void MergeИнформацияОМноголотовойЗакупке(Закупка mergeIn, ImportDocumentWrapper item)
        {
            if (item.НомерЛота > 1)
            {
                mergeIn.МноголотоваяЗакупка = item.ЭтоМноголотоваяЗакупка;
                mergeIn.НомерЛота = item.НомерЛота;
            }            
        }

        /// <summary>
        /// Stores the registry number, resolves the procurement method (which may throw for an
        /// unknown code), and then creates or updates the explicit planning.
        /// </summary>
        private void MergeNotificationType(Закупка mergeIn, zfcs_purchaseNotificationType notificationType)
        {
            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
            {
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }
            mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;
            MergeplacingWay(mergeIn, notificationType.placingWay);
            if (mergeIn.ExplicitSpecifiedПланированиеЗакупки == null)
            {
                // Only the date part of the publication timestamp is kept, whether the planning is
                // newly created or already exists.
                mergeIn.ExplicitSpecifiedПланированиеЗакупки = new ПланированиеЗакупки(notificationType.docPublishDate.Date);
            }
            else
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = notificationType.docPublishDate.Date;
            }
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.Название = notificationType.purchaseObjectInfo;
            // Both flags are true only when marked as specified and set; EisXmlId becomes null
            // when the id is absent, so a value left by an earlier document is cleared.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ = notificationType.isGOZSpecified && notificationType.isGOZ;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.EisXmlId = notificationType.idSpecified ? notificationType.id : (long?)null;
        }

        /// <summary>
        /// Picks the first permanent procurement method that has a non-empty EIS code list
        /// containing the document's code. A null placingWay or code leaves СпособЗакупки
        /// unchanged, but a code with no match throws, and ReadNotifications turns that into a
        /// warning for the current document.
        /// </summary>
        private void MergeplacingWay(Закупка mergeIn, zfcs_placingWayType placingWay)
        {                        
            if (placingWay != null && placingWay.code != null)
            {
                var placingWayCode = placingWay.code;
                var способЗакупки = всеСпособыЗакупкиProvider().Where(x => x.Перманентный 
                    && !string.IsNullOrEmpty(x.КодыВЕисЧерезЗапятую))
                    .FirstOrDefault(x => x.GetВсеКодыВЕис().Contains(placingWayCode));
                if (способЗакупки != null)
                {
                    mergeIn.СпособЗакупки = способЗакупки;
                }
                else
                {
                    throw new PurchaseDataMergerException("Способ закупки {0} не поддерживается", placingWayCode);
                }
            }
        }

        /// <summary>
        /// Matches the platform by code against the known list; an unknown code is ignored and
        /// leaves any previously stored platform in place.
        /// </summary>
        private void Merge_ETP(Закупка mergeIn, zfcs_ETPType электронноТорговаяПлощадка)
        {
            if (электронноТорговаяПлощадка == null)
            {
                return;
            }

            ЭлектронноТорговаяПлощадка площадка = ЭлектронноТорговаяПлощадка.GetKnownList()
                .FirstOrDefault(x => x.Code == электронноТорговаяПлощадка.code);
            if (площадка != null)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ЭлектронноТорговаяПлощадка = площадка;
            }
        }

        private void MergeAttachments(Закупка mergeIn, zfcs_attachmentType[] attachments)
        {
        }

        /// <summary>
        /// Submission start and end times are converted from system-local time using the reader's
        /// tzMsk offset before they are stored. The overload below applies the same mapping to the
        /// collecting-with-form type.
        /// </summary>
        private void MergeПодачаЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureCollectingType collecting)
        {
            if (collecting == null)
            {
                return;
            }
            mergeIn.ДатаВремяНачалаПодачиЗаявокLocal = collecting.startDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
            mergeIn.МестоПодачиЗаявок = collecting.place;
            mergeIn.ПорядокПодачиЗаявок = collecting.order;
            mergeIn.ДатаВремяОкончанияПодачиЗаявокLocal = collecting.endDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);   
        }

        private void MergeПодачаЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureCollectingWithFormType collecting)
        {
            if (collecting == null)
            {
                return;
            }
            mergeIn.ДатаВремяНачалаПодачиЗаявокLocal = collecting.startDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
            mergeIn.МестоПодачиЗаявок = collecting.place;
            mergeIn.ПорядокПодачиЗаявок = collecting.order;
            mergeIn.ДатаВремяОкончанияПодачиЗаявокLocal = collecting.endDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
        }

        private void MergeИсточникФинансирования(Закупка mergeIn, string иф)
        {
        }

        /// <summary>
        /// Nothing is merged when the array is null or the purchase has no ПреференцииИТребования;
        /// otherwise each item is merged in turn through MergePreference.
        /// </summary>
        private void MergePreferenses(Закупка mergeIn, zfcs_preferenseType[] preferenseTypes)
        {
            if (preferenseTypes == null)
            {
                return;
            }

            var mergeПреференцииТребования = mergeIn.ПланированиеЗакупки.ПреференцииИТребования;
            if (mergeПреференцииТребования == null)
            {
                return;
            }

            foreach (var prefOrReq in preferenseTypes)
            {
                MergePreference(mergeПреференцииТребования, prefOrReq);
            }
        }

        /// <summary>
        /// Follows the same rules as MergePreferenses: a null array or missing
        /// ПреференцииИТребования means no changes, and otherwise each requirement is passed to
        /// MergeRequirement.
        /// </summary>
        private void MergeRequirements(Закупка mergeIn, zfcs_requirementType[] requirementTypes)
        {
            if (requirementTypes == null)
            {
                return;
            }
            var mergeПреференцииТребования = mergeIn.ПланированиеЗакупки.ПреференцииИТребования;
            if (mergeПреференцииТребования == null)
            {
                return;
            }

            foreach (var prefOrReq in requirementTypes)
            {
                MergeRequirement(mergeПреференцииТребования, prefOrReq);
            }
        }

        /// <summary>
        /// Expects ExplicitSpecifiedПланированиеЗакупки to exist already. The article 14 legal-act
        /// list is replaced before the null check on ПреференцииИТребования, so it is written even
        /// when restrictions themselves cannot be merged.
        /// </summary>
        private void MergeRestrictionsZfcs(Закупка mergeIn, zfcs_restrictionType[] restrictions, string restrictInfo)
        {
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.НпаПоСтатье14 = LoadНпаПоСтатье14Zfcs(restrictions);
            var mergeПреференцииТребования = mergeIn.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования;
            if (mergeПреференцииТребования == null)
            {
                return;
            }

            foreach (var prefOrReq in restrictions.WithEnumerable())
            {
                MergeRestriction(mergeПреференцииТребования, prefOrReq);
            }
        }

        /// <summary>
        /// Each restriction yields a list of legal-act entries, and these are combined into one
        /// flat list in the order of the source restrictions.
        /// </summary>
        public IList<НпаПоСтатье14ДляИзвещения> LoadНпаПоСтатье14Zfcs(zfcs_restrictionType[] prefsReqs)
        {
            return prefsReqs
                .WithEnumerable()
                .SelectWithMany(x => LoadNPAInfo(x))
                .ToList();
        }

        /// <summary>
        /// Returns an empty list when the restriction has no article 14 block. Entries without
        /// NPAInfo are skipped, and ДопускаютсяИсключения defaults to false when no exception block
        /// is present.
        /// </summary>
        private List<НпаПоСтатье14ДляИзвещения> LoadNPAInfo(zfcs_restrictionType prefOrReq)
        {
            var result = new List<НпаПоСтатье14ДляИзвещения>();
            if (prefOrReq.restrictionsSt14?.restrictionSt14 == null)
                return result;
            foreach (restrictionSt14TypeRestrictionSt14 npaInfo in prefOrReq.restrictionsSt14.restrictionSt14)
            {
                if (npaInfo.NPAInfo != null)
                {
                    result.Add(new НпаПоСтатье14ДляИзвещения
                    {
                        КодНПА = npaInfo.NPAInfo.code,
                        Примечание = npaInfo.note,
                        ДопускаютсяИсключения = npaInfo.exception?.imposibilityBan ?? false,
                        ПричинаДопускаИсключений = npaInfo.exception?.imposibilityBanReason
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// The short name is tried first against the restriction map and then against the general
        /// map. Whatever enum comes out is routed by its runtime type to the setter for
        /// preferences, requirements or restrictions, together with the item's content text.
        /// </summary>
        private void MergeRestriction(ПреференцииИТребования mergeIn, zfcs_restrictionType item)
        {
            if (item == null || mergeIn == null)
            {
                return;
            }
            Enum преференция;
            // Returns early only when both parses fail and neither produced a value.
            if (!ПреференцииКодООСMap.TryParseОграничение(item.shortName, out преференция) &&
                !ПреференцииКодООСMap.TryParse(item.shortName, out преференция) && преференция == null)
            {
                return;
            }
            if (преференция is Преференции преф)
            {
                ПреференцииИТребованияEnumMapper.SetПреференции(mergeIn, new PreferenceInfo { Преференция = преф, StringValue = item.content }.AsEnumerable());
            }
            if (преференция is Требования требования)
            {
                ПреференцииИТребованияEnumMapper.SetТребования(mergeIn, new RequirementInfo { Content = item.content, Требование = требования }.AsEnumerable());
            }
            if (преференция is Ограничения restriction)
            {
                ПреференцииИТребованияEnumMapper.SetОграничения(mergeIn, new RestrictionsInfo { Content = item.content, Ограничение = restriction }.AsEnumerable());
            }            
        }

        /// <summary>
        /// Resolves the preference through the map in ПГ mode; a null source item or an unmapped
        /// preference leaves ПреференцииИТребования untouched.
        /// </summary>
        private void MergePreference(ПреференцииИТребования mergeIn, zfcs_preferenseType preferenseType)
        {
            if (preferenseType == null)
            {
                return;
            }
            var prefOrReqInfo = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(preferenseType, ПреференцииКодООСMap.PreferenceMapMode.ПГ);
            if (prefOrReqInfo == null)
            {
                return;
            }
            ПреференцииИТребованияEnumMapper.Set(mergeIn, prefOrReqInfo.AsEnumerable().ToList());
        }

        #endregion
               
    }
}
