/*
 * Builds ImportDocumentWrapper objects from deserialized notification objects of several schemes,
 * filling in the packet id, the notice registry number, the publish date and the source object.
 * Most VisitDataObject overloads then pass the responsible-organization block and the customer
 * requirements to an AnalyzeСовместныеЗакупкиEp overload. That overload sets the joint-purchase
 * flag and the organization role, and checks whether the responsible organization is also listed
 * as a customer. PostVisitИзвещение and ParseRespRole do the same analysis for IИзвещениеFcs
 * notifications that carry a zfcs_responsibleRoleType role. All helpers change the wrapper they
 * are given in place.
 */
using System.Linq;
using Costs.Domain;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization {
    /// <summary>
    /// Реализует сборку ImportDocumentWrapper из xml, содержащий информацию о совместных извещениях
    /// </summary>
    public partial class ImportDocumentWrapper44Creator: IImportDocumentWrapperCreator<export, AdditionalEisXmlInfo>
    {
        #region Методы

        #region Службные

        /// <summary>
        /// Fills the responsible-organization data of an already built wrapper from a notification
        /// and returns the same instance, so callers can chain it after a VisitDataObject call.
        /// </summary>
        private static ImportDocumentWrapper PostVisitИзвещение(ImportDocumentWrapper result, IИзвещениеFcs notification)
        {
            // Without a registry number there is nothing to compare against the customer list, so
            // the wrapper comes back untouched.
            if(notification == null || notification.regNum == null)
                return result;
            // The number must be stored before the role check, because the customer-membership
            // test below reads it back from result.
            result.РеестровыйНомерВСПЗОтветственного = notification.regNum;
            var роль = notification.responsibleRole;
            ParseRespRole(result, роль);
            // The flag is written only for a non-joint purchase whose role is not Ответственный,
            // and otherwise keeps its previous value. An empty customer list counts as a match:
            // with CustomerRegnums {"A","B"} and regNum "B" the result is true, with {"A"} it is
            // false, and with {} it is true.
            if(!result.ЭтоСовместнаяЗакупка && result.РольОрганизации != РольОрганизации.Ответственный)
                result.СодержитУполномоченногоКакЗаказчика = !notification.CustomerRegnums.Any() || notification.CustomerRegnums.Contains(result.РеестровыйНомерВСПЗОтветственного);
            return result;
        }

        /// <summary>
        /// Joint-purchase analysis for one responsible-info scheme. The overload is chosen by the
        /// compile-time type of the caller's purchaseResponsibleInfo, and all three overloads apply
        /// the same rules.
        /// </summary>
        private static void AnalyzeСовместныеЗакупкиEp(ImportDocumentWrapper result, notificationTypePurchaseResponsibleInfo resp, IcustomerRequirementE[] reqs) {
            // A missing responsible block leaves the number, the role and the flags exactly as the
            // caller set them.
            if(resp == null)
                return;
            // If responsibleOrgInfo is absent, the registry number keeps whatever value the
            // wrapper already had, and the membership check below compares against that value.
            if(resp.responsibleOrgInfo != null)
                result.РеестровыйНомерВСПЗОтветственного = resp.responsibleOrgInfo.regNum;
            // ParseRespRoleEp returns the joint flag first and the role second, and the tuple
            // order must match the assignments that follow.
            var (совм, роль) = NotificationXmlReader.ParseRespRoleEp(resp.responsibleRole);
            result.РольОрганизации = роль;
            result.ЭтоСовместнаяЗакупка = совм;
            // A null requirements array skips the check entirely, so the flag stays unchanged
            // instead of being treated as an empty list.
            if(!result.ЭтоСовместнаяЗакупка && result.РольОрганизации != РольОрганизации.Ответственный && reqs != null) {
                // Each requirement is expected to carry a customer object, since its regNum is
                // read without a null check.
                var перечень = reqs.Select(x => x.customer.regNum);
                // Same rule as in PostVisitИзвещение: no customers, or the responsible number
                // found among them, gives true.
                result.СодержитУполномоченногоКакЗаказчика = !перечень.Any() || перечень.Contains(result.РеестровыйНомерВСПЗОтветственного);
            }
        }

        /// <summary>
        /// Same logic as the overload above, but for the 2020 responsible-info type, with the
        /// parsed tuple deconstructed straight into the wrapper's properties.
        /// </summary>
        private static void AnalyzeСовместныеЗакупкиEp(ImportDocumentWrapper result, notification2020TypePurchaseResponsibleInfo resp, IcustomerRequirementE[] reqs) {
            if(resp == null)
                return;
            if(resp.responsibleOrgInfo != null)
                result.РеестровыйНомерВСПЗОтветственного = resp.responsibleOrgInfo.regNum;
            var роль = resp.responsibleRole;
            (result.ЭтоСовместнаяЗакупка, result.РольОрганизации) = NotificationXmlReader.ParseRespRoleEp(роль);
            if(!result.ЭтоСовместнаяЗакупка && result.РольОрганизации != РольОрганизации.Ответственный && reqs != null) {
                var перечень = reqs.Select(x => x.customer.regNum);
                result.СодержитУполномоченногоКакЗаказчика = !перечень.Any() || перечень.Contains(result.РеестровыйНомерВСПЗОтветственного);
            }
        }

        /// <summary>
        /// Same logic again, for the EZT 2020 responsible-info type.
        /// </summary>
        private static void AnalyzeСовместныеЗакупкиEp(ImportDocumentWrapper result, notificationEZT2020TypePurchaseResponsibleInfo resp, IcustomerRequirementE[] reqs)
        {
            if (resp == null)
                return;
            if (resp.responsibleOrgInfo != null)
                result.РеестровыйНомерВСПЗОтветственного = resp.responsibleOrgInfo.regNum;
            var роль = resp.responsibleRole;
            (result.ЭтоСовместнаяЗакупка, result.РольОрганизации) = NotificationXmlReader.ParseRespRoleEp(роль);
            if (!result.ЭтоСовместнаяЗакупка && result.РольОрганизации != РольОрганизации.Ответственный && reqs != null)
            {
                var перечень = reqs.Select(x => x.customer.regNum);
                result.СодержитУполномоченногоКакЗаказчика = !перечень.Any() || перечень.Contains(result.РеестровыйНомерВСПЗОтветственного);
            }
        }
        #region СовместныеЗакупкиЕп

        /// <summary>
        /// Maps the paired role values (plain and Owner) to one РольОрганизации each. A role
        /// matching none of the four pairs leaves РольОрганизации unchanged.
        /// </summary>
        private static void ParseRespRole(ImportDocumentWrapper result, zfcs_responsibleRoleType роль) {
            if(роль == zfcs_responsibleRoleType.Joint || роль == zfcs_responsibleRoleType.JointOwner)
                result.РольОрганизации = РольОрганизации.Организатор;
            else if(роль == zfcs_responsibleRoleType.Concentrator || роль == zfcs_responsibleRoleType.ConcentratorOwner)
                result.РольОрганизации = РольОрганизации.Ответственный;
            else if(роль == zfcs_responsibleRoleType.Coordinator || роль == zfcs_responsibleRoleType.CoordinatorOwner)
                result.РольОрганизации = РольОрганизации.Оператор;
            else if(роль == zfcs_responsibleRoleType.OrganizerOperator || роль == zfcs_responsibleRoleType.OperatorOwner)
                result.РольОрганизации = РольОрганизации.ОргазизаторОператор;
            // The joint flag is decided separately, by membership in ролиДляСовместныхТоргов, so
            // it is set even when the role matched no branch above.
            result.ЭтоСовместнаяЗакупка = ролиДляСовместныхТоргов.Contains(роль);
        }

        #endregion

        #endregion

        #region Реализация IImportDocumentWrapperCreator

        #region Дата Извещений

        /// <summary>
        /// For the older EF scheme the publish date comes from docPublishDate, and no
        /// joint-purchase analysis is done here.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(zfcs_notificationEFType purchaseData)
        {
            // PacketId is null unless idSpecified is true, so a missing id is not read as 0.
            var result = new ImportDocumentWrapper
            {
                ДатаПубликации = purchaseData.docPublishDate,
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                НомерПозицииВПланГрафике = purchaseData.lot
                .With(lot => lot.customerRequirements)
                .With(requirements => requirements.Length == 1 
                    ? requirements[0].With(requirement => requirement.PlanInfo?.PositionNumber) 
                    : null)
            };
            return result;
        }

        /// <summary>
        /// The I111 scheme adds the lot count, reads the date from docPublishDate and has no
        /// responsible-role analysis.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(zfcs_notificationI111Type purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                ДатаПубликации = purchaseData.docPublishDate,
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                ЧислоЛотов = purchaseData.ЧислоЛотов
            };
            return result;
        }

        /// <summary>
        /// The following overloads share one pattern: base fields, an optional publish date, then
        /// the joint-purchase analysis of the responsible block against the customer requirements.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEZKType purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData
            };
            // The date is copied only when its Specified flag is set. Without this check the
            // default value of publishDTInEIS would be stored as a real publish date.
            if(purchaseData.commonInfo?.publishDTInEISSpecified ?? false) {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            // When notificationInfo is missing, reqs is null and the customer-membership check is
            // skipped.
            var reqs = purchaseData.notificationInfo?.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }

        /// <summary>
        /// Same pattern for EZK 2020, null-tolerant on commonInfo and notificationInfo.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEZK2020Type purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData
            };
            if (purchaseData.commonInfo?.publishDTInEISSpecified ?? false)
            {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            var reqs = purchaseData.notificationInfo?.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }

        /// <summary>
        /// Same pattern for EOK 2020.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEOK2020Type purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData
            };
            if (purchaseData.commonInfo?.publishDTInEISSpecified ?? false)
            {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            var reqs = purchaseData.notificationInfo?.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }
        /// <summary>
        /// Same pattern for EF 2020, which uses the 2020 scheme fields instead of docPublishDate
        /// and lot.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEF2020Type purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData
            };
            if (purchaseData.commonInfo?.publishDTInEISSpecified ?? false)
            {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            var reqs = purchaseData.notificationInfo?.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }
        /// <summary>
        /// Same pattern for EZT 2020, dispatched to the EZT-specific AnalyzeСовместныеЗакупкиEp
        /// overload.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEZT2020Type purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData
            };
            if (purchaseData.commonInfo?.publishDTInEISSpecified ?? false)
            {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            var reqs = purchaseData.notificationInfo?.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }

        /// <summary>
        /// Unlike the overloads above, this one reads commonInfo and notificationInfo without
        /// null-conditional access, so both must be present in the input.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEZPType purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
                Source = purchaseData
            };
            if (purchaseData.commonInfo.publishDTInEISSpecified) {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            var reqs = purchaseData.notificationInfo.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }

        /// <summary>
        /// Same as the EZP overload: commonInfo and notificationInfo must be non-null here.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(notificationEOKType purchaseData)
        {
            var result = new ImportDocumentWrapper
            {
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null,
                РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
                Source = purchaseData
            };
            if (purchaseData.commonInfo.publishDTInEISSpecified) {
                result.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            var resp = purchaseData.purchaseResponsibleInfo;
            var reqs = purchaseData.notificationInfo.customerRequirementsInfo;
            AnalyzeСовместныеЗакупкиEp(result, resp, reqs);
            return result;
        }
        #endregion

        #endregion

        #endregion
    }
}
