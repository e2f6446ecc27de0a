/*
 * Builds an ImportDocumentWrapper from each kind of deserialized 44-FZ EIS document: contract
 * signings, contract cancellations, the EOK and EOKOU protocol variants, and protocol
 * cancellations. Each overload copies the publication date, the contract or notice registry number
 * and the packet id into a new wrapper, and keeps the original object as Source. All ten EOK/EOKOU
 * protocol overloads pass their argument to the shared VisitProtocolEl. The two protocol-cancel
 * overloads also record which protocol was cancelled and its links.
 */
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class ImportDocumentWrapper44Creator :
        IImportDocumentWrapperCreator<export, AdditionalEisXmlInfo>
    {
        /// <summary>
        /// Reads the notice number through foundation.order without null checks, so a signing that
        /// lacks either element throws NullReferenceException.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(zfcs_contractSignType purchaseData)
        {

            // PacketId follows the serializer's idSpecified flag. For example, an absent id
            // arrives as id 0 with idSpecified false, and this maps it to null rather than 0.
            var importDocumentWrapper = new ImportDocumentWrapper
            {
                ДатаПубликации = purchaseData.signDate,
                РеестровыйНомерКонтракта = purchaseData.number,
                РеестровыйНомерИзвещения = purchaseData.foundation.order.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null
            };
            return importDocumentWrapper;
        }

        public ImportDocumentWrapper VisitDataObject(zfcs_contractCancel2015Type purchaseData)
        {
            // A contract cancellation fills no notice registry number, and its PacketId is null
            // whatever the input holds.
            var importDocumentWrapper = new ImportDocumentWrapper
            {
                ДатаПубликации = purchaseData.cancelDate,
                РеестровыйНомерКонтракта = purchaseData.regNum,
                Source = purchaseData,
                PacketId = null,
            };
            return importDocumentWrapper;
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKSinglePartType purchaseData)
        {
            // The protocol overloads hold no mapping of their own. Changing VisitProtocolEl
            // changes the result for every EOK and EOKOU protocol type.
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKSingleAppType purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOK1Type purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOK2Type purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOK3Type purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKOUSinglePartType purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKOUSingleAppType purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKOU1Type purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKOU2Type purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolEOKOU3Type purchaseData)
        {
            return VisitProtocolEl(purchaseData);
        }

        public ImportDocumentWrapper VisitDataObject(protocolCancelType1 purchaseData)
        {
            // The purchase number is read with a null-conditional, but the later members read
            // commonInfo directly, so a null commonInfo throws while the initializer runs.
            var importDocumentWrapper = new ImportDocumentWrapper
            {
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null,
                CanceledProtocolNumber = purchaseData.commonInfo.canceledProtocolNumber,
                HrefExternal = purchaseData.commonInfo.hrefExternal,
                Href = purchaseData.commonInfo.href
            };
            // The publication date is set only when the EIS flag marks it present. Otherwise
            // ДатаПубликации keeps whatever value the wrapper starts with.
            if (purchaseData.commonInfo?.publishDTInEISSpecified != null && purchaseData.commonInfo.publishDTInEISSpecified)
            {
                importDocumentWrapper.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            return importDocumentWrapper;
        }

        public ImportDocumentWrapper VisitDataObject(protocolEvDevCancelType purchaseData)
        {
            // The cancelled protocol number comes from a choice element. Item is copied only when
            // ItemElementName says it holds canceledProtocolNumber, and it is null otherwise.
            // Unlike protocolCancelType1, HrefExternal is not filled here.
            var importDocumentWrapper = new ImportDocumentWrapper
            {
                РеестровыйНомерИзвещения = purchaseData.commonInfo?.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null,
                CanceledProtocolNumber = purchaseData.commonInfo.ItemElementName == ItemChoiceType75.canceledProtocolNumber ? purchaseData.commonInfo.Item : null,
                Href = purchaseData.commonInfo.href
            };
            // Same presence check as for protocolCancelType1: the date is copied only when
            // publishDTInEISSpecified is true.
            if (purchaseData.commonInfo?.publishDTInEISSpecified != null && purchaseData.commonInfo.publishDTInEISSpecified)
            {
                importDocumentWrapper.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
            }
            return importDocumentWrapper;
        }


    }
}
