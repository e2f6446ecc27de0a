/*
 * Converts 44-FZ procurement notifications of various kinds into ImportDocumentWrapper records,
 * with one VisitDataObject overload per notification type. Every overload fills the publication
 * date, registry number and packet id, and keeps the notification itself in Source. PacketId is
 * null whenever idSpecified is false. Where it is filled, the plan-schedule position number comes
 * only from a notification with exactly one lot and exactly one customer requirement. The
 * lot-based overloads also copy ЧислоЛотов. The EOKOU overload reads its fields from commonInfo
 * and then passes the wrapper, with responsible-party and customer-requirement data, to
 * AnalyzeСовместныеЗакупкиEp.
 */
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис;
using Mirivex.Clr;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ImportDocumentWrapper44Creator : IImportDocumentWrapperCreator<Costs.Eis.Scheme.Fz44.export, AdditionalEisXmlInfo>
	{
		public ImportDocumentWrapper VisitDataObject(notificationEOKOUType purchaseData)
		{
			// ДатаПубликации starts at default because publishDTInEIS is optional in this schema.
			// The id is read only when idSpecified is true, since an absent id would otherwise
			// look like a real value.
			var res =
				new ImportDocumentWrapper
				{
					ДатаПубликации = default,
					PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
					РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
					Source = purchaseData,
				};
			// When publishDTInEISSpecified is false, the date keeps its default value rather than
			// taking whatever publishDTInEIS holds.
			if (purchaseData.commonInfo.publishDTInEISSpecified)
			{
				res.ДатаПубликации = purchaseData.commonInfo.publishDTInEIS;
			}
			// commonInfo and notificationInfo are dereferenced without null checks, so a
			// notification lacking either section throws here or above.
			var purchaseResponsibleInfoes = purchaseData.purchaseResponsibleInfo;
			var customerRequirements = purchaseData.notificationInfo.customerRequirementsInfo;
			// The call runs after the wrapper is fully built and receives res itself, so anything
			// it sets on res is part of the returned result.
			AnalyzeСовместныеЗакупкиEp(res, purchaseResponsibleInfoes, customerRequirements);
			return res;
		}

		/// <summary>
		/// The position is taken only when the lot has exactly one customerRequirements entry. A
		/// missing lot, array, element or tenderPlanInfo yields null through the null-conditional
		/// chain, and so do two requirements.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationEPType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lot?.customerRequirements?.Length == 1
					? purchaseData.lot.customerRequirements[0]?.tenderPlanInfo?.PositionNumber
					: null,
			};
		}

		/// <summary>
		/// No position-number lookup is made for this type; the field is set to null explicitly.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationISMType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике = null,
			};
		}

		/// <summary>
		/// Same shape as the ISM overload: there is no position lookup and no lot count.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationISOType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике = null,
			};
		}

		/// <summary>
		/// Each nested With step continues only on exactly one lot and then exactly one
		/// requirement. For example, lots of length 3 give null, while one lot with one requirement
		/// gives PlanInfo?.PositionNumber. ЧislоЛотов is copied from the notification's own member.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationOKType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}

		/// <summary>
		/// Uses the same single-lot, single-requirement rule for the position number as the OK
		/// overload.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationOKDType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}

		/// <summary>
		/// Uses the same position-number rule and lot-count copy as the OK overload.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationOKOUType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}

		/// <summary>
		/// Gives a null position number unless there is exactly one lot holding exactly one
		/// customer requirement.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationZakAType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}

		/// <summary>
		/// Follows the OK overload's lot-and-requirement chain unchanged.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationZakKType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}

		/// <summary>
		/// Follows the OK overload's lot-and-requirement chain unchanged, including the lot count.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationZakKDType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}

		/// <summary>
		/// Uses the single-lot, single-requirement rule for the position number and also copies
		/// ЧислоЛотов.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_notificationZakKOUType purchaseData)
		{
			return
			new ImportDocumentWrapper
			{
				ДатаПубликации = purchaseData.docPublishDate,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				Source = purchaseData,
				НомерПозицииВПланГрафике =
					purchaseData.lots.With(lots =>
						lots.Length == 1 ? lots[0].With(lot =>
							lot.customerRequirements.With(requirements =>
								requirements.Length == 1 ? requirements[0].With(x =>
									x.PlanInfo?.PositionNumber)
								: null))
							: null),
				ЧислоЛотов = purchaseData.ЧислоЛотов,
			};
		}
	}
}
