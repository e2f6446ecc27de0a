/*
 * Turns each deserialized procurement object (notices, changes, cancellations, clarifications,
 * purchase documents, prolongations and protocols) into an ImportDocumentWrapper, with one
 * VisitDataObject overload per schema type. Every overload stores the incoming object as Source,
 * together with its publication date and the notice registry number. PacketId is the object's id
 * only when its idSpecified flag is set; otherwise it is null. Some overloads also fill a
 * plan-schedule position number, a protocol number or a canceled protocol number. Protocol types
 * that share a layout are handed to VisitProtocolEl or VisitProtocol2020, so their mapping lives
 * in one place.
 */
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using System;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ImportDocumentWrapper44Creator : IImportDocumentWrapperCreator<export, AdditionalEisXmlInfo>
	{
		/// <summary>
		/// The plan-schedule position is taken only when the lot has exactly one customer
		/// requirement, because only then does the notice point at a single position. With three
		/// requirements the ternary yields null. With one, it yields
		/// requirements[0].PlanInfo?.PositionNumber.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationZKType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null, НомерПозицииВПланГрафике = purchaseData.lot.With(lot => lot.customerRequirements.With(requirements => requirements.Length == 1 ? requirements[0].With(x => x.PlanInfo?.PositionNumber) : null)) };
		}

		/// <summary>
		/// Applies the same single-requirement rule with explicit null checks, but reads
		/// tenderPlanInfo instead of PlanInfo. If customerRequirements is null, ?.Length gives
		/// null, null != 1 is true, and the result is null rather than an exception.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationZPType purchaseData)
		{
			return new ImportDocumentWrapper {  ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null, НомерПозицииВПланГрафике = purchaseData.lot == null || purchaseData.lot.customerRequirements?.Length != 1 ? null: purchaseData.lot.customerRequirements[0]?.tenderPlanInfo?.PositionNumber };
		}

		/// <summary>
		/// The registry number is read through the nested purchase element, so a null purchase
		/// throws here. No position number is derived for this change type.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationOrgChangeType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchase.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null, НомерПозицииВПланГрафике = null };
		}

		/// <summary>
		/// Uses the same exactly-one-requirement rule and PlanInfo path as the ZK notice overload.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationLotChangeType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null, НомерПозицииВПланГрафике = purchaseData.lot.With(lot => lot.customerRequirements.With(requirements => requirements.Length == 1 ? requirements[0].With(x=>x.PlanInfo?.PositionNumber) : null))};
		}

		/// <summary>
		/// A lot cancellation carries no plan-schedule position, so it is set to null explicitly.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationLotCancelType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null, НомерПозицииВПланГрафике = null };
		}

		/// <summary>
		/// A date-change notice maps only the common fields; the position number is null.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationEFDateChangeType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null, НомерПозицииВПланГрафике = null };
		}

		/// <summary>
		/// The position number stays null, as in the other cancellation overloads.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationCancelType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null, НомерПозицииВПланГрафике = null };
		}

		/// <summary>
		/// In this schema type the date and number live under commonInfo, and the date is
		/// docPublishDTInEIS. A null commonInfo throws.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(notificationCancelType1 purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.commonInfo.docPublishDTInEIS, РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null, НомерПозицииВПланГрафике = null };
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_notificationCancelFailureType purchaseData)
		{
			// Follows the flat layout, where docPublishDate and purchaseNumber sit directly on the
			// object.
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null, НомерПозицииВПланГрафике = null };
		}

		/// <summary>
		/// Uses the same commonInfo layout as notificationCancelType1.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(notificationCancelFailureType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.commonInfo.docPublishDTInEIS, РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null, НомерПозицииВПланГрафике = null };
		}

		/// <summary>
		/// НомерПозицииВПланГрафике is not assigned here, so it keeps whatever value the wrapper
		/// starts with. default(long?) is the same null as (long?)null.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_clarificationType purchaseData)
		{
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : default(long?) };
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_placementResultType purchaseData)
		{
			// The date comes from createDate, because this type is mapped without a publish date.
			// The protocol number is carried into ProtocolNumber.
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.createDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData,  PacketId = default(long?), ProtocolNumber = purchaseData.protocolNumber}; // этот PacketId всегда должен быть пустым
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_purchaseDocumentType purchaseData)
		{
			// Maps purchase documentation with the common fields only.
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : default(long?) };
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_purchaseDocumentCancelType purchaseData)
		{
			// A documentation cancellation is mapped exactly like the documentation itself. Only
			// Source tells the two apart.
			return new ImportDocumentWrapper {ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : default(long?)};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_purchaseProlongationOKType purchaseData)
		{
			// Prolongations map only the common fields.
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null };
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_purchaseProlongationZKType purchaseData)
		{
			// Mapped the same way as the OK prolongation.
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.docPublishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?)null };
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolCancelType purchaseData)
		{
			// The number of the protocol being canceled goes into CanceledProtocolNumber, not
			// ProtocolNumber. This keeps it separate from wrappers that carry their own protocol
			// number.
			return new ImportDocumentWrapper 
				{
					ДатаПубликации = purchaseData.docPublishDate, 
					РеестровыйНомерИзвещения = purchaseData.purchaseNumber, 
					Source = purchaseData, 
					PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null,
					CanceledProtocolNumber = purchaseData.protocolNumber,
				};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEF1Type purchaseData)
		{
			// This protocol type exposes its date as publishDate rather than docPublishDate.
			return new ImportDocumentWrapper { ДатаПубликации = purchaseData.publishDate, РеестровыйНомерИзвещения = purchaseData.purchaseNumber, Source = purchaseData, PacketId = purchaseData.idSpecified ? purchaseData.id : (long?) null, ProtocolNumber = purchaseData.protocolNumber };
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZK1Type purchaseData)
		{
			// EZK1 and EZK2 protocols share VisitProtocolEl for their mapping.
			return VisitProtocolEl(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZK2Type purchaseData)
		{
			// Handled by the same VisitProtocolEl helper as EZK1.
			return VisitProtocolEl(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZK2020FinalType purchaseData)
		{
			// Each 2020-format protocol type, whether final, partial, section or offers protocol,
			// delegates to VisitProtocol2020.
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEOK2020FinalType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZK2020FinalPartType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEOK2020FinalPartType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}
		public ImportDocumentWrapper VisitDataObject(protocolEOK2020SecondSectionsType purchaseData)
		{
			// Second-section protocols use the same VisitProtocol2020 helper.
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEOK2020SecondSectionsPartType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEOK2020FirstSectionsType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEF2020SubmitOffersType protocolEF2020SubmitOffers)
		{
			// Electronic-auction protocols also go through VisitProtocol2020.
			return VisitProtocol2020(protocolEF2020SubmitOffers);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEF2020FinalType protocolEF2020Final)
		{
			// The final electronic-auction protocol is mapped by VisitProtocol2020 like the
			// submit-offers protocol.
			return VisitProtocol2020(protocolEF2020Final);
		}

		public ImportDocumentWrapper VisitDataObject(noticeApplicationCancelType noticeApplicationCancel)
		{
			return new ImportDocumentWrapper
			{
				ДатаПубликации = noticeApplicationCancel.commonInfo.docPublishDTInEISSpecified ? noticeApplicationCancel.commonInfo.docPublishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = noticeApplicationCancel.commonInfo.purchaseNumber,
				Source = noticeApplicationCancel,
				PacketId = noticeApplicationCancel.idSpecified ? noticeApplicationCancel.id : (long?)null,
				ProtocolNumber = noticeApplicationCancel.commonInfo.docNumber
			};
		}
	}
}
