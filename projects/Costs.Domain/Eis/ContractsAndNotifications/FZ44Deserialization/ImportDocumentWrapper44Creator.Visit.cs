/*
 * Routes a deserialized 44-FZ export item to the builder for its concrete schema class. Visit
 * matches the runtime type against a fixed list of classes and calls the VisitDataObject overload
 * of this partial class for that class. Each overload returns an ImportDocumentWrapper filled from
 * that document's own fields. Two types are skipped with null and two get a bare wrapper marked as
 * unsupported. Anything unlisted gets a wrapper holding only an error message.
 */
using System.Collections.Generic;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class ImportDocumentWrapper44Creator :IImportDocumentWrapperCreator<Costs.Eis.Scheme.Fz44.export, AdditionalEisXmlInfo>
	{
		/// <summary>
		/// Takes object rather than a shared base type, so any value can be passed. There are four
		/// outcomes: null for a skipped type, a wrapper with only ПоддерживаетсяЭЭ set to false, a
		/// wrapper whose Errors names an unknown type, or a filled wrapper from an overload.
		/// Callers must check for null before using the result.
		/// </summary>
		internal ImportDocumentWrapper Visit(object notification)
		{
			// Cases are tried top to bottom and the first matching type pattern wins, so a case
			// for a derived class has to sit above the case for its base class. C# rejects a case
			// that an earlier one already subsumes. A null argument matches no type pattern and
			// falls through to default.
			switch (notification)
			{
				// These two kinds return null instead of a wrapper, so they produce neither a
				// record nor an entry in Errors.
				case noticeApplicationsAbsenceType _:
				case proposalsResultType _: 
					return null;
				// Both PO types get a wrapper with no Source, dates or registry numbers. Only
				// ПоддерживаетсяЭЭ is set, to false, and Errors is not filled.
				case zfcs_notificationPOType _:
				case zfcs_protocolPOType _:
					return new ImportDocumentWrapper{ПоддерживаетсяЭЭ = false}; // Временно не поддерживается
				// Each case binds the matched value to a typed variable, so the call resolves to
				// the VisitDataObject for exactly that class. Removing a case sends that type to
				// default even if its overload still exists.
				case zfcs_notificationEFType notificationEFType:
					return VisitDataObject(notificationEFType);
				case zfcs_notificationI111Type notificationI111Type:
					return VisitDataObject(notificationI111Type);
				case notificationEZKType notificationEZKType:
					return VisitDataObject(notificationEZKType);
				case notificationEZK2020Type notificationEZK2020Type:
					return VisitDataObject(notificationEZK2020Type);
				case notificationEOK2020Type notificationEOK2020Type:
					return VisitDataObject(notificationEOK2020Type);
				case notificationEF2020Type notificationEF2020Type:
					return VisitDataObject(notificationEF2020Type);
				case notificationEZT2020Type notificationEZT2020Type:
					return VisitDataObject(notificationEZT2020Type);
				case notificationEZPType notificationEZPType:
					return VisitDataObject(notificationEZPType);
				case notificationEOKType notificationEOKType:
					return VisitDataObject(notificationEOKType);
				// An EOKOU notice takes its date from commonInfo only when publishDTInEISSpecified
				// is set. It passes purchaseResponsibleInfo and customerRequirementsInfo to
				// AnalyzeСовместныеЗакупкиEp. A notice without commonInfo or notificationInfo
				// throws inside the overload.
				case notificationEOKOUType notificationEOKOUType:
					return VisitDataObject(notificationEOKOUType);
				// For an EP notice the plan position is read only when lot.customerRequirements
				// has exactly one element. For example, two requirements leave
				// НомерПозицииВПланГрафике null.
				case zfcs_notificationEPType notificationEPType:
					return VisitDataObject(notificationEPType);
				case zfcs_notificationISMType notificationISMType:
					return VisitDataObject(notificationISMType);
				case zfcs_notificationISOType notificationISOType:
					return VisitDataObject(notificationISOType);
				// The OK through ZakKOU notice cases share one rule: a plan position only for one
				// lot holding one requirement, and ЧислоЛотов copied as is. The ISM and ISO cases
				// above always leave the position null.
				case zfcs_notificationOKType notificationOKType:
					return VisitDataObject(notificationOKType);
				case zfcs_notificationOKDType notificationOKDType:
					return VisitDataObject(notificationOKDType);
				case zfcs_notificationOKOUType notificationOKOUType:
					return VisitDataObject(notificationOKOUType);
				case zfcs_notificationZakAType notificationZakAType:
					return VisitDataObject(notificationZakAType);
				case zfcs_notificationZakKType notificationZakKType:
					return VisitDataObject(notificationZakKType);
				case zfcs_notificationZakKDType notificationZakKDType:
					return VisitDataObject(notificationZakKDType);
				case zfcs_notificationZakKOUType notificationZakKOUType:
					return VisitDataObject(notificationZakKOUType);
				case zfcs_notificationZKType notificationZKType:
					return VisitDataObject(notificationZKType);
				case zfcs_notificationZPType notificationZPType:
					return VisitDataObject(notificationZPType);
				case zfcs_notificationOrgChangeType notificationOrgChangeType:
					return VisitDataObject(notificationOrgChangeType);
				case zfcs_notificationLotChangeType notificationLotChangeType:
					return VisitDataObject(notificationLotChangeType);
				case zfcs_notificationLotCancelType notificationLotCancelType:
					return VisitDataObject(notificationLotCancelType);
				case zfcs_notificationEFDateChangeType notificationEfDateChangeType:
					return VisitDataObject(notificationEfDateChangeType);
				// The zfcs_-prefixed classes and their differently named counterparts, such as
				// notificationCancelType1 below, are separate classes, each with its own case and
				// overload. Matching one does not cover the other.
				case zfcs_notificationCancelType notificationCancelType:
					return VisitDataObject(notificationCancelType);
				case notificationCancelType1 notificationCancelType1:
					return VisitDataObject(notificationCancelType1);
				case zfcs_notificationCancelFailureType notificationCancelFailureType:
					return VisitDataObject(notificationCancelFailureType);
				case notificationCancelFailureType notificationCancelFailureType1:
					return VisitDataObject(notificationCancelFailureType1);
				case zfcs_clarificationType clarificationType:
					return VisitDataObject(clarificationType);
				case zfcs_placementResultType placementResultType:
					return VisitDataObject(placementResultType);
				case zfcs_purchaseDocumentType purchaseDocumentType:
					return VisitDataObject(purchaseDocumentType);
				case zfcs_purchaseDocumentCancelType purchaseDocumentCancelType:
					return VisitDataObject(purchaseDocumentCancelType);
				case zfcs_purchaseProlongationOKType purchaseProlongationOkType:
					return VisitDataObject(purchaseProlongationOkType);
				case zfcs_purchaseProlongationZKType purchaseProlongationZkType:
					return VisitDataObject(purchaseProlongationZkType);
				case zfcs_protocolCancelType protocolCancelType:
					return VisitDataObject(protocolCancelType);
				case zfcs_protocolEF1Type protocolEf1Type:
					return VisitDataObject(protocolEf1Type);
				case protocolEZK1Type protocolEzk1Type:
					return VisitDataObject(protocolEzk1Type);
				case protocolEZK2Type protocolEzk2Type:
					return VisitDataObject(protocolEzk2Type);
				case protocolEZK2020FinalPartType protocolEZK2020FinalPartType:
					return VisitDataObject(protocolEZK2020FinalPartType);
				case protocolEOK2020FinalPartType protocolEOK2020FinalPartType:
					return VisitDataObject(protocolEOK2020FinalPartType);
				case protocolEZK2020FinalType protocolEZK2020FinalType:
					return VisitDataObject(protocolEZK2020FinalType);
				case protocolEOK2020FinalType protocolEOK2020FinalType:
					return VisitDataObject(protocolEOK2020FinalType);
				case protocolEOK2020SecondSectionsPartType protocolEOK2020SecondSectionsPartType:
					return VisitDataObject(protocolEOK2020SecondSectionsPartType);
				case protocolEOK2020SecondSectionsType protocolEOK2020SecondSectionsType:
					return VisitDataObject(protocolEOK2020SecondSectionsType);
				case protocolEOK2020FirstSectionsType protocolEOK2020FirstSectionsType:
					return VisitDataObject(protocolEOK2020FirstSectionsType);
				case protocolEF2020SubmitOffersType protocolEF2020SubmitOffersType:
					return VisitDataObject(protocolEF2020SubmitOffersType);
				case protocolEF2020FinalType protocolEF2020FinalType:
					return VisitDataObject(protocolEF2020FinalType);
				case noticeApplicationCancelType noticeApplicationCancelType:
					return VisitDataObject(noticeApplicationCancelType);
				case protocolEZT2020FinalPartType protocolEZT2020FinalPartType:
					return VisitDataObject(protocolEZT2020FinalPartType);
				case protocolEZT2020FinalType protocolEZT2020FinalType:
					return VisitDataObject(protocolEZT2020FinalType);
				case prolongationEZKType prolongationEzkType:
					return VisitDataObject(prolongationEzkType);
				case prolongationEOKType prolongationEokType:
					return VisitDataObject(prolongationEokType);
				case prolongationEOKOUType prolongationEokouType:
					return VisitDataObject(prolongationEokouType);
				case protocolEZP1Type protocolEzp1Type:
					return VisitDataObject(protocolEzp1Type);
				case protocolEZP2Type protocolEzp2Type:
					return VisitDataObject(protocolEzp2Type);
				case protocolEZP1ExtractType protocolEzp1ExtractType:
					return VisitDataObject(protocolEzp1ExtractType);
				case zfcs_protocolEF2Type protocolEf2Type:
					return VisitDataObject(protocolEf2Type);
				case zfcs_protocolEF3Type protocolEf3Type:
					return VisitDataObject(protocolEf3Type);
				case zfcs_protocolEFInvalidationType protocolEfInvalidationType:
					return VisitDataObject(protocolEfInvalidationType);
				case zfcs_protocolEFSingleAppType protocolEfSingleAppType:
					return VisitDataObject(protocolEfSingleAppType);
				case zfcs_protocolEFSinglePartType protocolEfSinglePartType:
					return VisitDataObject(protocolEfSinglePartType);
				case zfcs_protocolEvasionType protocolEvasionType:
					return VisitDataObject(protocolEvasionType);
				case protocolEvasionType protocolEvasionType1:
					return VisitDataObject(protocolEvasionType1);
				case zfcs_protocolDeviationType protocolDeviationType:
					return VisitDataObject(protocolDeviationType);
				case protocolDeviationType protocolDeviationType1:
					return VisitDataObject(protocolDeviationType1);
				case zfcs_protocolOK1Type protocolOk1Type:
					return VisitDataObject(protocolOk1Type);
				case zfcs_protocolOK2Type protocolOk2Type:
					return VisitDataObject(protocolOk2Type);
				case zfcs_protocolOKD1Type protocolOkd1Type:
					return VisitDataObject(protocolOkd1Type);
				case zfcs_protocolOKD2Type protocolOkd2Type:
					return VisitDataObject(protocolOkd2Type);
				case zfcs_protocolOKD3Type protocolOkd3Type:
					return VisitDataObject(protocolOkd3Type);
				case zfcs_protocolOKD4Type protocolOkd4Type:
					return VisitDataObject(protocolOkd4Type);
				case zfcs_protocolOKD5Type protocolOkd5Type:
					return VisitDataObject(protocolOkd5Type);
				case zfcs_protocolOKDSingleAppType protocolOkdSingleAppType:
					return VisitDataObject(protocolOkdSingleAppType);
				case zfcs_protocolOKOU1Type protocolOkou1Type:
					return VisitDataObject(protocolOkou1Type);
				case zfcs_protocolOKOU2Type protocolOkou2Type:
					return VisitDataObject(protocolOkou2Type);
				case zfcs_protocolOKOU3Type protocolOkou3Type:
					return VisitDataObject(protocolOkou3Type);
				case zfcs_protocolOKOUSingleAppType protocolOkouSingleAppType:
					return VisitDataObject(protocolOkouSingleAppType);
				case zfcs_protocolOKSingleAppType protocolOkSingleAppType:
					return VisitDataObject(protocolOkSingleAppType);
				case zfcs_protocolZKType protocolZkType:
					return VisitDataObject(protocolZkType);
				case zfcs_protocolZKAfterProlongType protocolZkAfterProlongType:
					return VisitDataObject(protocolZkAfterProlongType);
				case zfcs_protocolZKBIType protocolZkBiType:
					return VisitDataObject(protocolZkBiType);
				case zfcs_protocolZPType protocolZpType:
					return VisitDataObject(protocolZpType);
				case zfcs_protocolZPExtractType protocolZpExtractType:
					return VisitDataObject(protocolZpExtractType);
				case zfcs_protocolZPFinalType protocolZpFinalType:
					return VisitDataObject(protocolZpFinalType);
				case zfcs_contractProcedureCancel2015Type contractProcedureCancel2015Type:
					return VisitDataObject(contractProcedureCancel2015Type);
				case zfcs_contractProcedure2015Type contractProcedure2015Type:
					return VisitDataObject(contractProcedure2015Type);
				case zfcs_contract2015Type contract2015Type:
					return VisitDataObject(contract2015Type);
				// A contract signing is dated by signDate and reads the notice number through
				// foundation.order without null checks, so a signing that lacks foundation or
				// order throws in the overload.
				case zfcs_contractSignType contractSignType:
					return VisitDataObject(contractSignType);
				// A contract cancellation fills only the contract registry number, date and
				// Source, so РеестровыйНомерИзвещения stays unset for this type.
				case zfcs_contractCancel2015Type contractCancel2015Type:
					return VisitDataObject(contractCancel2015Type);
				// All ten EOK and EOKOU protocol cases, from here through protocolEOKOU3Type,
				// reach VisitProtocolEl. A change to how these protocols are mapped belongs there
				// rather than in their overloads.
				case protocolEOKSinglePartType protocolEokSinglePartType:
					return VisitDataObject(protocolEokSinglePartType);
				case protocolEOKSingleAppType protocolEokSingleAppType:
					return VisitDataObject(protocolEokSingleAppType);
				case protocolEOK1Type protocolEok1Type:
					return VisitDataObject(protocolEok1Type);
				case protocolEOK2Type protocolEok2Type:
					return VisitDataObject(protocolEok2Type);
				case protocolEOK3Type protocolEok3Type:
					return VisitDataObject(protocolEok3Type);
				case protocolEOKOUSinglePartType protocolEokouSinglePartType:
					return VisitDataObject(protocolEokouSinglePartType);
				case protocolEOKOUSingleAppType protocolEokouSingleAppType:
					return VisitDataObject(protocolEokouSingleAppType);
				case protocolEOKOU1Type protocolEokou1Type:
					return VisitDataObject(protocolEokou1Type);
				case protocolEOKOU2Type protocolEokou2Type:
					return VisitDataObject(protocolEokou2Type);
				case protocolEOKOU3Type protocolEokou3Type:
					return VisitDataObject(protocolEokou3Type);
				// A protocol cancellation reads commonInfo with ?. only for the notice number and
				// the publish-date check. CanceledProtocolNumber, Href and HrefExternal
				// dereference commonInfo directly, so a null commonInfo throws.
				case protocolCancelType1 protocolCancelType1:
					return VisitDataObject(protocolCancelType1);
				// Unlike protocolCancelType1, this type gets its cancelled-protocol number from
				// the choice element Item. The wrapper never receives HrefExternal, so code that
				// reads it must allow for it being unset.
				case protocolEvDevCancelType protocolEvDevCancelType:
					return VisitDataObject(protocolEvDevCancelType);
				// Any class without its own case lands here, including ones whose overload exists
				// but is not wired above. The result is not null, so it can be told apart from a
				// real record only by its Errors list.
				default:
					// The message embeds the runtime type name from GetType().Name. For a null
					// argument, GetType throws NullReferenceException here instead of building the
					// error wrapper.
					return new ImportDocumentWrapper {Errors = new List<string>{$"Документ типа {notification.GetType().Name} не поддерживается"}};
			}
		}
	}
}
