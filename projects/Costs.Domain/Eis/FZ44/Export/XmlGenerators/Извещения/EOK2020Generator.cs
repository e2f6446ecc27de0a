/*
 * Builds the XML for an epNotificationEOK2020 root element from one ОтправкаЗакупкиInfo. Create
 * checks that the purchase has explicit planning and no joint trading, then opens the root node.
 * It writes the common notification elements through NotificationXmlGeneratorHelper, then the
 * notificationInfo block, then an optional modificationInfo. Every private method writes into the
 * single XmlConstructor field at its currently open tag, so nesting comes from the using/AutoTag
 * scopes and element order comes purely from call order. Specialised generators and static type
 * generators receive that same constructor and append into the same document.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.Изменения;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers;
using Costs.Eis.FZ44.Export.XmlGenerators.Generic;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;
using Costs.Eis.FZ44.Export.XmlGenerators.Контракты;
using System;
using System.Linq;
using System.Xml;
using Mirivex.Helpers;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения
{
	/// <summary>
	/// Each helper this class creates shares the one XmlConstructor made in the constructor, so all
	/// output lands in one document.
	/// </summary>
	public class EOK2020Generator : IИзвещениеXmlGenerator
	{
		/// <summary>
		/// EPtypesNs is the constructor's default namespace and is also passed explicitly for
		/// contractPriceFormula. BaseNs is passed for the dictionary-code wrappers
		/// purchaseObjectCharsInfo, qualPurchaseParticipantsInfo, orderEvalIndicatorsInfo and
		/// indicatorDictInfo.
		/// </summary>
		private const string EPtypesNs = "http://zakupki.gov.ru/oos/EPtypes/1";
		private const string BaseNs = "http://zakupki.gov.ru/oos/base/1";

		/// <summary>
		/// The attachment document kind passed in Create is the enum member of this same name.
		/// </summary>
		private static readonly string ИмяЭлементаИзвещения = "epNotificationEOK2020";
		
		/// <summary>
		/// The only writer for this generator. Elements are appended under whatever tag is open at
		/// the time of each call.
		/// </summary>
		private readonly XmlConstructor constructor;

		private readonly Notification2020CommonInfoTypeGenerator notification2020CommonInfoTypeGenerator;

		private readonly AttachmentGenerator attachmentGenerator;
		/// <summary>
		/// Used only through GetОкпдInfoByСпецификация, for non-drug purchase objects.
		/// </summary>
		private readonly IКтруLookupService поискКТРУService;
		/// <summary>
		/// Used only through GetДозировка, for drug purchase objects.
		/// </summary>
		private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

		public EOK2020Generator(IFileService fileService, IКтруLookupService поискКТРУService, OkeiService okeiService)
		{
			constructor = new XmlConstructor(EPtypesNs);
			notification2020CommonInfoTypeGenerator = new Notification2020CommonInfoTypeGenerator(constructor);
			// RootTag is set here so that attachments are wrapped in attachmentInfo.
			attachmentGenerator = new AttachmentGenerator(fileService) {RootTag = "attachmentInfo"};
			this.поискКТРУService = поискКТРУService;
			_единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
		}
		
		/// <summary>
		/// Сгенерировать XML извещения
		/// </summary>
		public XmlDocument Create(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var закупка = отправкаЗакупки.Закупка;
			// Most later steps dereference ExplicitSpecifiedПланированиеЗакупки without a null
			// check, so the export stops here if it is missing.
			if (закупка.ExplicitSpecifiedПланированиеЗакупки == null)
			{
				throw new ExporterException("Нет извещения для выгрузки");
			}
			// Any value other than Нет stops the export with NotSupportedException rather than
			// ExporterException.
			if (закупка.ExplicitSpecifiedПланированиеЗакупки.СовместныеТорги != Domain.Закупки.СовместныеТорги.Нет)
			{
				throw new NotSupportedException("Совместные торги не поддерживаются");
			}

			// The root must exist before the helper below writes the common elements into it.
			constructor.CreateRootNode(ИмяЭлементаИзвещения);

			// Attachments are typed with the epNotificationEOK2020 document kind.
			NotificationXmlGeneratorHelper.Notification2020TypeInnerElements(constructor, отправкаЗакупки, notification2020CommonInfoTypeGenerator, attachmentGenerator, AttachmentListWithKindTypeGenerator.nsiEPDocTypeObjectName.epNotificationEOK2020, null);

			// Children of notificationInfo are emitted in this fixed sequence: procedure, contract
			// conditions, customer requirements, purchase objects, criteria, preferences,
			// requirements, restrictions, flags. The sequence must match the schema order.
			using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.notificationInfo))
			{
				ProcedureInfo(отправкаЗакупки);
				ContractConditionsInfo(отправкаЗакупки);
				CustomerRequirementsInfo(отправкаЗакупки);
				PurchaseObjectsInfo(отправкаЗакупки);
				CriteriaInfo(отправкаЗакупки);
				PreferencesInfo(отправкаЗакупки);
				RequirementsInfo(отправкаЗакупки);
				RestrictionsInfo(отправкаЗакупки);
				Flags(отправкаЗакупки);
			}
			// Written after notificationInfo closes, so it is a sibling of that block. It is
			// skipped when Изменение is null.
			EFModifications(отправкаЗакупки.Изменение);

			return constructor.Document;
		}


		/// <summary>
		/// criteriaInfo is written even when both criterion lists are empty. Inside it,
		/// isCertainWorks comes first, then every cost criterion, then every non-cost criterion,
		/// each in its own criterionInfo wrapper.
		/// </summary>
		private void CriteriaInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			ПланированиеЗакупки план = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки;
			using (constructor.AutoTag("criteriaInfo"))
			{
				// Comparing the nullable flag with true makes null behave like false.
				if (план.ПредусмотреноОказаниеКонсультационныхУслуг == true)
				{
					constructor.NodeValue("isCertainWorks", true);
				}
				foreach (var стоимостнойКритерий in план.СтоимостныеКритерииОценки)
				{
					using (constructor.AutoTag("criterionInfo"))
					{
						GenerateСтоимостнойКритерий(стоимостнойКритерий);
					}
				}

				foreach (var нестоимостнойКритерий in план.НестоимостныеКритерииОценки)
				{
					using (constructor.AutoTag("criterionInfo"))
					{
						GenerateНестоимостнойКритерий(нестоимостнойКритерий);
					}

				}

			}
		}

		/// <summary>
		/// The order here is code, valueInfo, addInfo, then indicators. This differs from the cost
		/// criterion, where the indicators come before valueInfo.
		/// </summary>
		private void GenerateНестоимостнойКритерий(НестоимостнойКритерийОценкиКонкурс нестоимостнойКритерий)
		{
			using (constructor.AutoTag("qualitativeCriterionInfo"))
			{
				constructor.NodeValue("code", нестоимостнойКритерий.КодКритерия.GetEisCode<КачественныеКритерииОценкиЗаявокУчастников>());
				ValueInfo("valueInfo", нестоимостнойКритерий.ЗначимостьКритерия);
				constructor.NotEmpty.NodeValue("addInfo", нестоимостнойКритерий.ДопИнфо);
				ПоказателиНестоимостногоКритерия(нестоимостнойКритерий);
			}

		}

		private void ПоказателиНестоимостногоКритерия(НестоимостнойКритерийОценкиКонкурс нестоимостнойКритерий)
		{
			// A null criterion, a null list or an empty list all return before indicatorsInfo
			// opens, so no empty wrapper is written.
			if (нестоимостнойКритерий?.Показатели?.Any() != true)
			{
				return;
			}
			using(constructor.AutoTag("indicatorsInfo"))
			{
				foreach (var показатель in нестоимостнойКритерий.Показатели)
				{
					using (constructor.AutoTag("indicatorInfo", null))
					{
						constructor.NotEmpty.NodeValue("sId", показатель.SId);
						// The two dictionary wrappers are independent. Both, one or neither can
						// appear, depending on which nullable values are set.
						if (показатель.ХарактеристикаОбъектаЗакупки != null)
						{
							using (constructor.AutoTag("purchaseObjectCharsInfo", BaseNs))
							{
								constructor.NodeValue("code", показатель.ХарактеристикаОбъектаЗакупки.Value.GetEisCode());
							}
						}
						if (показатель.КвалификацияУчастников.HasValue)
						{
							using (constructor.AutoTag("qualPurchaseParticipantsInfo", BaseNs))
							{
								constructor.NodeValue("code", показатель.КвалификацияУчастников.Value.GetEisCode());
							}
						}


						// Unlike sId and addInfo, value is written through the plain NodeValue
						// call.
						constructor.NodeValue("value", показатель.ЗначимостьПоказателя);
						constructor.NotEmpty.NodeValue("addInfo", показатель.ДопИнфо);
						// Detail indicators are nested inside the current indicatorInfo, after
						// addInfo.
						ДетализирующиеПоказателиНестоимостногоКритерия(показатель);
					}
				}
			}
		}

		private void ДетализирующиеПоказателиНестоимостногоКритерия(ПоказательНестоимостногоКритерияОценкиКонкурс показатель)
		{
			// ДетализирующиеПоказатели is enumerated with Any() directly, so it must be non-null
			// here. An empty list returns before detailIndicatorsInfo opens.
			if (!показатель.ДетализирующиеПоказатели.Any())
			{
				return;
			}

			using (constructor.AutoTag("detailIndicatorsInfo"))
			{
				foreach (var детализирующийПоказатель in показатель.ДетализирующиеПоказатели)
				{
					using (constructor.AutoTag("detailIndicatorInfo"))
					{

						constructor.NotEmpty.NodeValue("sId", детализирующийПоказатель.SId);

						// The content is chosen from the parent indicator's qualification. If no
						// branch in ЗаполнитьIndicatorInfo matches, this element stays empty.
						using (constructor.AutoTag("indicatorInfo"))
						{
							ЗаполнитьIndicatorInfo(показатель, детализирующийПоказатель);
						}

						constructor.NodeValue("value", детализирующийПоказатель.ЗначимостьПоказателя);
						using (constructor.AutoTag("orderEvalIndicatorsInfo", BaseNs))
						{
							// ПорядокОценки is converted unconditionally, while ОценкаНаличия
							// below goes through GetNullableEisCode.
							constructor.NodeValue("code", детализирующийПоказатель.ПорядокОценки.GetEisCode());
						}
						constructor.NotEmpty.NodeValue("availAbsEvaluation", детализирующийПоказатель.ОценкаНаличия.GetNullableEisCode());
						constructor.NotEmpty.NodeValue("limitMin", детализирующийПоказатель.ПредельноеМинимальноеЗначениеКритерия);
						constructor.NotEmpty.NodeValue("limitMax", детализирующийПоказатель.ПредельноеМаксимальноеЗначениеКритерия);
					}
				}
			}
		}

		/// <summary>
		/// When the parent qualification is НаличиеОпыта, ОпытУчастника is mandatory and becomes an
		/// indicatorDictInfo code; if it is missing, an ExporterException is thrown. In every other
		/// case a non-empty НаименованиеПоказателя wins over ОпытУчастника. For example, with the
		/// name "X" and a set ОпытУчастника, only manualEnteredName "X" is written. With neither
		/// value set, nothing is written.
		/// </summary>
		private void ЗаполнитьIndicatorInfo(ПоказательНестоимостногоКритерияОценкиКонкурс показатель, ДетализирующийПоказатель детализирующийПоказатель)
		{
			if (показатель.КвалификацияУчастников == КвалификацияУчастниковЗакупки.НаличиеОпыта)
			{
				if (детализирующийПоказатель.ОпытУчастника == null)
				{
					throw new ExporterException("Для показателя \"Наличие опыта\" детализирующий показатель должен содержать код опыта участника");
				}
				using (constructor.AutoTag("indicatorDictInfo", BaseNs))
				{
					constructor.NodeValue("code", детализирующийПоказатель.ОпытУчастника.Value.GetEisCode());
				}
			}
			else if (!string.IsNullOrEmpty(детализирующийПоказатель.НаименованиеПоказателя))
			{
				constructor.NodeValue("manualEnteredName", детализирующийПоказатель.НаименованиеПоказателя);
			}
			else if (детализирующийПоказатель.ОпытУчастника != null)
			{
				using (constructor.AutoTag("indicatorDictInfo", BaseNs))
				{
					constructor.NodeValue("code", детализирующийПоказатель.ОпытУчастника.Value.GetEisCode());
				}
			}
		}

		/// <summary>
		/// Order is code, indicators, valueInfo, addInfo.
		/// </summary>
		private void GenerateСтоимостнойКритерий(СтоимостнойКритерийОценкиКонкурс стоимостнойКритерий)
		{
			using (constructor.AutoTag("costCriterionInfo"))
			{
				constructor.NotEmpty.NodeValue("code", стоимостнойКритерий.КодКритерия.GetEisCode<ЦеновыеКритерииОценкиЗаявокУчастников>());
				ПоказателиСтоимостногоКритерия(стоимостнойКритерий);
				ValueInfo("valueInfo", стоимостнойКритерий.ЗначимостьКритерия);
				constructor.NotEmpty.NodeValue("addInfo", стоимостнойКритерий.ДопИнфо);
			}
		}

		/// <summary>
		/// Writes nothing when the value is null or IsEmpty() reports true. A set
		/// ЗначимостьКритерияВПроцентах produces one value element. Otherwise both threshold
		/// elements are written, and a missing side becomes 0. For example, До25 = 30 and От25 =
		/// null yield valueLess25MaxPrice 30 and valueMore25MaxPrice 0.
		/// </summary>
		private void ValueInfo(string elem, ЗначениеКритерия значениеКритерия)
		{
			if (значениеКритерия?.IsEmpty() ?? true) return;
			using (constructor.AutoTag(elem))
			{
				if (значениеКритерия.ЗначимостьКритерияВПроцентах != null)
				{
					constructor.NodeValue("value", значениеКритерия.ЗначимостьКритерияВПроцентах);
				}
				else
				{
					constructor.NodeValue("valueLess25MaxPrice", значениеКритерия.ЗначимостьКритерияВПроцентахДо25 ?? 0);
					constructor.NodeValue("valueMore25MaxPrice", значениеКритерия.ЗначимостьКритерияВПроцентахОт25 ?? 0);
				}
			}
		}

		private void ПоказателиСтоимостногоКритерия(СтоимостнойКритерийОценкиКонкурс стоимостнойКритерий)
		{
			// ПоказателиРасходов must be non-null. An empty list writes no indicatorsInfo.
			if (!стоимостнойКритерий.ПоказателиРасходов.Any())
			{
				return;
			}
			using (constructor.AutoTag("indicatorsInfo"))
			{
				foreach (var показатель in стоимостнойКритерий.ПоказателиРасходов)
				{
					using (constructor.AutoTag("indicatorInfo", null))
					{
						constructor.NotEmpty.NodeValue("sId", показатель.SId);
						// name and value are written through the plain NodeValue call, while sId
						// and addInfo go through NotEmpty.
						constructor.NodeValue("name", показатель.Наименование);
						constructor.NodeValue("value", показатель.ЗначимостьПоказателя);
						constructor.NotEmpty.NodeValue("addInfo", показатель.ДопИнфо);
					}
				}
			}
		}

		/// <summary>
		/// This is the notificationInfo-level contractConditionsInfo, separate from the one written
		/// inside customerRequirementInfo. The typical contract number is passed only when
		/// НуженНомерТиповогоКонтракта is set; otherwise null is passed.
		/// </summary>
		private void ContractConditionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			Закупка закупка = отправкаЗакупки.Закупка;
			using (constructor.AutoTag("contractConditionsInfo"))
			{
				NotificationXmlGeneratorHelper.ContractConditions2020Type(
					constructor,
					закупка.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК,
					закупка.ExplicitSpecifiedПланированиеЗакупки.УказатьФормулуЦены,
					отправкаЗакупки.НуженНомерТиповогоКонтракта ? закупка.НомерТиповогоКонтракта : null);

				// contractMultiInfo is written on every call, with notProvided set to true.
				using (constructor.AutoTag("contractMultiInfo"))
				{
					constructor.Bool("notProvided", true);
				}
			}
		}

		private void ProcedureInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			// Converts a UTC value to the customer's local time using the offset from MSK, then
			// keeps only the date part. Null becomes default(DateTime), but every caller below
			// checks for null first.
			DateTime GetDate(DateTime? utc)
			{
				return utc?.UtcToLocalByOffsetFromMsk(отправкаЗакупки.ЧасоваяЗонаMskЗаказчика).Date ?? default(DateTime);
			}

			// A null anywhere along this chain omits the whole procedureInfo block.
			var procedureInf = отправкаЗакупки.Закупка?.ExplicitSpecifiedПланированиеЗакупки?.ИнформацияОПроцедуреЗакупки;
			if (procedureInf == null)
			{
				return;
			}

			using (constructor.AutoTag("procedureInfo"))
			{
				using (constructor.AutoTag("collectingInfo"))
				{					
					// This value is already local, so it is not converted. A missing end time
					// writes default(DateTime) instead of omitting endDT.
					var value = procedureInf.ДатаВремяОкончанияПодачиЗаявокLocal ?? default(DateTime);
					constructor.DateTime("endDT", value);
				}

				// Each review date is written only when its source is set. Missing dates leave out
				// just that element.
				if (procedureInf.РассмотрениеЗаявок?.ДатаРассмотренияUtc != null)
				{
					constructor.Date("firstPartsDate", GetDate(procedureInf.РассмотрениеЗаявок.ДатаРассмотренияUtc));
				}
				if (procedureInf.РассмотрениеЗаявок?.ДатаПодачиОкончательныхПредложенийUtc != null)
				{
					constructor.Date("submissionProcedureDate", GetDate(procedureInf.РассмотрениеЗаявок.ДатаПодачиОкончательныхПредложенийUtc));
				}
				if (procedureInf.РассмотрениеЗаявок?.ДатаРассмотренияВторыхЧастейUtc != null)
				{
					constructor.Date("secondPartsDate", GetDate(procedureInf.РассмотрениеЗаявок.ДатаРассмотренияВторыхЧастейUtc));
				}
				if (procedureInf.ПроведениеАукциона?.ДатаПодведенияИтоговLocal != null)
				{
					// This value is already local and is passed without the GetDate conversion.
					constructor.Date("summarizingDate", procedureInf.ПроведениеАукциона.ДатаПодведенияИтоговLocal);
				}
			}
		}

		private void EFModifications(ИзменениеВИзвещении изменение)
		{
			if (изменение == null)
			{
				return;
			}

			// Field-level modification details are delegated; only the description and the reason
			// are passed.
			Notification2020ModificationTypeGenerator.Notification2020Modification(
				constructor,
				ProvisionXmlSchemas.Elements.EpNotification2020.modificationInfo,
				изменение.Описание,
				изменение.ПричинаИзменения);
		}

		/// <summary>
		/// Both flags are written on every call. competitionCh19St48 is false when the procedure
		/// info or its flag is null.
		/// </summary>
		private void Flags(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("flags"))
			{
				constructor.Bool("purchaseObjectsCh9St37", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ДляНормальногоЖизнеобеспечения);
				constructor.Bool("competitionCh19St48", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.КонкурсЧ19Ст48 == true);
			}
		}

		private void PreferencesInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			// Each of the three optional sections constructs its generator first and checks for
			// existence before opening the wrapper, so no empty wrapper is emitted. The element
			// names are passed exactly as spelled.
			var preferenceGenerator = new NotificationPreferencesGenerator(constructor, отправкаЗакупки);
			if (!preferenceGenerator.PreferencesExist)
			{
				return;
			}
			using (constructor.AutoTag("preferensesInfo"))
			{
				preferenceGenerator.Generate("preferenseInfo");
			}
		}

		private void RequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var requirementGenerator = new NotificationRequirementsGenerator(constructor, отправкаЗакупки, true);
			if (!requirementGenerator.RequirementsExist)
			{
				return;
			}
			using (constructor.AutoTag("requirementsInfo"))
			{
				requirementGenerator.Generate("requirementInfo");
			}
		}

		private void RestrictionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var restrictionsGenerator = new NotificationRestrictionsGenerator(constructor, отправкаЗакупки);
			if (!restrictionsGenerator.RestrictionsExist)
			{
				return;
			}
			using (constructor.AutoTag("restrictionsInfo"))
			{
				restrictionsGenerator.Generate("restrictionInfo");
			}
		}

		/// <summary>
		/// Exactly one of the drug or non-drug branches is written, selected by
		/// ОбъектыЗакупкиЛекарственныеПрепараты.
		/// </summary>
		private void PurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.purchaseObjectsInfo))
			{
				if (отправкаЗакупки.ОбъектыЗакупкиЛекарственныеПрепараты)
				{
					DrugPurchaseObjectsInfo(отправкаЗакупки);
				}
                else
				{
					NotDrugPurchaseObjectsInfo(отправкаЗакупки);
				}
			}
		}

		private void NotDrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("notDrugPurchaseObjectsInfo"))
			{
				// The lambda lets the type generator look up ОКПД data for each specification
				// through поискКТРУService.
				PurchaseObjects2020TypeGenerator.PurchaseObjects2020InnerElements(constructor,
					отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации,
					отправкаЗакупки.Нмцк, отправкаЗакупки.НевозможноОпределитьКоличество,
					спец => GetОкпдInfoByСпецификация(спец),
					отправкаЗакупки.РазмещаетУполномоченныйОрган, отправкаЗакупки.Закупка.Заказчик);
				// In the non-drug branch, quantityUndefined is written on every call, as either
				// true or false.
				constructor.Bool("quantityUndefined", отправкаЗакупки.НевозможноОпределитьКоличество);
			}
		}

		private ОкпдInfo GetОкпдInfoByСпецификация(СпецификацияЗакупки спец)
		{
			return КтруSearchHelper.GetОкпдInfoByСпецификация(спец, поискКТРУService);
		}

		private void DrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("drugPurchaseObjectsInfo"))
			{
				new PurchaseDrugObjectsInfoGenerator(constructor).Generate(
					отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации,
					отправкаЗакупки.НевозможноОпределитьКоличество, отправкаЗакупки.Закупка.Заказчик, отправкаЗакупки.ВыводитьТорговоеНаименованиеЛекарства,
					препарат => GetДозировка(препарат));

				// In the drug branch, quantityUndefined is written only when it is true.
				if (отправкаЗакупки.НевозможноОпределитьКоличество)
				{
					constructor.Bool("quantityUndefined", отправкаЗакупки.НевозможноОпределитьКоличество);
				}
			}
		}
		
		private string GetДозировка(ЛекарственныйПрепаратBase препарат)
		{
			return _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(препарат);
		}

		/// <summary>
		/// customerRequirementsInfo holds a single customerRequirementInfo for закупка.Заказчик.
		/// Its children follow the call order: customer, guarantees, conditions, warranty,
		/// provisionWarranty, bank support, addInfo, then the price formula.
		/// </summary>
		private void CustomerRequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			Закупка закупка = отправкаЗакупки.Закупка;
			using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.customerRequirementsInfo))
			using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.customerRequirementInfo))
			{
				NotificationXmlGeneratorHelper.OrganizationRef(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.customer, закупка.Заказчик);
				ApplicationGuarantee(отправкаЗакупки);
				ContractGuarantee(отправкаЗакупки);
				CustomerRequirementContractConditionsInfo(отправкаЗакупки);
				EpWarrantyInfo.WarrantyInfo(constructor, отправкаЗакупки);
				ProvisionWarranty(закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества, отправкаЗакупки.Нмцк, отправкаЗакупки.КодПоступленияДляОбеспеченияГарантииКачества);
				BankSupportContractRequiredInfo2020TypeGenerator.BankSupportContractRequiredInfo2020Type(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.bankSupportContractRequiredInfo, закупка.ExplicitSpecifiedПланированиеЗакупки.БанкКазначСопровождениеКонтракта);
				constructor.NotEmpty.NodeValue("addInfo", закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо);
				// This flag comes from отправкаЗакупки, while the notificationInfo-level
				// conditions read УказатьФормулуЦены from the planning. A null value counts as
				// false here.
				ContractPriceFormula(закупка.ExplicitSpecifiedПланированиеЗакупки, отправкаЗакупки.УказатьФормулуЦены == true);
			}
		}

		private void ContractPriceFormula(ПланированиеЗакупки планированиеЗакупки, bool указатьФормулуЦены)
		{
			if (указатьФормулуЦены)
			{
				// The formula is limited to 2000 characters and written in EPtypesNs.
				constructor.NotEmpty.LimitedString("contractPriceFormula", планированиеЗакупки.ФормулаЦены, 2000, EPtypesNs);
			}
		}

		private void ProvisionWarranty(ОбеспечениеЗакупки обеспечениеГарантии, decimal нмцк, string кодПоступления)
		{
			// With no quality-guarantee security, nothing is written.
			if (обеспечениеГарантии == null)
			{
				return;
			}
			PaymentGuaranteeInfoTypeGenerator.CmnPaymentGuaranteeInfoType(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.provisionWarranty, обеспечениеГарантии, нмцк, кодПоступления);
		}
		
		private void ApplicationGuarantee(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var обеспечениеЗаявок = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок;
			// Both conditions are required. A null РазмерОбеспеченияЗаявкиСумма compares as false,
			// so 0 or null writes no applicationGuarantee, and .Value below is reached only with a
			// positive amount.
			if (обеспечениеЗаявок != null && отправкаЗакупки.РазмерОбеспеченияЗаявкиСумма > 0)
			{
				NotificationXmlGeneratorHelper.ApplicationGuaranteePaymentInfo(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.applicationGuarantee,
					отправкаЗакупки.РазмерОбеспеченияЗаявкиСумма.Value,
					обеспечениеЗаявок,
					отправкаЗакупки.КодПоступленияДляОбеспеченияЗаявки);
			}
		}

		private void ContractGuarantee(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var обеспечениеГарантии = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта;
			// Requires a security object and Нмцк > 0. Each nullable "в долях" flag defaults to
			// false.
			if (обеспечениеГарантии != null && отправкаЗакупки.Нмцк > 0)
			{
				ContractGuaranteePaymentInfoTypeGenerator.ContractGuaranteePaymentInfo(constructor,
					ProvisionXmlSchemas.Elements.EpNotification2020.contractGuarantee, 
					обеспечениеГарантии, 
					отправкаЗакупки.Нмцк,
					отправкаЗакупки.ОбеспечениеКонтрактаУказыватьВДолях ?? false,
					отправкаЗакупки.ОбеспечениеКонтрактаДоля,
					отправкаЗакупки.ОбеспечениеКонтрактаСумма,
					отправкаЗакупки.ОбеспечениеДоставкиУказыватьВДолях ?? false,
					отправкаЗакупки.ОбеспечениеДоставкиДоля,
					отправкаЗакупки.ОбеспечениеДоставкиСумма,
					отправкаЗакупки.ОбеспечениеОбслуживанияУказыватьВДолях ?? false,
					отправкаЗакупки.ОбеспечениеОбслуживанияДоля,
					отправкаЗакупки.ОбеспечениеОбслуживанияСумма,
					отправкаЗакупки.КодПоступленияДляГарантииИсполнения);
			}
		}

		private void CustomerRequirementContractConditionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			Закупка закупка = отправкаЗакупки.Закупка;
			// Order inside this block: maxPriceInfo, mustPublicDiscussion, optional advance,
			// IKZInfo, tender plan, payment plan, BOInfo, delivery places, deliveryTerm, then the
			// one-side rejection field.
			using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.contractConditionsInfo))
			{
				NotificationXmlGeneratorHelper.MaxPriceInfo(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.maxPriceInfo, отправкаЗакупки.Нмцк);
				constructor.Bool(ProvisionXmlSchemas.Elements.EpNotification2020.mustPublicDiscussion, закупка.ExplicitSpecifiedПланированиеЗакупки.ОбщественноеОбсуждениеОбязательно);
				// The advance is written only when its unit is not Нет and РазмерАванса is set.
				// The value is requested with the Проценты unit and written as sumInPercents.
				if (закупка.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса != Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Нет)
				{
					if (закупка.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса != null)
					{
						using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.advancePaymentSum))
						{
							constructor.Decimal(ProvisionXmlSchemas.Elements.EpNotification2020.sumInPercents, закупка.ExplicitSpecifiedПланированиеЗакупки.GetРазмерАванса(Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Проценты), null, true);
						}
					}
				}

				// The ИКЗ is null when there is no integration info, and IKZInfo then writes
				// nothing.
				IKZInfo(отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.ИКЗ);

				TenderPlan2020InfoTypeGenerator.TenderPlan2020Info(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.tenderPlan2020Info,
					отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерПланаГрафикаЯвный,
					отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерППГ);

				ContractExecutionPaymentPlan(отправкаЗакупки);
				BOInfo(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки);
				МестоПоставкиИКодКладрHelper.WriteМестаПоставки(constructor, закупка);
				constructor.NodeValue("deliveryTerm", закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки);

				// The flag selects the format. When it is enabled, a boolean
				// isOneSideRejectionSt95 appears only when NewВозможностьОдностороннегоОтказа is
				// true. Otherwise the text element oneSideRejectionSt95 is written from the
				// procedure info, which may be null.
				if (отправкаЗакупки.IsOneSideRejectionSt95Enabled)
				{
					if (закупка.ExplicitSpecifiedПланированиеЗакупки?.NewВозможностьОдностороннегоОтказа == true)
					{
						constructor.Bool("isOneSideRejectionSt95", true);
					}
				}
				else
				{
					constructor.NodeValue("oneSideRejectionSt95", закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.ИнфОВозможностиОдностороннегоОтказа);
				}
			}	
		}
		/// <summary>
		/// The number and date are passed unchanged to the type generator under BOInfo.
		/// </summary>
		private void BOInfo(ПланированиеЗакупки планированиеЗакупки)
		{
			string номерБО = планированиеЗакупки.НомерБюджетногоОбязательства;
			DateTime? датаБО = планированиеЗакупки.ДатаБюджетногоОбязательства;
			BO2020InfoTypeGenerator.BO2020InfoType(constructor, "BOInfo", номерБО, датаБО);

		}
		/// <summary>
		/// Skipped for a null or empty string. The parsed value is re-serialized as purchaseCode,
		/// and its two counters are zero-padded: ПорядковыйНомерВПЗ 12 becomes "0012" and
		/// ПорядковыйНомерВПГ 5 becomes "005".
		/// </summary>
		private void IKZInfo(string икзText)
		{
			if (!string.IsNullOrEmpty(икзText))
			{
				var икз = ИКЗ.Parse(икзText);
				using (constructor.AutoTag("IKZInfo"))
				{
					constructor.NodeValue("purchaseCode", икз.ToString());
					constructor.NodeValue("purchaseNumber", string.Format("{0:0000}", икз.ПорядковыйНомерВПЗ));
					constructor.NodeValue("purchaseOrderNumber", string.Format("{0:000}", икз.ПорядковыйНомерВПГ));
				}
			}
		}

		/// <summary>
		/// Order: execution terms, financing sources, stages only when ЭтапыИсполненияВИзвещении is
		/// non-empty, budgetFinancings on every call, and targetArticlesInfo only when
		/// ФормироватьЦелевыеСтатьи is set and there are payment groups.
		/// </summary>
		private void ContractExecutionPaymentPlan(ОтправкаЗакупкиInfo отправкаЗакупкиInfo)
		{
			ПланированиеЗакупки планированиеЗакупки = отправкаЗакупкиInfo.Закупка.ExplicitSpecifiedПланированиеЗакупки;
			using (constructor.AutoTag(ProvisionXmlSchemas.Elements.EpNotification2020.contractExecutionPaymentPlan))
			{
				RelativeAndNotRelativeTerms2022TypeGenerator.RelativeAndNotRelativeTermsType(constructor, ProvisionXmlSchemas.Elements.EpNotification2020.contractExecutionTermsInfo, планированиеЗакупки);
				EpFinancingSources.FinancingSourcesInfo(constructor, отправкаЗакупкиInfo);
				if (планированиеЗакупки.ЭтапыИсполненияВИзвещении.Any())
				{
					// A null БюджетноеАвтономноеУнитарноеУчреждение counts as false.
					StagesInfoTypeGenerator.StagesInfoType(constructor, "stagesInfo", планированиеЗакупки, отправкаЗакупкиInfo.CurrentYear, отправкаЗакупкиInfo.БюджетноеАвтономноеУнитарноеУчреждение ?? false, отправкаЗакупкиInfo.ФормироватьЦелевыеСтатьи, отправкаЗакупкиInfo.ВыгружатьКодПоступления, отправкаЗакупкиInfo.ВыгружатьКодОксОни());
				}
				BOBudgetFinancingsTypeGenerator.BOBudgetFinancings(constructor, "budgetFinancings", отправкаЗакупкиInfo.CurrentYear, планированиеЗакупки);
				if (отправкаЗакупкиInfo.ФормироватьЦелевыеСтатьи)
				{
					// Groups are built only when target articles are requested. An empty result
					// writes no targetArticlesInfo.
					var планыГрупп = планированиеЗакупки.GetПланыОплатыГруппыПоЦелевойСтатье();
					if (планыГрупп.Any())
					{
						NotificationXmlGeneratorHelper.TargetArticleFinancings(constructor, "targetArticlesInfo",
							планыГрупп, отправкаЗакупкиInfo.CurrentYear);
					}
				}
			}
		}
	}
}
