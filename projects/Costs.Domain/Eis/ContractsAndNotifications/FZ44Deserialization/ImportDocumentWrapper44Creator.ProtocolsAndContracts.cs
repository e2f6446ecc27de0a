/*
 * Turns deserialized FZ44 protocol, contract procedure and contract objects into
 * ImportDocumentWrapper instances that carry a publish date, a registry number, the source object
 * and a packet id. The compiler picks the VisitDataObject overload from the static type of the
 * argument. Protocol overloads fill the notice registry number, and some also fill the protocol
 * number. The contract procedure and contract overloads fill the contract registry number instead.
 * Optional numbers are set to null when their Specified flag is false, so an absent id is not
 * reported as zero.
 */
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using System;
using System.Linq;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization {
    public partial class ImportDocumentWrapper44Creator : IImportDocumentWrapperCreator<Eis.Scheme.Fz44.export, AdditionalEisXmlInfo> {
        /// <summary>
        /// PacketId takes the value of id only when idSpecified is true. For example, idSpecified
        /// false with id 0 gives null, not 0. The other overloads follow the same pattern.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolOKD5Type purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null
            };
        }

        /// <summary>
        /// This type is mapped without a protocol number, so ProtocolNumber stays at the wrapper's
        /// default.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKDSingleAppType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null
            };
        }

        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolOKOU1Type purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null
            };
        }

        /// <summary>
        /// Unlike the OKD5, OKDSingleApp and OKOU1 overloads above, this one also copies
        /// protocolNumber into ProtocolNumber.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolOKOU2Type purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolOKOU3Type purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKOUSingleAppType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKSingleAppType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolZKType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolZKAfterProlongType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        /// <summary>
        /// This protocol type takes its publish date from docPublishDate rather than publishDate,
        /// and it sets no protocol number.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolZKBIType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.docPublishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null
            };
        }

        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolZPType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        /// <summary>
        /// The extract protocol sets no ProtocolNumber, while the ZP and ZPFinal overloads around
        /// it do.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolZPExtractType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null
            };
        }

        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_protocolZPFinalType purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null,
                ProtocolNumber = purchaseData.protocolNumber
            };
        }

        /// <summary>
        /// For a cancelled contract procedure, the wrapper is keyed by the contract registry
        /// number. The packet id comes from the cancelled procedure rather than from an id field of
        /// its own.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_contractProcedureCancel2015Type purchaseData) {

            // Items holds entries of mixed types, and the first entry of each wanted type is
            // taken: the invalidation-cancel details, a date and a string.
            var canceledContractInfo = purchaseData.Items.OfType<zfcs_contractProcedureCancel2015TypeContractInvalidationCancel>().FirstOrDefault();
            DateTime? docDate = purchaseData.Items.OfType<DateTime>().FirstOrDefault();
            var reason= purchaseData.Items.OfType<string>().FirstOrDefault();

            // PacketId is copied from cancelledProcedureId directly, with no Specified check as
            // the other overloads have.
            return new ImportDocumentWrapper {
                ДатаПубликации = docDate != null ? docDate.GetValueOrDefault() : canceledContractInfo.cancelReason.docDate,
                РеестровыйНомерКонтракта = purchaseData.regNum,
                Source = purchaseData,
                PacketId = purchaseData.cancelledProcedureId
            };
        }

        /// <summary>
        /// Contract procedures set only the contract registry number from regNum and leave the
        /// notice number unset.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_contractProcedure2015Type purchaseData) {
            return new ImportDocumentWrapper {
                ДатаПубликации = purchaseData.publishDate,
                РеестровыйНомерКонтракта = purchaseData.regNum,
                Source = purchaseData,
                PacketId = purchaseData.idSpecified
                    ? (long?)purchaseData.id
                    : null
            };
        }

        /// <summary>
        /// Builds a contract wrapper that links back to the notice. It reads the notice number and
        /// the lot number from whichever variant the foundation holds, and it flags contracts whose
        /// foundation is a single-customer order.
        /// </summary>
        public ImportDocumentWrapper VisitDataObject(Scheme.Fz44.zfcs_contract2015Type contract) {

            // The foundation's Item can be either an Oos order or an Fcs order. Each is cast with
            // "as", so the variant that does not match comes out as null.
            var orderOos = contract.foundation.With(f => f.Item as zfcs_contract2015TypeFoundationOosOrder);
            var orderFcs = contract.foundation.With(f => f.Item as zfcs_contract2015TypeFoundationFcsOrder);
            // The ?? chain returns the first non-null notificationNumber it finds. It checks the
            // Oos order variant, then the Oos other variant, then the Fcs order variant.
            var nn = orderOos.With(o => o.Item as zfcs_contract2015TypeFoundationOosOrderOrder)
                             .With(o => o.notificationNumber)
                                ?? orderOos.With(o => o.Item as zfcs_contract2015TypeFoundationOosOrderOther)
                                   .With(o => o.notificationNumber)
                                ?? orderFcs.With(o => o.Item as zfcs_contract2015TypeFoundationFcsOrderOrder)
                                   .With(o => o.notificationNumber)
                                ?? orderFcs.With(o => o.Item as zfcs_contract2015TypeFoundationFcsOrderOrder)
                                   .With(o => o.notificationNumber);

            // The lot number comes only from the Fcs order variant. WithStruct is used because
            // lotNumber is read as a value-typed member.
            var lotNo = orderFcs.With(o => o.Item as zfcs_contract2015TypeFoundationFcsOrderOrder)
                                .WithStruct(o => o.lotNumber);

            string purchaseNumber = null;

            // Only notice numbers of at least 19 characters are kept, cut to their first 19
            // characters. A 22-character number keeps its first 19 characters, while an
            // 18-character number leaves purchaseNumber null.
            if (nn != null && nn.Length >= 19) {
                purchaseNumber = nn.Substring(0, 19);
            }



            // csign is true when the Fcs order's item is of the single-customer type. It is stored
            // as ИзвещениеНеРазмещаетсяНаООС.
            bool csign = orderFcs.With(o => o.Item as zfcs_contract2015TypeFoundationFcsOrderSingleCustomer) != null;

            // Version is null when versionNumberSpecified is false, in the same way that PacketId
            // depends on idSpecified.
            return new ImportDocumentWrapper {
                РеестровыйНомерИзвещения = purchaseNumber,
                НомерЛота = lotNo,

                ДатаПубликации = contract.publishDate,
                НомерКонтракта = contract.number,
                РеестровыйНомерКонтракта = contract.regNum,
                Source = contract,
                PacketId = contract.idSpecified
                    ? (long?)contract.id
                    : null,
                ИзвещениеНеРазмещаетсяНаООС = csign,
                Version = contract.versionNumberSpecified
                    ? (int?)contract.versionNumber
                    : null
            };
        }
    }
}
