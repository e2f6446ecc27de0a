/*
 * Builds the epNotificationEZT2020 notice XML for a purchase. Create rejects a purchase with no
 * planning data or with joint bidding. It then writes the root, the control id, an optional
 * version, the common info, the responsible organization, the attachments, the notificationInfo
 * sections and optional modification info in that order, and returns the constructor's document.
 * Every private method and the helper generators write into the single constructor field, so the
 * order of calls in Create is the element order of the output.
 */
using System;
using System.Xml;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Изменения;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Справочники;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.EZT2020Types;
using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;
using MoreLinq;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения {
	/// <summary>
	/// Генератор для формирования xml этапа 3 ЭФ19 (Закупка лекарственных препаратов для медицинского применения(2020)).
	/// </summary>
	public class EZT2020Generator : IИзвещениеXmlGenerator {

		/// <inheritdoc />
		public EZT2020Generator(IFileService fileService, IКтруLookupService поискКТРУService, OkeiService okeiService) {
			// Field initializers run before this body, so the constructor field already exists
			// when it is handed to the common-info generator here.
			notification2020CommonInfoTypeGenerator = new Notification2020CommonInfoTypeGenerator(constructor);
			attachmentGenerator = new AttachmentGenerator(fileService) { RootTag = "attachmentInfo" };
			this.поискКТРУService = поискКТРУService;
			_единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
		}

		/// <summary>
		/// Создает xml-документ извещения о закупке для формирования xml этапа 3 ЭФ19 (Закупка лекарственных препаратов для медицинского применения(2020))
		/// </summary>
		/// <param name="отправкаЗакупки">Отправка закупки</param>
		public XmlDocument Create(ОтправкаЗакупкиInfo отправкаЗакупки) {
			// Both checks throw before anything is written, so a rejected purchase leaves the
			// document untouched.
			var закупка = отправкаЗакупки.Закупка;
			if (закупка.ExplicitSpecifiedПланированиеЗакупки == null) {
				throw new InvalidOperationException("Нет извещения для выгрузки");
			}
			// Only the value СовместныеТорги.Нет passes this check; every other value throws.
			if (закупка.ExplicitSpecifiedПланированиеЗакупки.СовместныеТорги != СовместныеТорги.Нет) {
				throw new NotSupportedException("Совместные торги не поддерживаются");
			}

			// The root has to be created first, because every later call adds nodes under it.
			constructor.CreateRootNode(ИмяЭлементаИзвещения);
			NotificationXmlGeneratorHelper.IdНеПрошедшийКонтроль(constructor, отправкаЗакупки);
			// versionNumber appears only for a notice change; the same Изменение also decides at
			// the end whether modificationInfo is written.
			if (отправкаЗакупки.Изменение != null) {
				constructor.NodeValue("versionNumber", отправкаЗакупки.Изменение.Number);
			}

			using (constructor.AutoTag("commonInfo")) {
				notification2020CommonInfoTypeGenerator.Generate(отправкаЗакупки.Закупка, "EZTP20");
			}

			using (constructor.AutoTag("purchaseResponsibleInfo")) {
				// The resolved authorized body supplies the organization and role. The contact
				// person still comes from the purchase's ОтветственноеЛицо.
				var уполномоченныйОрган = отправкаЗакупки.Закупка.Заказчик.ResolveУполномоченныйОрган();
				using (constructor.AutoTag("responsibleOrgInfo")) {
					OrganizationTypeGenerator.OrganizationType(constructor, уполномоченныйОрган.Заказчик);
				}
				ResponsibleRoleEPTypeGenerator.ResponsibleRoleEpType(constructor, уполномоченныйОрган.Роль, "responsibleRole");
				using (constructor.AutoTag("responsibleInfo")) {
					ContactInfoTypeGenerator.ContactInfoType(constructor, уполномоченныйОрган.Заказчик, отправкаЗакупки.Закупка.ОтветственноеЛицо);
				}
			}

			using (constructor.AutoTag("attachmentsInfo", required: true)) {
				new AttachmentListWithKindTypeGenerator(attachmentGenerator, constructor, AttachmentListWithKindTypeGenerator.nsiEPDocTypeObjectName.epNotificationEZT2020).Generate(отправкаЗакупки.ПрикрепленныеФайлы);
			}

			// The sections go inside notificationInfo in this order: contract conditions, customer
			// requirements, purchase objects, preferences, requirements, restrictions.
			using (constructor.AutoTag("notificationInfo")) {
				ContractConditionsInfo(отправкаЗакупки);

				CustomerRequirementsInfo(отправкаЗакупки);

				PurchaseObjectsInfo(отправкаЗакупки);

				PreferencesInfo(отправкаЗакупки);

				RequirementsInfo(отправкаЗакупки);

				RestrictionsInfo(отправкаЗакупки);
			}
			EFModifications(отправкаЗакупки.Изменение);
			return constructor.Document;
		}

		private void ContractConditionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			var закупка = отправкаЗакупки.Закупка;
			using (constructor.AutoTag("contractConditionsInfo")) {
				using (constructor.AutoTag("maxPriceInfo")) {
					// maxPrice takes the estimated initial maximum price ОриентировочнаяНМЦК and
					// is flagged required.
					constructor.Decimal("maxPrice", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК, required: true);
					NotificationXmlGeneratorHelper.CurrencyRef(constructor, "currency");
				}
				// The typical-contract number is passed only when НуженНомерТиповогоКонтракта is
				// set; otherwise null goes to the NotEmpty writer.
				constructor.NotEmpty.NodeValue("standardContractNumber", отправкаЗакупки.НуженНомерТиповогоКонтракта ? закупка.НомерТиповогоКонтракта : null);

				var первоеМестоПоставки = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.GetПервоеМестоПоставкиИКодКладр();
				var деревняПоставки = первоеМестоПоставки?.МестоПоставки;
				// The OKTMO code defaults to the customer's ОКТМО. A non-blank КодКладр on the
				// first delivery place replaces it. For example, a place whose code is only spaces
				// keeps the customer value.
				var кодПоставки = отправкаЗакупки.Закупка.Заказчик.ОКТМО;
				if (!string.IsNullOrWhiteSpace(первоеМестоПоставки?.КодКладр)) {
					кодПоставки = первоеМестоПоставки?.КодКладр;
				}
				using (constructor.AutoTag("deliveryPlaceInfo")) {
					using (constructor.AutoTag("OKTMO", null, false, "http://zakupki.gov.ru/oos/base/1")) {
						constructor.NodeValue("code", кодПоставки);
					}
					// GALLAVOInfo is optional and is emitted only when the first delivery place
					// carries a GALLAVO guid.
					if (!string.IsNullOrEmpty(первоеМестоПоставки?.GALLAVOGuid)) {
						using (constructor.AutoTag("GALLAVOInfo")) {
							constructor.NodeValue("GALLAVOGuid", первоеМестоПоставки.GALLAVOGuid, "http://zakupki.gov.ru/oos/common/1");
						}
					}
					// If there is no first delivery place, the place text is null.
					constructor.NodeValue("deliveryPlace", деревняПоставки);
				}
			}
		}

		/// <summary>
		/// A purchase without a change adds nothing here.
		/// </summary>
		private void EFModifications(ИзменениеВИзвещении изменение) {
			if (изменение == null) {
				return;
			}
			Notification2020ModificationTypeGenerator.Notification2020Modification(constructor, "modificationInfo",
				описание: изменение.Описание, основание: изменение.ПричинаИзменения);
		}

		/// <summary>
		/// The generator is built before any tag so that PreferencesExist can be checked; when
		/// there are no preferences the wrapper element is not written at all.
		/// </summary>
		private void PreferencesInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			var preferencesGenerator = new NotificationPreferencesGenerator(constructor, отправкаЗакупки);
			if (!preferencesGenerator.PreferencesExist) {
				return;
			}
			using (constructor.AutoTag("preferensesInfo")) {
				preferencesGenerator.Generate("preferenseInfo");
			}
		}

		private void RequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			// Same pattern as preferences, with generateReqValue turned off for this notice type.
			var requirementsGenerator = new NotificationRequirementsGenerator(constructor, отправкаЗакупки, generateReqValue: false);
			if (!requirementsGenerator.RequirementsExist) {
				return;
			}
			using (constructor.AutoTag("requirementsInfo")) {
				requirementsGenerator.Generate("requirementInfo");
			}
		}

		/// <summary>
		/// Same pattern again: restrictionsInfo is written only when RestrictionsExist.
		/// </summary>
		private void RestrictionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			var restrictionsGenerator = new NotificationRestrictionsGenerator(constructor, отправкаЗакупки);
			if (!restrictionsGenerator.RestrictionsExist) {
				return;
			}
			using (constructor.AutoTag("restrictionsInfo")) {
				restrictionsGenerator.Generate("restrictionInfo");
			}
		}

		private void PurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			// ОбъектыЗакупкиЛекарственныеПрепараты selects exactly one of the two blocks:
			// drugPurchaseObjectsInfo or purchaseObjectsInfo.
			if (отправкаЗакупки.ОбъектыЗакупкиЛекарственныеПрепараты) {
				DrugPurchaseObjectsInfo(отправкаЗакупки);
			} else {
				NotDrugPurchaseObjectsInfo(отправкаЗакупки);
			}
		}

		private void NotDrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			using (constructor.AutoTag("purchaseObjectsInfo")) {
				// The generator is given a method group so that it can look up OKPD data for each
				// specification through the KTRU service.
				new PurchaseObjectsTypeGenerator(constructor, GetОкпдInfoByСпецификация).Generate(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации,
					отправкаЗакупки.НевозможноОпределитьКоличество);
			}
		}

		private void DrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			using (constructor.AutoTag("drugPurchaseObjectsInfo")) {
				// GetДозировка is passed as a delegate, so the drug generator gets the dosage text
				// for each medicine from the unit-of-measure helper.
				new PurchaseDrugObjectsEZTInfoGenerator(constructor).Generate(
					спецификацияЗакупкиs: отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации,
					невозможноОпределитьКоличество: отправкаЗакупки.НевозможноОпределитьКоличество,
					заказчик: отправкаЗакупки.Закупка.Заказчик,
					выводитьТорговоеНаименование: отправкаЗакупки.ВыводитьТорговоеНаименованиеЛекарства,
					getДозировка: GetДозировка);
			}
		}

		private string GetДозировка(ЛекарственныйПрепаратBase препарат) {
			return _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(препарат);
		}

		/// <summary>
		/// Delegates to КтруSearchHelper with the injected lookup service, so that callers only
		/// need to pass a specification.
		/// </summary>
		private ОкпдInfo GetОкпдInfoByСпецификация(СпецификацияЗакупки спец) {
			return КтруSearchHelper.GetОкпдInfoByСпецификация(спец, поискКТРУService);
		}

		private void CustomerRequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки) {
			using (constructor.AutoTag("customerRequirementsInfo")) {
				new CustomerRequirementEZT2020TypeGenerator(constructor).Generate("customerRequirementInfo", отправкаЗакупки);
			}
		}

		private static readonly String ИмяЭлементаИзвещения = "epNotificationEZT2020";
		/// <summary>
		/// Created along with the generator and given the EPtypes namespace. All output of this
		/// instance goes through it.
		/// </summary>
		private readonly XmlConstructor constructor = new XmlConstructor("http://zakupki.gov.ru/oos/EPtypes/1");

		private readonly Notification2020CommonInfoTypeGenerator notification2020CommonInfoTypeGenerator;

		private readonly AttachmentGenerator attachmentGenerator;
		private readonly IКтруLookupService поискКТРУService;
		private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;
	}
}
