/*
 * Wraps deserialized protocol and prolongation objects in ImportDocumentWrapper instances, with
 * one VisitDataObject overload per schema type. Each overload copies the publish date, the notice
 * registry number and an optional packet id into a new wrapper, and keeps the original object in
 * Source. Where the schema has them, it also copies a protocol number and links. Types with a
 * commonInfo block mostly read publishDTInEIS guarded by its Specified flag, while zfcs_ types
 * read a top-level publishDate directly. Two private helpers, VisitProtocolEl and
 * VisitProtocol2020, hold the shared mapping for types reached through the IProtocolEl and
 * IProtocol2020 interfaces. No shown method reads or writes instance state, so each call depends
 * only on its argument.
 */
using Costs.Eis.Scheme;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using System;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ImportDocumentWrapper44Creator : IImportDocumentWrapperCreator<export, AdditionalEisXmlInfo>
	{
		/// <summary>
		/// Both 2020 final protocol types are routed to VisitProtocol2020, so a change to the
		/// mapping there affects both of them at once.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(protocolEZT2020FinalType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZT2020FinalPartType purchaseData)
		{
			return VisitProtocol2020(purchaseData);
		}

		/// <summary>
		/// Prolongations read docPublishDTInEIS rather than publishDTInEIS and set no
		/// ProtocolNumber, Href or HrefExternal, so those wrapper properties keep whatever defaults
		/// the wrapper type gives them.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(prolongationEZKType purchaseData)
		{
			// Under the XmlSerializer Specified convention, a false flag means the element was
			// absent. An absent date becomes DateTime.MinValue, and an absent id becomes a null
			// PacketId rather than 0, so a missing id stays distinguishable from an id of zero.
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.docPublishDTInEISSpecified ? purchaseData.commonInfo.docPublishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Same mapping as the EZK prolongation overload; only the parameter type differs.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(prolongationEOKType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.docPublishDTInEISSpecified ? purchaseData.commonInfo.docPublishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Same mapping as the other prolongation overloads, applied to the EOKOU schema type.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(prolongationEOKOUType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.docPublishDTInEISSpecified ? purchaseData.commonInfo.docPublishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Shared by the EZP1, EZP2 and EZP1Extract overloads. The body matches VisitProtocol2020
		/// except for the interface it accepts, so an edit to one helper usually needs the same
		/// edit in the other. ProtocolNumber comes from docNumberExternal, and both Href and
		/// HrefExternal are filled.
		/// </summary>
		private ImportDocumentWrapper VisitProtocolEl(IProtocolEl purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.publishDTInEISSpecified ? purchaseData.commonInfo.publishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.commonInfo.docNumberExternal,
				HrefExternal = purchaseData.commonInfo.hrefExternal,
				Href = purchaseData.commonInfo.href,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Works like VisitProtocolEl for IProtocol2020 objects. Missing publication dates fall
		/// back to DateTime.MinValue, and a missing id yields a null PacketId.
		/// </summary>
		private ImportDocumentWrapper VisitProtocol2020(IProtocol2020 purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.publishDTInEISSpecified ? purchaseData.commonInfo.publishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.commonInfo.docNumberExternal,
				HrefExternal = purchaseData.commonInfo.hrefExternal,
				Href = purchaseData.commonInfo.href,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Delegates to VisitProtocolEl through the IProtocolEl interface.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(protocolEZP1Type purchaseData)
		{
			return VisitProtocolEl(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZP2Type purchaseData)
		{
			return VisitProtocolEl(purchaseData);
		}

		public ImportDocumentWrapper VisitDataObject(protocolEZP1ExtractType purchaseData)
		{
			return VisitProtocolEl(purchaseData);
		}

		/// <summary>
		/// zfcs_ types expose publishDate directly with no Specified check, so there is no MinValue
		/// fallback, and no links are copied.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEF2Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEF3Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Unlike the neighbouring zfcs_ protocols, the invalidation type sets no ProtocolNumber.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEFInvalidationType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Same field set as the EF2 and EF3 overloads: date, registry number, optional packet id
		/// and protocolNumber.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEFSingleAppType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEFSinglePartType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		/// <summary>
		/// The zfcs_ evasion protocol uses the plain publishDate mapping, unlike
		/// protocolEvasionType below, which reads commonInfo.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolEvasionType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		/// <summary>
		/// ProtocolNumber prefers docNumber and falls back to docNumberExternal only when docNumber
		/// is null. For example, with docNumber null and docNumberExternal "A-1", the result is
		/// "A-1", while an empty docNumber would still win. Href is set here but HrefExternal is
		/// not.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(protocolEvasionType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.publishDTInEISSpecified ? purchaseData.commonInfo.publishDTInEIS : DateTime.MinValue,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.commonInfo.docNumber ?? purchaseData.commonInfo.docNumberExternal,
				Href = purchaseData.commonInfo.href,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Same mapping as the other zfcs_ protocols that carry protocolNumber.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolDeviationType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		/// <summary>
		/// Unlike protocolEvasionType, this reads publishDTInEIS without checking its Specified
		/// flag and takes ProtocolNumber from docNumber alone, with no external-number fallback and
		/// no links.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(protocolDeviationType purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.commonInfo.publishDTInEIS,
				РеестровыйНомерИзвещения = purchaseData.commonInfo.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.commonInfo.docNumber,
				Source = purchaseData
			};
		}

		/// <summary>
		/// The OK1 and OK2 protocols map protocolNumber, while the OKD1 to OKD4 overloads below do
		/// not.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolOK1Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolOK2Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				ProtocolNumber = purchaseData.protocolNumber,
				Source = purchaseData
			};
		}

		/// <summary>
		/// The OKD1 to OKD4 overloads set no ProtocolNumber, leaving it at the wrapper's default,
		/// and otherwise follow the common zfcs_ mapping.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKD1Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKD2Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKD3Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}

		/// <summary>
		/// The last OKD variant, identical in shape to OKD1 to OKD3.
		/// </summary>
		public ImportDocumentWrapper VisitDataObject(zfcs_protocolOKD4Type purchaseData)
		{
			return new ImportDocumentWrapper()
			{
				ДатаПубликации = purchaseData.publishDate,
				РеестровыйНомерИзвещения = purchaseData.purchaseNumber,
				PacketId = purchaseData.idSpecified ? (long?)purchaseData.id : null,
				Source = purchaseData
			};
		}
	}
}
