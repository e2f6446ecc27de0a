/*
 * Turns parts of a 44-FZ notification XML into domain objects: drug interchange entries, the
 * notification's common info, and its restrictions and requirements. The two drug merge methods
 * build a new ЛекарственныйПрепарат4Закупка from whichever of two XML drug variants is present,
 * and wrap it with its unit references and the source element. The notification methods write into
 * the purchase's explicitly specified planning section, creating that section and nested objects
 * when they are missing. The restriction and requirement methods map XML codes through
 * ПреференцииКодООСMap and store the results in the planning section's ПреференцииИТребования.
 * They do nothing when that object is absent, so it must exist before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using НпаПоСтатье14 = Costs.Domain.НпаПоСтатье14;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Mirivex.Clr;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class NotificationXmlReader : Fz44XmlReader
	{
		#region Merge DrugInterchangeReferenceInfoTypeDrugInfo

		/// <summary>
		/// Builds a drug from the reference-info wrapper, or returns null when Item is neither of
		/// the two known variants. Each branch assigns both OKEI locals, because the default branch
		/// leaves the method before they are read. basic is true only when the XML both specifies
		/// basicUnit and sets it to true.
		/// </summary>
		private DrugMergeReferenceInfo MergeDrugInterchangeReferenceInfoTypeDrugInfo(
			drugInterchangeReferenceInfoTypeDrugInfo drugInfo)
		{
			var basic = false;
			var лекарство = new ЛекарственныйПрепарат4Закупка();
			OKEIRef manualUserOKEI;
			OKEIRef dosageUserOKEI;

			switch (drugInfo.Item)
			{
				case drugInfoType drugInfoType:
					basic = drugInfoType.basicUnitSpecified && drugInfoType.basicUnit;
					_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарство, drugInfoType.dosageInfo?.dosageGRLSValue);
					dosageUserOKEI = drugInfoType.dosageInfo?.dosageUserOKEI;
					// Takes the first tradeInfo entry whose tradeName is not blank. The next line
					// uses the same predicate, so the external code comes from that same entry and
					// matches the name.
					лекарство.ТорговоеНаименование = drugInfoType.tradeInfo?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.tradeName))?.tradeName;
					лекарство.ВнешнийКодТН = drugInfoType.tradeInfo?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.tradeName))?.positionTradeNameExternalCode;
					лекарство.ВнешнийКодМНН = drugInfoType.MNNInfo?.MNNExternalCode;
					лекарство.НаименованиеМНН = drugInfoType.MNNInfo?.MNNName;
					лекарство.ЛекарственнаяФорма = drugInfoType.medicamentalFormInfo?.medicamentalFormName;
					// GetValueOrDefault turns a missing packaging quantity into 0.
					лекарство.КолвоУпаковкиПервичное = drugInfoType.packagingInfo.WithStruct(x => x.packaging1Quantity).GetValueOrDefault();
					лекарство.КолвоУпаковкиВторичное = drugInfoType.packagingInfo.WithStruct(x => x.packaging2Quantity).GetValueOrDefault();
					manualUserOKEI = drugInfoType.manualUserOKEI;
					// Sid is copied only when its Specified flag is set, otherwise it keeps the
					// new object's default. ExternalSid is copied unconditionally.
					if (drugInfoType.sidSpecified)
					{
						лекарство.Sid = drugInfoType.sid;
					}
					лекарство.ExternalSid = drugInfoType.externalSid;
					break;
				// The text-form variant has no trade-name or МНН external codes and no dosage unit
				// reference, so those stay unset and dosageUserOKEI is null.
				case drugInfoUsingTextFormType drugInfoUsingTextFormType:
					basic = drugInfoUsingTextFormType.basicUnitSpecified && drugInfoUsingTextFormType.basicUnit;
					_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарство, drugInfoUsingTextFormType.dosageInfo?.dosageGRLSValue);
					лекарство.ТорговоеНаименование = drugInfoUsingTextFormType.tradeInfo?.tradeName;
					лекарство.НаименованиеМНН = drugInfoUsingTextFormType.MNNInfo?.MNNName;
					лекарство.ЛекарственнаяФорма = GetMedicamentalFormName(drugInfoUsingTextFormType.medicamentalFormInfo);
					лекарство.КолвоУпаковкиПервичное = drugInfoUsingTextFormType.packagingInfo.WithStruct(x => x.packaging1Quantity).GetValueOrDefault();
					лекарство.КолвоУпаковкиВторичное = drugInfoUsingTextFormType.packagingInfo.WithStruct(x => x.packaging2Quantity).GetValueOrDefault();
					manualUserOKEI = drugInfoUsingTextFormType.manualUserOKEI;
					dosageUserOKEI = null;
					if (drugInfoUsingTextFormType.sidSpecified)
					{
						лекарство.Sid = drugInfoUsingTextFormType.sid;
					}
					лекарство.ExternalSid = drugInfoUsingTextFormType.externalSid;
					break;
				default:
					return null;
			}

			// Quantity and multiplier sit on the wrapper, not on the variant, so they are applied
			// after the switch and only when their Specified flags are set.
			if (drugInfo.drugQuantitySpecified)
			{
				лекарство.Количество = drugInfo.drugQuantity;
			}
			if (drugInfo.quantityMultiplierSpecified)
			{
				лекарство.КоэффициентКратности = drugInfo.quantityMultiplier;
			}
			return new DrugMergeReferenceInfo
					{
						basic = basic,
						лекарство = лекарство,
						manualUserOKEI = manualUserOKEI,
						dosageUserOKEI = dosageUserOKEI,
						typeDrugInfo = drugInfo,
					};
		}

		/// <summary>
		/// The form info Item is either a reference, whose name is returned, or a plain string,
		/// returned as is. It yields null when the info is missing or Item has any other type.
		/// </summary>
		private string GetMedicamentalFormName(drugInfoUsingTextFormTypeMedicamentalFormInfo medicamentalFormInfo)
		{
			switch (medicamentalFormInfo?.Item)
			{
				case medicamentalFormRef medicamentalFormRef:
					return medicamentalFormRef.name;
				case string str:
					return str;
				default:
					return null;
			}
		}

		#endregion // Merge DrugInterchangeReferenceInfoTypeDrugInfo

		#region Merge DrugInterchangeManualInfoType

		/// <summary>
		/// Follows the same steps as the reference-info merge for the manual-info wrapper, and the
		/// result keeps the source as typeManualDrugInfo. Only the text-form branch differs: it
		/// resolves the medicamental form inline instead of calling GetMedicamentalFormName.
		/// </summary>
		private DrugMergeManualInfo MergeDrugInterchangeManualInfoTypeDrugInfo(drugInterchangeManualInfoTypeDrugInfo drugInfo)
		{
			var basic = false;
			var лекарство = new ЛекарственныйПрепарат4Закупка();
			OKEIRef manualUserOKEI;
			OKEIRef dosageUserOKEI;
			switch (drugInfo.Item)
			{
				case drugInfoType drugInfoType:
					basic = drugInfoType.basicUnitSpecified && drugInfoType.basicUnit;
					_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарство, drugInfoType.dosageInfo?.dosageGRLSValue);
					dosageUserOKEI = drugInfoType.dosageInfo?.dosageUserOKEI;
					лекарство.ТорговоеНаименование = drugInfoType.tradeInfo?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.tradeName))?.tradeName;
					лекарство.ВнешнийКодТН = drugInfoType.tradeInfo?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.tradeName))?.positionTradeNameExternalCode;
					лекарство.ВнешнийКодМНН = drugInfoType.MNNInfo?.MNNExternalCode;
					лекарство.НаименованиеМНН = drugInfoType.MNNInfo?.MNNName;
					лекарство.ЛекарственнаяФорма = drugInfoType.medicamentalFormInfo?.medicamentalFormName;
					лекарство.КолвоУпаковкиПервичное = drugInfoType.packagingInfo.WithStruct(x => x.packaging1Quantity).GetValueOrDefault();
					лекарство.КолвоУпаковкиВторичное = drugInfoType.packagingInfo.WithStruct(x => x.packaging2Quantity).GetValueOrDefault();
					manualUserOKEI = drugInfoType.manualUserOKEI;
					if (drugInfoType.sidSpecified)
					{
						лекарство.Sid = drugInfoType.sid;
					}
					лекарство.ExternalSid = drugInfoType.externalSid;
					break;
				case drugInfoUsingTextFormType drugInfoUsingTextFormType:
					basic = drugInfoUsingTextFormType.basicUnitSpecified && drugInfoUsingTextFormType.basicUnit;
					_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарство, drugInfoUsingTextFormType.dosageInfo?.dosageGRLSValue);
					лекарство.ТорговоеНаименование = drugInfoUsingTextFormType.tradeInfo?.tradeName;
					лекарство.НаименованиеМНН = drugInfoUsingTextFormType.MNNInfo?.MNNName;
					var medicamentalFormInfo = drugInfoUsingTextFormType.medicamentalFormInfo?.Item;
					if (medicamentalFormInfo is medicamentalFormRef medicamentalFormRef)
					{
						лекарство.ЛекарственнаяФорма = medicamentalFormRef.name;
					}
					else
					{
						// A null Item stays null. An Item that is neither a reference nor a string
						// makes this cast throw InvalidCastException rather than yield null.
						лекарство.ЛекарственнаяФорма = (string)medicamentalFormInfo;
					}
					лекарство.КолвоУпаковкиПервичное = drugInfoUsingTextFormType.packagingInfo.WithStruct(x => x.packaging1Quantity).GetValueOrDefault();
					лекарство.КолвоУпаковкиВторичное = drugInfoUsingTextFormType.packagingInfo.WithStruct(x => x.packaging2Quantity).GetValueOrDefault();
					manualUserOKEI = drugInfoUsingTextFormType.manualUserOKEI;
					dosageUserOKEI = null;
					if (drugInfoUsingTextFormType.sidSpecified)
					{
						лекарство.Sid = drugInfoUsingTextFormType.sid;
					}
					лекарство.ExternalSid = drugInfoUsingTextFormType.externalSid;
					break;
				default:
					return null;
			}

			if (drugInfo.drugQuantitySpecified)
			{
				лекарство.Количество = drugInfo.drugQuantity;
			}
			if (drugInfo.quantityMultiplierSpecified)
			{
				лекарство.КоэффициентКратности = drugInfo.quantityMultiplier;
			}
			return new DrugMergeManualInfo
					{
						basic = basic,
						лекарство = лекарство,
						manualUserOKEI = manualUserOKEI,
						dosageUserOKEI = dosageUserOKEI,
						typeManualDrugInfo = drugInfo,
					};
		}
		#endregion // Merge DrugInterchangeManualInfoType

		#region Merge NotificationType

		/// <summary>
		/// Common info is merged first. The EIS id is then set to null when idSpecified is false,
		/// which clears any earlier id.
		/// </summary>
		private void MergeNotificationType(Закупка mergeIn, notificationType notificationType)
		{
			MergeNotificationCommonType(mergeIn, notificationType.commonInfo);
			mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EisXmlId = notificationType.idSpecified ? notificationType.id : (long?) null;
		}

		/// <summary>
		/// A null conditions object sets the standard contract number to null.
		/// </summary>
		private void MergeContractConditions(Закупка mergeIn, contractConditionsType conditions)
		{
			mergeIn.НомерТиповогоКонтракта = conditions?.standardContractNumber;
		}

		/// <summary>
		/// A null commonInfo leaves the purchase untouched. Otherwise the integration info object
		/// is created on demand before the registry number is written.
		/// </summary>
		private void MergeNotificationCommonType(Закупка mergeIn, notificationCommonInfoType1 commonInfo)
		{
			if (commonInfo == null)
			{
				return;
			}

			if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
				mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();

			mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = commonInfo.purchaseNumber;
			MergeСпособЗакупки(mergeIn, commonInfo.placingWay);

			// Uses the actual EIS publish time when it is specified, and falls back to the planned
			// publish date otherwise.
			DateTime datePublishEis = commonInfo.publishDTInEISSpecified
										? commonInfo.publishDTInEIS
										: commonInfo.plannedPublishDate;

			mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ДатаПубликации = datePublishEis;
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.Название = commonInfo.purchaseObjectInfo;
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ = commonInfo.isGOZSpecified && commonInfo.isGOZ;
			// Makes sure the conduct section exists, although nothing is written to it here.
			mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки();

			// An existing platform object is updated in place, and a new one is created only when
			// none exists. Code is overwritten each time.
			if (commonInfo.ETP != null)
			{
				if (mergeIn.ExplicitSpecifiedПланированиеЗакупки?.ЭлектронноТорговаяПлощадка == null)
				{
					mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ЭлектронноТорговаяПлощадка = new ЭлектронноТорговаяПлощадка();
				}
				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ЭлектронноТорговаяПлощадка.Code = commonInfo.ETP.code;

				// For name and url, the XML value is passed to IfNullOrWhiteSpace with the
				// known-list entry's value as the alternative. etp is null when no known entry has
				// this code, and the alternative is then null.
				var knownList = ЭлектронноТорговаяПлощадка.GetKnownList();
				var etp = knownList.FirstOrDefault(x => x.Code == commonInfo.ETP.code);

				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ЭлектронноТорговаяПлощадка.Name =
					commonInfo.ETP.name.IfNullOrWhiteSpace(etp?.Name);
				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ЭлектронноТорговаяПлощадка.Url =
					commonInfo.ETP.url.IfNullOrWhiteSpace(etp?.Url);
			}
		}

		private void MergeAttachments(Закупка mergeIn, attachmentType[] attachments)
		{
		}

		/// <summary>
		/// When ПреференцииИТребования is null, nothing is merged and the article-14 NPA list is
		/// not cleared. Otherwise the list is replaced by the entries built from all restrictions.
		/// An empty restriction set empties the list.
		/// </summary>
		private void MergeRestrictionsEp(ПланированиеЗакупки планированиеЗакупки, restrictionType[] restrictions)
		{
			var mergeInПреференцииИТребования = планированиеЗакупки.ПреференцииИТребования;
			if (mergeInПреференцииИТребования == null) return;

			// ToList runs the lazy SelectMany, and with it each MergeRestrictionEp side effect,
			// exactly once before the list is cleared.
			var npaPosts = restrictions.WithEnumerable().SelectMany(x => MergeRestrictionEp(mergeInПреференцииИТребования, x)).ToList();
			планированиеЗакупки.НпаПоСтатье14.Clear();
			npaPosts.ToList().ForEach(x => планированиеЗакупки.НпаПоСтатье14.Add(x));
		}

		/// <summary>
		/// Applies one restriction to mergeIn through the enum mapper. It returns NPA entries only
		/// for a ЗапретНаИностранныеТовары restriction whose Item is restrictionSt14Type, and an
		/// empty sequence in every other case.
		/// </summary>
		private IEnumerable<НпаПоСтатье14.НпаПоСтатье14ДляИзвещения> MergeRestrictionEp(ПреференцииИТребования mergeIn, restrictionType item)
		{
			if (item == null || mergeIn == null)
				return Enumerable.Empty<НпаПоСтатье14.НпаПоСтатье14ДляИзвещения>();

			Enum maybeEnum;
			// The restriction parser is tried first, then the general parser, which overwrites
			// maybeEnum. The item is skipped only when both parsers fail and maybeEnum is still
			// null.
			if (!ПреференцииКодООСMap.TryParseОграничение(item.preferenseRequirementInfo?.shortName, out maybeEnum) && !ПреференцииКодООСMap.TryParse(item.preferenseRequirementInfo?.shortName, out maybeEnum) && maybeEnum == null)
			{
				return Enumerable.Empty<НпаПоСтатье14.НпаПоСтатье14ДляИзвещения>();
			}

			// The enum's type picks the setter. Each setter gets a one-element sequence carrying
			// item.content.
			if (maybeEnum is Преференции)
			{
				ПреференцииИТребованияEnumMapper.SetПреференции(mergeIn, new PreferenceInfo
				{
					Преференция = (Преференции) maybeEnum,
					StringValue = item.content
				}.AsEnumerable());
			}

			if (maybeEnum is Требования)
			{
				ПреференцииИТребованияEnumMapper.SetТребования(mergeIn, new RequirementInfo
				{
					Content = item.content,
					Требование = (Требования) maybeEnum
				}.AsEnumerable());
			}

			if (maybeEnum is Ограничения ограничение)
			{
				ПреференцииИТребованияEnumMapper.SetОграничения(mergeIn, new RestrictionsInfo
				{
					Content = item.content,
					Ограничение = (Ограничения) maybeEnum
				}.AsEnumerable());

				if (ограничение == Ограничения.ЗапретНаИностранныеТовары)
				{
					if (item.Item is restrictionSt14Type restrictionSt14NpaRef)
					{
						// Entries without NPAInfo are dropped. ДопускаютсяИсключения is false when
						// the exception element is missing.
						return restrictionSt14NpaRef.restrictionSt14
							.WithEnumerable()
							.Where(x => x.NPAInfo != null)
							.Select(r => new НпаПоСтатье14.НпаПоСтатье14ДляИзвещения
							{
								КодНПА = r.NPAInfo.code,
								Примечание = r.note,
								ДопускаютсяИсключения = r.exception?.imposibilityBan ?? false,
								ПричинаДопускаИсключений = r.exception?.imposibilityBanReason
							}).ToList();
					}
				}
			}
			return Enumerable.Empty<НпаПоСтатье14.НпаПоСтатье14ДляИзвещения>();
		}

		/// <summary>
		/// A null value leaves the flag unchanged. ExplicitSpecifiedПланированиеЗакупки is read
		/// without the Ensure call, so the planning section must already exist.
		/// </summary>
		private void MergeMustPublicDiscussion(Закупка mergeIn, bool? mustPublicDiscussion)
		{
			if (mustPublicDiscussion != null)
			{
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбщественноеОбсуждениеОбязательно = mustPublicDiscussion.Value;
			}
		}


		/// <summary>
		/// A null array does nothing. The Ensure call creates the planning section if needed but
		/// not ПреференцииИТребования, and a missing one also makes this a no-op.
		/// </summary>
		private void MergeRequirements(Закупка mergeIn, requirementRestrictionType[] requirementTypes)
		{
			if (requirementTypes == null) return;
			var preferencesAndRequirements = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ПреференцииИТребования;
			if (preferencesAndRequirements == null) return;
			foreach (var it in requirementTypes)
			{
				MergeRequirement(preferencesAndRequirements, it);
			}
		}

		/// <summary>
		/// The map turns the XML requirement into preference or requirement info. A null result
		/// means it was not recognised, and it is skipped. Otherwise a one-element list is passed
		/// to the mapper.
		/// </summary>
		private void MergeRequirement(ПреференцииИТребования mergeIn, requirementRestrictionType requirementType)
		{
			if (requirementType == null) return;
			var pref = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(requirementType);

			if (pref == null) return;

			ПреференцииИТребованияEnumMapper.Set(mergeIn, pref.AsEnumerable().ToList());
		}

		/// <summary>
		/// Follows the same flow as MergeRequirements for the 2020 requirement type, returning
		/// early on a null array or missing ПреференцииИТребования.
		/// </summary>
		private void MergeRequirement2020WithAddReqsType(Закупка mergeIn, requirement2020WithAddReqsType[] requirementTypes)
		{
			if (requirementTypes == null)
			{
				return;
			}

			var preferencesAndRequirements = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ПреференцииИТребования;
			if (preferencesAndRequirements == null)
			{
				return;
			}

			foreach (var it in requirementTypes)
			{
				MergeRequirement(preferencesAndRequirements, it);
			}
		}

		#endregion
	}
}
