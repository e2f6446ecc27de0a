/*
 * Merges deserialized EZK and EZK2020 notification XML objects into a Закупка, writing mostly into
 * its explicitly specified ПланированиеЗакупки. The older EZK path merges a customer requirement
 * (contract conditions, guarantees, payment plans) and builds specifications from drug or non-drug
 * purchase objects. MergeEZK2020 runs a fixed sequence of merges: general notification data,
 * procedure, purchase objects, contract conditions, customer requirements, preferences,
 * requirements and restrictions. A purchase counts as joint when the notification lists more than
 * one customer requirement, and this changes how quantities and sums are taken. Missing drug
 * specifications only raise a warning, while missing non-drug specifications are added to the
 * shared validationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using JetBrains.Annotations;
using MoreLinq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Helpers;
using ИнформацияОПроцедуреЗакупки = Costs.Domain.Закупки.ИнформацияОПроцедуреЗакупки;
using ПланированиеЗакупки = Costs.Domain.Закупки.ПланированиеЗакупки;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class NotificationXmlReader : Fz44XmlReader
	{
		/// <summary>
		/// A null requirement leaves the Закупка untouched. Contract conditions are merged first,
		/// then guarantee, description, customer max price, warranty, advance and price formula.
		/// Most of these fields are overwritten only when the source value is present.
		/// </summary>
		private void MergeEZKCustomerRequirement([NotNull] Закупка mergeIn, customerRequirementEZKType customerRequirement)
		{
			if (customerRequirement == null)
			{
				return;
			}
			MergeEZKContractConditions(mergeIn, customerRequirement.contractConditionsInfo);
			if (customerRequirement.contractGuarantee != null)
			{
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);
			}
			// The null-conditional chain gives null when any level is missing or the text does not
			// parse, and XmlCustomerMaxPrice then keeps its earlier value.
			decimal? num = TryParseAmount(customerRequirement.contractConditionsInfo?.maxPriceInfo?.maxPrice);
			if (!string.IsNullOrEmpty(customerRequirement.purchaseObjectDescription))
			{
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОписаниеТРУ = customerRequirement.purchaseObjectDescription;
			}
			if (num.HasValue)
			{
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = num.Value;
			}
			if (customerRequirement.provisionWarranty != null)
			{
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.provisionWarranty, false);
			}
			if (customerRequirement.contractConditionsInfo?.advancePaymentSum != null)
			{
				// The advance is read only as a percentage, so the unit is set to Проценты
				// alongside it. For example, sumInPercents 30 is stored as РазмерАванса 30 in
				// percent.
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal)customerRequirement.contractConditionsInfo.advancePaymentSum.sumInPercents;
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
			}
			// Assigned unconditionally, so a requirement without a price formula clears any
			// formula set earlier.
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.ФормулаЦены = customerRequirement.contractPriceFormula;
		}
		/// <summary>
		/// Payment plans come from contractExecutionPaymentPlan when it is present, otherwise from
		/// BOInfo. Obligations are always merged from BOInfo, whichever source supplied the plans.
		/// </summary>
		private void MergeEZKContractConditions([NotNull] Закупка mergeIn, customerRequirementEZKTypeContractConditionsInfo contractConditionsInfo)
		{
			if (contractConditionsInfo == null)
			{
				return;
			}
			MergeDeliveryPlace(mergeIn, contractConditionsInfo.deliveryPlacesInfo);
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = contractConditionsInfo.deliveryTerm;
			if (contractConditionsInfo.contractExecutionPaymentPlan != null)
			{
				MergeПланыОплатИзContractExecutionPaymentPlan(mergeIn, contractConditionsInfo.contractExecutionPaymentPlan);
			}
			else
			{
				MergeПланыОплатИзBOInfoType(mergeIn, contractConditionsInfo.BOInfo);
			}
			MergeИнформацияОбОбязательствах(mergeIn, contractConditionsInfo.BOInfo);
			MergeИнформацияОбИнтеграции(mergeIn, contractConditionsInfo.PlanInfo, contractConditionsInfo.purchaseCode);
			// The procedure info object is created on demand so that the one-sided rejection flag
			// below has somewhere to go instead of hitting a null reference.
			Costs.Domain.Закупки.ПланированиеЗакупки планированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
			if (планированиеЗакупки.ИнформацияОПроцедуреЗакупки == null)
			{
				планированиеЗакупки.ИнформацияОПроцедуреЗакупки = new ИнформацияОПроцедуреЗакупки();
			}
			mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ИнформацияОПроцедуреЗакупки.ИнфОВозможностиОдностороннегоОтказа = contractConditionsInfo.oneSideRejection;
		}
		/// <summary>
		/// Existing payment plans are cleared, so the notification replaces them rather than adding
		/// to them. Sources are tried in this order: budget financings, then KVR info, then a plan
		/// without КБК when a current year is known. If none applies, the list is left empty.
		/// </summary>
		private void MergeПланыОплатИзContractExecutionPaymentPlan([NotNull] Закупка mergeIn, customerRequirementEZKTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
		{
			Costs.Domain.Закупки.ПланированиеЗакупки планированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
			if (планированиеЗакупки.ExplicitSpecifiedПланыОплаты == null)
			{
				планированиеЗакупки.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();
			}
			планированиеЗакупки.ExplicitSpecifiedПланыОплаты.Clear();
			// A missing level in the chain compares null > 0, which is false, so ВНацПроект is
			// true only when at least one target article exists.
			планированиеЗакупки.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0;
			ИсточникФинансирования источник;
			int? текущийГод;
			// A non-empty financing source yields a federal-budget source plus the current year.
			// Otherwise both stay null and are passed on as null.
			if (!string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource))
			{
				источник = new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource)
				{
					ВидБюджета = ВидБюджета.ФедеральныйБюджет
				};
				текущийГод = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
			}
			else
			{
				источник = null;
				текущийГод = null;
			}
			if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null && contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
			{
				MergeBudgetFinancingsToПланОплаты(планированиеЗакупки.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, источник);
			}
			else if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null && contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any())
			{
				// Without a currentYear the system clock's year is used. For example, a plan with
				// KVR info but no financing source is merged for DateTime.Now.Year.
				MergeKvrsInfoToПланыОплаты(планированиеЗакупки.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.KVRsInfo, источник, contractExecutionPaymentPlan.targetArticlesInfo, текущийГод ?? DateTime.Now.Year);
			}
			else if (текущийГод.HasValue)
			{
				// This branch is reached only when текущийГод has a value, which is set only when
				// financingSourcesInfo was present, so the dereference here has a non-null parent.
				MergeБезКбкПланОплаты(планированиеЗакупки.ExplicitSpecifiedПланыОплаты, текущийГод.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, источник);
			}
		}
		/// <summary>
		/// A null or empty array only logs a warning and keeps any existing specifications.
		/// Otherwise one specification is built per drug object for this customer's registry
		/// number, and null results are filtered out before SetСпецификации.
		/// </summary>
		private void MergeEZKPurchaseObjectsDrugs([NotNull] Закупка mergeIn, [NotNull] purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo, bool этоСовместнаяЗакупка, bool невозможноОпределитьКоличество)
		{
			if (drugPurchaseObjectInfo == null || drugPurchaseObjectInfo.IsEmpty())
			{
				Warn("В извещении не задано ни одной спецификации");
				return;
			}
			mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации((from x in drugPurchaseObjectInfo
				select CreateСпецификацияFromPurchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo(x, mergeIn.Заказчик.РеестровыйНомерВСПЗ, этоСовместнаяЗакупка, невозможноОпределитьКоличество)).Where((СпецификацияЗакупки x) => x != null));
		}
		/// <summary>
		/// Records whether the quantity is undefined, the non-drug total sum (zero when missing or
		/// unparseable) and the notification-level max price (possibly null), then builds the
		/// specifications.
		/// </summary>
		private void MergeNotificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(Закупка mergeIn, notificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, [NotNull] notificationEZKTypeNotificationInfo notificationInfo)
		{
			mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = notDrug.quantityUndefined;
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = TryParseAmount(notDrug.totalSum) ?? decimal.Zero;
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlMaxPrice = TryParseAmount(notificationInfo?.contractConditionsInfo?.maxPriceInfo?.maxPrice);
			MergeEZKPurchaseObjects(mergeIn, notDrug.purchaseObject, notDrug, notificationInfo);
		}
		/// <summary>
		/// Unlike the drug path, an absent or empty purchaseObjects array is recorded as a
		/// validation error. The mapped results are passed to SetСпецификации without a null
		/// filter.
		/// </summary>
		private void MergeEZKPurchaseObjects([NotNull] Закупка mergeIn, purchaseObjectsTypePurchaseObject[] purchaseObjects, notificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo obj, [NotNull] notificationEZKTypeNotificationInfo notificationInfo)
		{
			if (purchaseObjects == null || purchaseObjects.IsEmpty())
			{
				validationResult.AddError("В извещении ЗКЭ не задано ни одной спецификации");
			}
			else
			{
				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации((from x in purchaseObjects
					select CreateСпецификацияFromEzk(x, obj, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ)));
			}
		}
		/// <summary>
		/// Builds one specification for the customer identified by реестровыйНомерВспзЗаказчика.
		/// The matching customer requirement is chosen by regNum, falling back to the first
		/// requirement. Returns null for a joint purchase with a defined quantity when no quantity
		/// is found for this customer.
		/// </summary>
		private СпецификацияЗакупки CreateСпецификацияFromEzk(purchaseObjectsTypePurchaseObject purchaseObject, notificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, [NotNull] notificationEZKTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
		{
			bool этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo?.Length > 1;
			bool quantityUndefined = notDrug.quantityUndefined;
			customerRequirementEZKType требованиеЗаказчика = notificationInfo.customerRequirementsInfo?.FirstOrDefault((customerRequirementEZKType x) => x.customer.regNum == реестровыйНомерВспзЗаказчика) ?? notificationInfo.customerRequirementsInfo?.FirstOrDefault<customerRequirementEZKType>();
			// The quantity is not looked up at all when the notice marks quantity as undefined.
			decimal? purchaseQuantityOld = notDrug.quantityUndefined ? (decimal?)null : GetPurchaseQuantityOld(purchaseObject, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);
			if (этоСовместнаяЗакупка && !quantityUndefined && !purchaseQuantityOld.HasValue)
			{
				return null;
			}
			СпецификацияЗакупки спецификация = new СпецификацияЗакупки(decimal.Zero, decimal.One)
			{
				ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkeiNewType(purchaseObject.OKEI)
			};
			// The quantity is copied only when the OKEI unit resolved, so an unknown unit leaves
			// Количество as the constructor set it.
			if (спецификация.ЕдиницаИзмерения != null)
			{
				спецификация.Количество = purchaseQuantityOld;
			}
			decimal? price = TryParseAmount(purchaseObject.price);
			спецификация.ЦенаЗаЕдиницу = price;
			// For a joint purchase, the sum is price × quantity, for example 150 × 4 = 600.
			// Without both values, a notice with exactly one purchase object uses the customer's
			// max price instead, and otherwise the sum is zero.
			if (этоСовместнаяЗакупка)
			{
				decimal? num = null;
				if (price.HasValue && purchaseQuantityOld.HasValue)
				{
					num = price.Value * purchaseQuantityOld.Value;
				}
				else if (notDrug.purchaseObject != null && notDrug.purchaseObject.Any() && notDrug.purchaseObject.Length == 1 && требованиеЗаказчика?.contractConditionsInfo?.maxPriceInfo != null)
				{
					num = TryParseAmount(требованиеЗаказчика.contractConditionsInfo.maxPriceInfo.maxPrice);
				}
				спецификация.Сумма = num ?? decimal.Zero;
			}
			else
			{
				// For a single customer, an explicit sum wins. Otherwise price × quantity is used
				// when both exist, and in any other case Сумма keeps its constructed value.
				decimal? num2 = TryParseAmount(purchaseObject.sum);
				if (num2.HasValue)
				{
					спецификация.Сумма = num2.Value;
				}
				else if (price.HasValue && purchaseQuantityOld.HasValue)
				{
					спецификация.Сумма = price.Value * purchaseQuantityOld.Value;
				}
			}
			спецификация.ОКПД = GetОКПД(purchaseObject.Item as OKPD2Ref);
			// A KTRU item supplies both its code and the OKPD2 code nested under it as a
			// refinement.
			purchaseObjectsTypePurchaseObjectKTRU ktru = purchaseObject.Item as purchaseObjectsTypePurchaseObjectKTRU;
			if (ktru != null)
			{
				спецификация.КТРУ = ktru.code;
				спецификация.УточнениеОКПД2 = ktru?.OKPD2?.OKPDCode;
			}
			// Marked as a medical product only when the flag is both specified and true. An
			// unspecified flag counts as not a medical product.
			спецификация.МедИзделие = ((purchaseObject.isMedicalProductSpecified && purchaseObject.isMedicalProduct) ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие);
			// The classifier follows the runtime type of Item. OKPD2 items take their additional
			// characteristics as free text, while KTRU items have their characteristics parsed
			// into the specification.
			if (purchaseObject.Item != null)
			{
				if (purchaseObject.Item is OKPD2Ref)
				{
					спецификация.КлассификаторКода = КлассификаторКода.ОКПД2;
					спецификация.МинимальныеТребования = (purchaseObject.Item as purchaseObjectsTypePurchaseObjectOKPD2)?.addCharacteristics;
				}
				else if (purchaseObject.Item is KTRURef)
				{
					спецификация.КлассификаторКода = КлассификаторКода.КТРУ;
					ParseAllCharacteristicsИзвещенияEp(спецификация, purchaseObject);
				}
			}
			// The name is HTML-decoded, so "&amp;" in the XML text becomes "&" in the description.
			спецификация.Описание = WebUtility.HtmlDecode(purchaseObject.name);
			ReadIsSoftware(спецификация, purchaseObject);
			return спецификация;
		}
		/// <summary>
		/// A null notification merges nothing. The order matters because the general 2020 merge
		/// runs first and the later steps overwrite or extend what it wrote.
		/// </summary>
		private void MergeEZK2020(Закупка mergeIn, notificationEZK2020Type ezk, ImportDocumentWrapper importDocumentWrapper)
		{
			if (ezk == null)
			{
				return;
			}
			MergeNotification2020Type(mergeIn, ezk);
			Costs.Domain.Закупки.ПланированиеЗакупки планированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
			ИнформацияОПроцедуреЗакупки процедураЗакупки = планированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки();
			MergeEzk2020Procedure(процедураЗакупки, ezk?.notificationInfo?.procedureInfo);
			MergeEZK2020PurchaseObjectInfo(mergeIn, ezk?.notificationInfo?.purchaseObjectsInfo, ezk?.notificationInfo);
			MergeContractConditions(mergeIn, ezk.notificationInfo?.contractConditionsInfo);
			// The price-formula flag is applied only when the XML marks it as specified, so an
			// absent flag keeps the previous УказатьФормулуЦены.
			if (ezk.notificationInfo?.contractConditionsInfo?.maxPriceInfo?.isContractPriceFormulaSpecified ?? false)
			{
				планированиеЗакупки.УказатьФормулуЦены = ezk.notificationInfo.contractConditionsInfo.maxPriceInfo.isContractPriceFormula;
			}
			MergeCustomerRequirementsEZK2020(mergeIn, ezk.notificationInfo?.customerRequirementsInfo);
			MergePreferenses(mergeIn, ezk.notificationInfo?.preferensesInfo);
			MergeRequirement2020WithAddReqsType(mergeIn, ezk.notificationInfo?.requirementsInfo);
			MergeRestrictionsEp(планированиеЗакупки, ezk.notificationInfo?.restrictionsInfo);
		}
		/// <summary>
		/// Collecting info is merged first. The summarizing date, when specified, is shifted using
		/// tzMsk and kept as a date only.
		/// </summary>
		private void MergeEzk2020Procedure([NotNull] ИнформацияОПроцедуреЗакупки процедураЗакупки, procedureEZK2020Type procedureInfo)
		{
			if (procedureInfo == null)
			{
				return;
			}
			MergeProcedureCollecting2020Type(процедураЗакупки, procedureInfo.collectingInfo);
			if (procedureInfo.summarizingDateSpecified)
			{
				процедураЗакупки.EnsureПроведениеАукциона().ДатаПодведенияИтоговLocal = procedureInfo.summarizingDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk).Date;
			}
		}
		/// <summary>
		/// Only the first item decides between the drug and non-drug paths. Any further items are
		/// not read here.
		/// </summary>
		private void MergeEZK2020PurchaseObjectInfo([NotNull] Закупка mergeIn, notificationEZK2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo, [NotNull] notificationEZK2020TypeNotificationInfo notificationInfo)
		{
			if (purchaseObjectsInfo == null || !purchaseObjectsInfo.Items.WithEnumerable().Any())
			{
				return;
			}
			if (purchaseObjectsInfo.Items[0] is notificationEZK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug)
			{
				MergeEZK2020PurchaseDrugObjectsInfoType(mergeIn, drug, notificationInfo);
			}
			else if (purchaseObjectsInfo.Items[0] is notificationEZK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug)
			{
				MergeNotificationEZK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(mergeIn, notDrug, notificationInfo);
			}
		}
		/// <summary>
		/// The undefined-quantity flag is only ever set to true here and never reset. The raw
		/// quantityUndefined value is still passed on even when it is not marked as specified.
		/// </summary>
		private void MergeEZK2020PurchaseDrugObjectsInfoType(Закупка mergeIn, [NotNull] notificationEZK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug, [NotNull] notificationEZK2020TypeNotificationInfo notificationInfo)
		{
			if (drug.quantityUndefinedSpecified && drug.quantityUndefined)
			{
				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = true;
			}
			MergeEZK2020PurchaseObjectsDrugs(mergeIn, drug.drugPurchaseObjectInfo, notificationInfo, drug.quantityUndefined);
		}
		/// <summary>
		/// Works like the older drug path, except the joint-purchase flag is derived here from the
		/// number of customer requirements.
		/// </summary>
		private void MergeEZK2020PurchaseObjectsDrugs([NotNull] Закупка mergeIn, [NotNull] purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo, [NotNull] notificationEZK2020TypeNotificationInfo notificationInfo, bool quantityUndefined)
		{
			if (drugPurchaseObjectInfo == null || drugPurchaseObjectInfo.IsEmpty())
			{
				Warn("В извещении не задано ни одной спецификации");
				return;
			}
			bool этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo?.Length > 1;
			mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации((from x in drugPurchaseObjectInfo
				select CreateСпецификацияFromPurchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo(x, mergeIn.Заказчик.РеестровыйНомерВСПЗ, этоСовместнаяЗакупка, quantityUndefined)).Where((СпецификацияЗакупки x) => x != null));
		}
		/// <summary>
		/// When the quantity is undefined, the total sum comes from the notice max price. It falls
		/// back to totalSum only when that max price string is null, and a failed parse leaves
		/// XmlNotDrugTotalSum unchanged.
		/// </summary>
		private void MergeNotificationEZK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(Закупка mergeIn, notificationEZK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, [NotNull] notificationEZK2020TypeNotificationInfo notificationInfo)
		{
			if (notDrug.quantityUndefined)
			{
				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = true;
				decimal? num = TryParseAmount(notificationInfo?.contractConditionsInfo?.maxPriceInfo?.maxPrice ?? notDrug.totalSum);
				if (num.HasValue)
				{
					mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = num.Value;
				}
			}
			bool этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo?.Length > 1;
			MergeEZK2020PurchaseObjects(mergeIn, notDrug.purchaseObject, этоСовместнаяЗакупка, notDrug.quantityUndefined);
		}
		/// <summary>
		/// An empty or absent array is a validation error. Otherwise each 2020 purchase object is
		/// mapped with the customer's registry number, the joint flag and the quantity flag, and no
		/// null filter is applied.
		/// </summary>
		private void MergeEZK2020PurchaseObjects([NotNull] Закупка mergeIn, [NotNull] purchaseObjects2020TypePurchaseObject[] purchaseObjects, bool этоСовместнаяЗакупка, bool quantityUndefined)
		{
			if (purchaseObjects == null || purchaseObjects.IsEmpty())
			{
				validationResult.AddError("В извещении ЗКЭ не задано ни одной спецификации");
			}
			else
			{
				mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(from x in purchaseObjects
					select PurchaseObjects2020TypePurchaseObjectToПозицияСпецификацииЗакупки(x, mergeIn.Заказчик.РеестровыйНомерВСПЗ, этоСовместнаяЗакупка, quantityUndefined));
			}
		}
	}
}
