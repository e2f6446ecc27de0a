/*
 * Builds an XML notification document whose root element is epNotificationEZK2020 from one
 * purchase submission, with every private method appending to the single shared XmlConstructor
 * field. Create rejects joint purchases and creates the root. It then hands the common
 * notification elements to NotificationXmlGeneratorHelper, writes notificationInfo, and finally
 * writes an optional modificationInfo. Inside notificationInfo the helper methods run in a fixed
 * order, and each writes at the constructor's current open tag, so the call order is the element
 * order in the output. Optional sections are omitted rather than written empty whenever their
 * source data is missing.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ПГ;
using Costs.Domain.Закупки;
using Costs.Domain.Изменения;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Eis.FZ44.Export.XmlGenerators.Generic;
using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения
{
	public class EZK2020Generator : IИзвещениеXmlGenerator
	{
		/// <summary>
		/// Passed to the XmlConstructor when it is created and also passed explicitly to several
		/// individual elements and tags below.
		/// </summary>
		private const string EpTypesNamespace = "http://zakupki.gov.ru/oos/EPtypes/1";

		private readonly AttachmentGenerator attachmentGenerator;
		private readonly Notification2020CommonInfoTypeGenerator notification2020CommonInfoTypeGenerator;
		private static readonly string ИмяЭлементаИзвещения = "epNotificationEZK2020";
		/// <summary>
		/// Shared by every writing method and by the generators created in the constructor, so all
		/// of them write into the same document at the same cursor.
		/// </summary>
		private readonly XmlConstructor constructor;
		/// <summary>
		/// Used only through GetОкпдInfoByСпецификация, which is handed to the non-drug purchase
		/// objects generator as a callback.
		/// </summary>
		private readonly IКтруLookupService поискКТРУ;
		private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

		/// <summary>
		/// The common-info generator gets the same XmlConstructor instance, so its output lands
		/// inside the document this class is building.
		/// </summary>
		public EZK2020Generator(IFileService fileService, IКтруLookupService поискКТРУService, OkeiService okeiService)
		{
			constructor = new XmlConstructor(EpTypesNamespace);
			notification2020CommonInfoTypeGenerator = new Notification2020CommonInfoTypeGenerator(constructor);
			attachmentGenerator = new AttachmentGenerator(fileService) { RootTag = "attachmentInfo" };
			поискКТРУ = поискКТРУService;
			_единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
		}

		/// <summary>
		/// Precondition: the purchase must not be a joint purchase. Output order is root, common
		/// notification elements, notificationInfo, then modificationInfo only when a change is
		/// attached.
		/// </summary>
		public XmlDocument Create(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			// Checked before the root node is created, so a rejected submission writes nothing
			// into the constructor.
			if (отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.СовместныеТорги != СовместныеТорги.Нет)
			{
				throw new NotSupportedException("Совместные торги не поддерживаются");
			}
			constructor.CreateRootNode(ИмяЭлементаИзвещения);

			NotificationXmlGeneratorHelper.Notification2020TypeInnerElements(constructor, отправкаЗакупки, notification2020CommonInfoTypeGenerator, attachmentGenerator, AttachmentListWithKindTypeGenerator.nsiEPDocTypeObjectName.epNotificationEZK2020);

			NotificationInfo(отправкаЗакупки);
			// A null Изменение writes no modificationInfo; the same null test supplies the update
			// flag passed to ProcedureInfo.
			EZKModifications(отправкаЗакупки.Изменение);

			return constructor.Document;
		}

		private void EZKModifications(ИзменениеВИзвещении изменение)
		{
			if (изменение == null) return;
			Notification2020ModificationTypeGenerator.Notification2020Modification(constructor, "modificationInfo", изменение.Описание, изменение.ПричинаИзменения);
		}

		private void NotificationInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("notificationInfo"))
			{
				// The second argument is true exactly when the submission carries a change to the
				// notification.
				ProcedureInfo(отправкаЗакупки, отправкаЗакупки.Изменение != null);
				ContractConditionsInfo(отправкаЗакупки);
				CustomerRequirements(отправкаЗакупки);
				PurchaseObjectsInfo(отправкаЗакупки);
				PreferencesInfo(отправкаЗакупки);
				RequirementsInfo(отправкаЗакупки);
				RestrictionsInfo(отправкаЗакупки);
			}
		}

		/// <summary>
		/// The generator is built first and queried, so the preferensesInfo wrapper is written only
		/// when at least one preference exists; RequirementsInfo and RestrictionsInfo follow the
		/// same pattern.
		/// </summary>
		private void PreferencesInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var pref = new NotificationPreferencesGenerator(constructor, отправкаЗакупки);

			if (!pref.PreferencesExist) return;
			using (constructor.AutoTag("preferensesInfo"))
			{
				pref.Generate("preferenseInfo");
			}
		}

		private void RequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var req = new NotificationRequirementsGenerator(constructor, отправкаЗакупки, true);

			if (!req.RequirementsExist)
			{
				return;
			}

			using (constructor.AutoTag("requirementsInfo"))
			{
				req.Generate("requirementInfo");
			}
		}

		private void RestrictionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var restr = new NotificationRestrictionsGenerator(constructor, отправкаЗакупки);
			if (!restr.RestrictionsExist) return;
			using (constructor.AutoTag("restrictionsInfo"))//restrictionsInfo
			{
				restr.Generate("restrictionInfo");
			}
		}

		/// <summary>
		/// The flag on the submission picks exactly one of the drug or non-drug containers inside
		/// purchaseObjectsInfo.
		/// </summary>
		private void PurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("purchaseObjectsInfo"))
			{
				if (отправкаЗакупки.ОбъектыЗакупкиЛекарственныеПрепараты)
					DrugPurchaseObjectsInfo(отправкаЗакупки);
				else
					NotDrugPurchaseObjectsInfo(отправкаЗакупки);
			}
		}

		/// <summary>
		/// Written only when a contract guarantee is configured and Нмцк is positive; for example,
		/// a guarantee with Нмцк of 0 produces no contractGuarantee element. Null "in shares" flags
		/// are passed as false.
		/// </summary>
		private void ContractGuarantee(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var cg = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта;
			if (cg != null && отправкаЗакупки.Нмцк > 0)
			{
				ContractGuaranteePaymentInfoTypeGenerator.ContractGuaranteePaymentInfo(constructor, "contractGuarantee", cg, отправкаЗакупки.Нмцк,
					отправкаЗакупки.ОбеспечениеКонтрактаУказыватьВДолях.GetValueOrDefault(),
					отправкаЗакупки.ОбеспечениеКонтрактаДоля,
					отправкаЗакупки.ОбеспечениеКонтрактаСумма,
					отправкаЗакупки.ОбеспечениеДоставкиУказыватьВДолях.GetValueOrDefault(),
					отправкаЗакупки.ОбеспечениеДоставкиДоля,
					отправкаЗакупки.ОбеспечениеДоставкиСумма,
					отправкаЗакупки.ОбеспечениеОбслуживанияУказыватьВДолях.GetValueOrDefault(),
					отправкаЗакупки.ОбеспечениеОбслуживанияДоля,
					отправкаЗакупки.ОбеспечениеОбслуживанияСумма,
					отправкаЗакупки.КодПоступленияДляГарантииИсполнения);
			}
		}

		private void NotDrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("notDrugPurchaseObjectsInfo"))
			{
				// The method group is passed as a callback so the helper can resolve OKPD data for
				// each specification through the KTRU lookup service.
				PurchaseObjects2020TypeGenerator.PurchaseObjects2020InnerElements(constructor, отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации, отправкаЗакупки.Нмцк, отправкаЗакупки.НевозможноОпределитьКоличество, GetОкпдInfoByСпецификация,
				 отправкаЗакупки.РазмещаетУполномоченныйОрган, отправкаЗакупки.Закупка.Заказчик);
				// In the non-drug branch quantityUndefined is written even when false; the drug
				// branch writes it only when true.
				constructor.Bool("quantityUndefined", отправкаЗакупки.НевозможноОпределитьКоличество);
			}
		}

		private ОкпдInfo GetОкпдInfoByСпецификация(СпецификацияЗакупки спец)
		{
			return КтруSearchHelper.GetОкпдInfoByСпецификация(спец, поискКТРУ);
		}

		private void DrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("drugPurchaseObjectsInfo"))
			{
				// GetДозировка is passed as a callback so the drug generator gets dosage text
				// through the unit-of-measure helper built from OkeiService.
				new PurchaseDrugObjectsInfoGenerator(constructor).Generate(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации, отправкаЗакупки.НевозможноОпределитьКоличество, отправкаЗакупки.Закупка.Заказчик, отправкаЗакупки.ВыводитьТорговоеНаименованиеЛекарства, GetДозировка);
				if (отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ЛпВрачебнаяКомиссия)
				{
					// Emitted only when the medical-commission flag is set; there is no false
					// branch.
					constructor.Bool("p2Ch8St24Purchase", true);
				}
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
		/// Writes nothing when the procedure information is null. OpenTag here is closed manually
		/// at the end, so every path between them must leave the nesting balanced.
		/// </summary>
		protected void ProcedureInfo(ОтправкаЗакупкиInfo отправкаЗакупки, bool обновлениеИзвещения)
		{
			var процедура = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;

			if (процедура == null) return;

			constructor.OpenTag("procedureInfo", EpTypesNamespace);
			Collecting(процедура, обновлениеИзвещения);
			// When ПроведениеАукциона is null, a null date is passed and Date decides how to
			// handle it.
			constructor.Date("summarizingDate", процедура.ПроведениеАукциона?.ДатаПодведенияИтоговLocal);
			ProcedureAdditionalInfo(процедура.ДопИнфОЗаключенииКонтракта);
			constructor.CloseTag(); // procedureInfo
		}

		private void ProcedureAdditionalInfo(string допИнфОЗаключенииКонтракта)
		{
			constructor.NotEmpty.NodeValue("additionalInfo", допИнфОЗаключенииКонтракта);
		}

		/// <summary>
		/// Writes collectingInfo with endDT. A missing submission deadline becomes
		/// default(DateTime) through GetValueOrDefault and is still written, not skipped.
		/// </summary>
		protected void Collecting(ИнформацияОПроцедуреЗакупки информацияОПроцедуреЗакупки, bool обновлениеИзвещения)
		{
			if (информацияОПроцедуреЗакупки == null) return;
			constructor.OpenTag("collectingInfo", EpTypesNamespace)
				.DateTime("endDT", информацияОПроцедуреЗакупки.ДатаВремяОкончанияПодачиЗаявокLocal.GetValueOrDefault(), EpTypesNamespace)
				.CloseTag();
		}

		/// <summary>
		/// Top-level contract conditions, separate from the contractConditionsInfo nested under the
		/// customer requirement. maxPrice is written even when Нмцк is zero because needZeroValue
		/// is true.
		/// </summary>
		public void ContractConditionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			constructor.OpenTag("contractConditionsInfo");
			constructor.OpenTag("maxPriceInfo");
			constructor.Decimal("maxPrice", отправкаЗакупки.Нмцк, needZeroValue: true);
			NotificationXmlGeneratorHelper.CurrencyRef(constructor, "currency");
			// A null price-formula flag counts as false, so isContractPriceFormula appears only
			// when it is explicitly true.
			if (отправкаЗакупки.УказатьФормулуЦены.GetValueOrDefault())
			{
				constructor.Bool("isContractPriceFormula", true);
			}

			// Closes maxPriceInfo; the second CloseTag below closes contractConditionsInfo, so the
			// two calls must stay paired with the two OpenTag calls.
			constructor.CloseTag();
			// standardContractNumber
			if (!string.IsNullOrEmpty(отправкаЗакупки.Закупка.НомерТиповогоКонтракта) && отправкаЗакупки.НуженНомерТиповогоКонтракта)
			{
				// Both conditions must hold: the number is non-empty and the submission says a
				// standard contract number is needed.
				constructor.NodeValue("standardContractNumber", отправкаЗакупки.Закупка.НомерТиповогоКонтракта);
			}

			constructor.CloseTag();
		}

		/// <summary>
		/// Exactly one customerRequirementInfo is written for the purchase's single customer, and
		/// its children follow the fixed call order below.
		/// </summary>
		private void CustomerRequirements(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var закупка = отправкаЗакупки.Закупка;

			using (constructor.AutoTag("customerRequirementsInfo"))
			{
				using (constructor.AutoTag("customerRequirementInfo"))
				{
					NotificationXmlGeneratorHelper.OrganizationRef(constructor, "customer", закупка.Заказчик);
					ApplicationGuarantee(отправкаЗакупки);
					ContractGuarantee(отправкаЗакупки);
					CustomerRequirementsContractConditionsInfo(отправкаЗакупки);
					EpWarrantyInfo.WarrantyInfo(constructor, отправкаЗакупки);
					ProvisionWarranty(закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества, отправкаЗакупки.Нмцк, отправкаЗакупки.КодПоступленияДляОбеспеченияГарантииКачества);
					constructor.NotEmpty.NodeValue("addInfo", закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо);
					BankSupportContractRequiredInfo2020TypeGenerator.BankSupportContractRequiredInfo2020Type(constructor, "bankSupportContractRequiredInfo", закупка.ExplicitSpecifiedПланированиеЗакупки.БанкКазначСопровождениеКонтракта);
					// The formula text is written only when the flag is true, and a null flag
					// counts as false.
					ContractPriceFormula(закупка.ExplicitSpecifiedПланированиеЗакупки, отправкаЗакупки.УказатьФормулуЦены.GetValueOrDefault());
				}
			}
		}

		/// <summary>
		/// A null quality-guarantee security writes no provisionWarranty element.
		/// </summary>
		private void ProvisionWarranty(ОбеспечениеЗакупки обеспечениеГарантии, decimal нмцк, string кодПоступления)
		{
			if (обеспечениеГарантии == null)
				return;
			PaymentGuaranteeInfoTypeGenerator.CmnPaymentGuaranteeInfoType(constructor, "provisionWarranty", обеспечениеГарантии, нмцк, кодПоступления);
		}

		private void CustomerRequirementsContractConditionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			using (constructor.AutoTag("contractConditionsInfo"))
			{
				NotificationXmlGeneratorHelper.MaxPriceInfo(constructor, "maxPriceInfo", отправкаЗакупки.Нмцк);


				// The advance payment is written only when its unit is not Нет and a size is set.
				// The size is converted to percents by GetРазмерАванса and written even when it is
				// zero.
				if (отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса != ЕдиницаИзмеренияРазмераАванса.Нет
				)
				{
					if (отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса.HasValue)
						using (constructor.AutoTag("advancePaymentSum"))
						{
							constructor.Decimal("sumInPercents", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты), needZeroValue: true);
						}
				}
				IKZInfo(отправкаЗакупки.Закупка);
				// When integration info is missing, the null-conditional reads pass nulls for both
				// plan numbers, and the generator decides what to omit.
				TenderPlan2020InfoTypeGenerator.TenderPlan2020Info(constructor, "tenderPlan2020Info", отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерПланаГрафикаЯвный, отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерППГ);
				ContractExecutionPaymentPlan(отправкаЗакупки);

				EzkBOInfo(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки);

				МестоПоставкиИКодКладрHelper.WriteМестаПоставки(constructor, отправкаЗакупки.Закупка);
				constructor.NodeValue("deliveryTerm", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки, EpTypesNamespace);

				// A submission switch selects the format. When enabled, a boolean
				// isOneSideRejectionSt95 is written only when the plan allows it. Otherwise a
				// free-text oneSideRejection is written from the procedure information, which may
				// be null.
				if (отправкаЗакупки.IsOneSideRejectionSt95Enabled)
				{
					if (отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки?.NewВозможностьОдностороннегоОтказа ?? false)
					{
						constructor.Bool("isOneSideRejectionSt95", true, EpTypesNamespace);
					}
				}
				else
				{
					constructor.NodeValue("oneSideRejection", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.ИнфОВозможностиОдностороннегоОтказа, EpTypesNamespace);
				}
			}
		}

		/// <summary>
		/// Passes the budget obligation number and a nullable date straight to the BO generator
		/// under the element name BOInfo.
		/// </summary>
		private void EzkBOInfo(ПланированиеЗакупки планированиеЗакупки)
		{
			var boNumber = планированиеЗакупки.НомерБюджетногоОбязательства;
			DateTime? dateTime = планированиеЗакупки.ДатаБюджетногоОбязательства;

			BO2020InfoTypeGenerator.BO2020InfoType(constructor, "BOInfo", boNumber, dateTime);
		}

		/// <summary>
		/// Writes terms, financing sources and budget financings in this order. stagesInfo is
		/// written only when the plan has stages. targetArticlesInfo is written only when target
		/// articles are enabled and grouping by target article yields at least one group.
		/// </summary>
		private void ContractExecutionPaymentPlan(ОтправкаЗакупкиInfo отправкаЗакупкиInfo)
		{
			var план = отправкаЗакупкиInfo.Закупка.ExplicitSpecifiedПланированиеЗакупки;

			using (constructor.AutoTag("contractExecutionPaymentPlan"))
			{
				RelativeAndNotRelativeTerms2022TypeGenerator.RelativeAndNotRelativeTermsType(constructor, "contractExecutionTermsInfo", план);


				var financingSourceInfo = отправкаЗакупкиInfo;
				EpFinancingSources.FinancingSourcesInfo(constructor, financingSourceInfo);

				if (план.ЭтапыИсполненияВИзвещении.Any())
				{
					StagesInfoTypeGenerator.StagesInfoType(constructor, "stagesInfo", план, отправкаЗакупкиInfo.CurrentYear, отправкаЗакупкиInfo.БюджетноеАвтономноеУнитарноеУчреждение.GetValueOrDefault(), отправкаЗакупкиInfo.ФормироватьЦелевыеСтатьи, отправкаЗакупкиInfo.ВыгружатьКодПоступления, отправкаЗакупкиInfo.ВыгружатьКодОксОни());
				}

				BOBudgetFinancingsTypeGenerator.BOBudgetFinancings(constructor, "budgetFinancings", отправкаЗакупкиInfo.CurrentYear, план);

				if (отправкаЗакупкиInfo.ФормироватьЦелевыеСтатьи)
				{
					var планыОплатыГруппыПоЦелевойСтатье = план.GetПланыОплатыГруппыПоЦелевойСтатье();
					if (планыОплатыГруппыПоЦелевойСтатье.Any())
					{
						NotificationXmlGeneratorHelper.TargetArticleFinancings(constructor, "targetArticlesInfo", планыОплатыГруппыПоЦелевойСтатье, отправкаЗакупкиInfo.CurrentYear);
					}
				}
			}
		}

		/// <summary>
		/// Does nothing when the identification code is null or empty; otherwise it parses the code
		/// and writes the full code plus two zero-padded parts. For example, ПорядковыйНомерВПЗ 7
		/// becomes "0007" and ПорядковыйНомерВПГ 12 becomes "012".
		/// </summary>
		protected void IKZInfo(Закупка закупка)
		{
			if (!string.IsNullOrEmpty(закупка.ИнформацияОбИнтеграцииСООС?.ИКЗ))
			{
				var икз = Domain.ИКЗInfo.ИКЗ.Parse(закупка.ИнформацияОбИнтеграцииСООС.ИКЗ);
				constructor.OpenTag("IKZInfo", EpTypesNamespace)
					.NodeValue("purchaseCode", икз, EpTypesNamespace)
					.NodeValue("purchaseNumber", $"{икз.ПорядковыйНомерВПЗ:0000}", EpTypesNamespace)
					.NodeValue("purchaseOrderNumber", $"{икз.ПорядковыйНомерВПГ:000}", EpTypesNamespace);
				constructor.CloseTag();
			}
		}

		private void ContractPriceFormula(ПланированиеЗакупки планированиеЗакупки, bool указатьФормулуЦены)
		{
			if (указатьФормулуЦены)
			{
				// NotEmpty skips a blank formula, and LimitedString caps the value at 2000
				// characters.
				constructor.NotEmpty.LimitedString("contractPriceFormula", планированиеЗакупки.ФормулаЦены, 2000, EpTypesNamespace);
			}
		}

		private void ApplicationGuarantee(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var обесп_заявки = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок;
			// A null РазмерОбеспеченияЗаявкиСумма makes the comparison with 0 false, so the .Value
			// read below runs only when the sum has a value and is positive.
			if (обесп_заявки != null
				&& отправкаЗакупки.РазмерОбеспеченияЗаявкиСумма > 0)
			{
				NotificationXmlGeneratorHelper.ApplicationGuaranteePaymentInfo(constructor, "applicationGuarantee", отправкаЗакупки.РазмерОбеспеченияЗаявкиСумма.Value, обесп_заявки, отправкаЗакупки.КодПоступленияДляОбеспеченияЗаявки);
			}
		}
	}
}
