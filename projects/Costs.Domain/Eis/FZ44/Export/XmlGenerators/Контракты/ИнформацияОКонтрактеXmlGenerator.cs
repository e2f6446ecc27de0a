/*
 * Builds the XML "contract" document for exporting a concluded contract, or a change to an
 * existing one, from a purchase (Закупка) and its contract. CreateContract and
 * CreateContractChanges both start a root "contract" node on the inherited constructor writer.
 * They then append child elements in a fixed sequence and return the accumulated Result inside a
 * ДокументДляВыгрузкиВЕис. The call order is the element order in the output. Most helpers write
 * nothing when their source data is absent, so optional blocks drop out rather than appearing
 * empty. Helper generators built in the constructor receive the same constructor writer, so their
 * output lands inside whichever tag is open when they are called.
 */
namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ClientApi.ExternalServices.Interfaces;
	using Costs.Domain;
	using Domain.Закупки;
	using Domain.Контракты;
	using Domain.НпаПоСтатье14;
	using Domain.ReadonlyСправочники;
	using Domain.Extensions;
	using Domain.СправочникиНСИ;
	using Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
	using Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers;
	using Export;

	using JetBrains.Annotations;


	using Mirivex.Clr.Collections;
	using Mirivex.Domain.Standard_1_2;
	using Generic;
	using XmlGenerators;

	/// <summary>
	/// Генератор выгрузки контракта в ЕИС.
	/// </summary>
	public class ИнформацияОКонтрактеXmlGenerator : XmlGeneratorBase
	{
		/// <summary>
		/// The helper generators held in these fields are created once per instance. Each writes
		/// through the same inherited constructor, so calling one places its elements at the
		/// current position in the document being built.
		/// </summary>
		private readonly АвансКонтрактаXmlGenerator авансКонтрактаXmlGenerator;

		private readonly AttachmentGenerator attachmentGenerator;

		private readonly ФинансированиеКонтрактаXmlGenerator финансированиеКонтрактаXmlGenerator;

		private readonly ИнформацияОбИзмененииКонтрактаXmlGenerator информацияОбИзмененииКонтрактаXmlGenerator;

		private readonly Generic.ЛекарственныеПрепаратыИсполнениеXmlGenerator лекарственныеПрепаратыXmlGenerator;

		private readonly ОснованиеЗаключенияКонтрактаXmlGenerator основаниеЗаключенияКонтрактаGenerator;

		private readonly ПериодИсполненияXmlGenerator периодИсполненияGenerator;

		private readonly ПоставщикXmlGenerator поставщикGenerator;

		/// <summary>
		/// A second ПоставщикXmlGenerator instance. CreateSuppliersInfoNode uses this one to write
		/// each supplier entry.
		/// </summary>
		private readonly ПоставщикXmlGenerator поставщикПоСхеме111Generator;

		private readonly ЦенаКонтрактаXmlGenerator ценаКонтрактаXmlGenerator;

		/// <summary>
		/// Builds every helper around the base class's constructor writer; the base is given a
		/// КодСпособаЗакупкиВЕисResolver.
		/// </summary>
		public ИнформацияОКонтрактеXmlGenerator(IFileService fileService,
			OkeiService okeiService)
			: base(new КодСпособаЗакупкиВЕисResolver())
		{			
			// The attachment generator is created first because the foundation and modification
			// generators below take it as a dependency. All three therefore write attachments the
			// same way.
			attachmentGenerator = new AttachmentGenerator(fileService);

			поставщикGenerator = new ПоставщикXmlGenerator(constructor);
			поставщикПоСхеме111Generator = new ПоставщикXmlGenerator(constructor);

			периодИсполненияGenerator = new ПериодИсполненияXmlGenerator(constructor);

			основаниеЗаключенияКонтрактаGenerator = new ОснованиеЗаключенияКонтрактаXmlGenerator(constructor, attachmentGenerator);

			информацияОбИзмененииКонтрактаXmlGenerator =
				new ИнформацияОбИзмененииКонтрактаXmlGenerator(constructor, attachmentGenerator);

			финансированиеКонтрактаXmlGenerator = new ФинансированиеКонтрактаXmlGenerator(constructor);

			ценаКонтрактаXmlGenerator = new ЦенаКонтрактаXmlGenerator(constructor);

			авансКонтрактаXmlGenerator = new АвансКонтрактаXmlGenerator(constructor);

			// The medicine generator also needs okeiService, presumably for unit-of-measure data
			// on medicinal specifications.
			лекарственныеПрепаратыXmlGenerator = new Generic.ЛекарственныеПрепаратыИсполнениеXmlGenerator(this.constructor, okeiService);
		}


        /// <summary>
        /// Сгенерировать xml для заключённого контракта.
        /// </summary>
        /// <param name="отправка">Инфо об отправке закупки.</param>
        /// <param name="прикрепленныеФайлы">Коллекция прикрепленных файлов закупки.</param>
        /// <returns>Данные для выгрузки.</returns>
        public ДокументДляВыгрузкиВЕис CreateContract(ОтправкаЗакупкиInfo отправка, ICollection<ПрикрепленныйФайлВЗакупке> прикрепленныеФайлы)
		{
            // Null-propagation here means a null отправка, a missing Закупка or a missing Контракт
            // all end in the same ExporterException, rather than a NullReferenceException further
            // down.
            var закупка = отправка?.Закупка;
			var контракт = закупка?.Контракт;
			if (контракт == null)
			{
				throw new ExporterException("В закупке не определен контракт");
			}

			// The root must exist before any helper writes, because every later call appends to
			// the currently open node.
			constructor.CreateRootNode("contract");
			IdInfo(отправка);
			CreateFoundationNode(закупка);
			CreateCustomerNode(закупка.Заказчик, контракт);
			CreatePlacerNode(закупка.Заказчик.ResolveУполномоченныйОрган());
			// The national-project flag is true only when both nullable flags are exactly true.
			// For example, НацПроектAllowed = null with ВНацПроект = true still gives false.
			финансированиеКонтрактаXmlGenerator.GenerateNode(закупка, закупка.Заказчик.НацПроектAllowed == true && закупка.Контракт?.ВНацПроект == true, отправка.TargetArticleChanged == true);
			CreateProtocolDate(закупка);
			CreateDocumentBaseNode(контракт);
			CreateSignDateNode(контракт);
			CreateNumberNode(контракт);
			CreateContractSubject(контракт);
			CreateBankSupportCRNewInfo(контракт);
			CreateDefenseContractNumberNode(контракт);
			CreatePriceInfoNode(контракт);
			CreateAdvancePaymentNode(контракт);
			// Subcontractors and st14Info are written only by this method. CreateContractChanges
			// emits neither.
			CreateSubcontractorsNode(контракт);
			периодИсполненияGenerator.GenerateNode(закупка.Контракт);
			CreateEnforcement(контракт);
			CreateSt14Info(закупка);
			CreatequalityGuaranteeInfo(контракт.ГарантииКачестваТРУ);
			CreateDeliveryPlaceInfo(контракт, отправка.КонтрактМестоПоставкиКак);
			// No change information is passed here. As a result, products get no "sid", no
			// "productsChange" block and no "improvedProductReplacement" flag.
			CreateProductsNode(отправка, null, null);
			CreateCounterpartiesInfoNode(отправка);
			CreateSuppliersInfoNode(отправка);
			CreateAttachNodes(прикрепленныеФайлы);
			CreateIsUnilateralRefusalNode(контракт);
			
			return new ДокументДляВыгрузкиВЕис
			{
				Xml = Result
			};
		}
		
		/// <summary>
		/// Создать узел с информацией о заказчике.
		/// </summary>
		/// <param name="заказчик">Заказчик</param>
		/// <param name="контракт">Контракт</param>
		protected void CreateCustomerNode(Заказчик заказчик, Контракт контракт)
		{
			var дата = заказчик.ДатаПостановкиНаУчет;
			if (дата == null)
			{
				// https://developer.zakupki.gov.ru/agreements/%D0%A2%D0%A0-67849008-164199/general-chapters/context-chapter-node/227478
				// ТР-67849008-164262 При формировании файла в схеме contractCommon_1 блок данных customer не должен
				// выгружаться при отсутствии данных в системном атрибуте «Дата постановки документа на учет».
				return;
			}

			// AutoTag opens the element and closes it when the using block is disposed. Nested
			// children end up inside "customer".
			using (constructor.AutoTag("customer"))
			{
				NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ);
				NodeValue("fullName", заказчик.Наименование);
				// By this point дата is known to be non-null, so .Value cannot throw.
				NotEmpty.Date("registrationDate", дата.Value, null);
				NodeValue("inn", заказчик.ИНН);
				NodeValue("kpp", заказчик.КПП);
				NodeValue("OKPO", заказчик.ОКПО);
				CreateCustomerAccountDetailsNode(контракт);
			}
		}

		/// <summary>
		/// Создать детально о счетах заказчика
		/// </summary>
		/// <param name="контракт"></param>
		private void CreateCustomerAccountDetailsNode(Контракт контракт)
		{
			if (контракт == null)
			{
				return;
			}

			// Only the payment details marked for the customer are considered. Null or empty
			// results leave out the whole "customerAccountsDetails" wrapper.
			var коллекция = контракт.GetУниверсальныеПлатежныеРеквизиты(НазначениеПлатежныхРеквизитов.Заказчик);
			if (коллекция == null || коллекция.Count == 0)
			{
				return;
			}

			using (constructor.AutoTag("customerAccountsDetails"))
			{
				foreach (var реквизиты in коллекция)
				{
					// Each account entry is written in the common/1 namespace, unlike its wrapper.
					using (constructor.AutoTag("customerAccountDetails", "http://zakupki.gov.ru/oos/common/1"))
					{
						constructor.NodeValue("accountType", реквизиты.GetТипЛицевогоСчетаValue());
						constructor.NotEmpty.NodeValue("personalAccountNumber", реквизиты.НомерЛицевогоСчета);
						constructor.NodeValue("bankAccountNumber", реквизиты.НомерБанковскогоСчета);
						constructor.NodeValue("bik", реквизиты.БИКБанка);
						constructor.NotEmpty.NodeValue("corrAccountNumber", реквизиты.КоррСчетБанка);
						// counterpartyName is skipped for account types that the
						// ОдинИзИгнорируемыхТиповЛицевогоСчетаЗаказчика extension reports as
						// ignored. It is also skipped when the name is empty.
						if (!реквизиты.ТипЛицевогоСчета.ОдинИзИгнорируемыхТиповЛицевогоСчетаЗаказчика())
						{
							constructor.NotEmpty.NodeValue("counterpartyName", реквизиты.НаименованиеКонтрагента);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes OKTMOInfo/OKTMO/code with the inner OKTMO element in the base/1 namespace. A null
		/// or empty code writes nothing at all.
		/// </summary>
		private void GenerateOKTMOInfoNode(string OKTMO)
		{
			if (string.IsNullOrEmpty(OKTMO))
			{
				return;
			}

			using (constructor.AutoTag("OKTMOInfo", "http://zakupki.gov.ru/oos/common/1"))
			{
				using (constructor.AutoTag("OKTMO", "http://zakupki.gov.ru/oos/base/1"))
				{
					constructor.NodeValue("code", OKTMO);
				}
			}
		}

		/// <summary>
		/// Создание узла с информацией о месте поставки товаров (results|contract|deliveryPlaceInfo)
		/// </summary>
		private void CreateDeliveryPlaceInfo(Контракт контракт, ОтправкаЗакупкиInfo.МестоПоставкиКак контрактМестоПоставкиКак)
		{
			// The export mode chosen on the submission decides which deliveryPlaceInfo shape is
			// produced. Only one shape is written per document.
			switch (контрактМестоПоставкиКак)
			{
				case ОтправкаЗакупкиInfo.МестоПоставкиКак.Октмо:
					// The OKTMO form uses only the first delivery place. It is written only when
					// both its place text and its code are non-blank; otherwise deliveryPlaceInfo
					// is omitted.
					if (!string.IsNullOrWhiteSpace(контракт.GetПервоеМестоПоставкиИКодКладр()?.МестоПоставки) &&
						!string.IsNullOrWhiteSpace(контракт.GetПервоеМестоПоставкиИКодКладр()?.КодКладр))
					{
						using (constructor.AutoTag("deliveryPlaceInfo", "http://zakupki.gov.ru/oos/types/1", false, "http://zakupki.gov.ru/oos/common/1"))
						{
							CreateDeliveryPlaceInfoOktmo(контракт);
						}
					}
					break;
				case ОтправкаЗакупкиInfo.МестоПоставкиКак.Кладр:
					// In the KLADR and GALLAVO forms, a contract with no delivery places writes no
					// deliveryPlaceInfo element. With places, every place is written, not just the
					// first.
					if (контракт.МестаПоставкиИКодыКладр.IsNullOrEmpty())
					{
						break;
					}

					using (constructor.AutoTag("deliveryPlaceInfo", "http://zakupki.gov.ru/oos/types/1", false, "http://zakupki.gov.ru/oos/common/1"))
					{
						CreateDeliveryPlaceInfoКладр(контракт);
					}

					break;
				// The GAR form follows the same rule as KLADR: no places means no element,
				// otherwise every place is written.
				case ОтправкаЗакупкиInfo.МестоПоставкиКак.ГАР:
					if (контракт.МестаПоставкиИКодыКладр.IsNullOrEmpty())
					{
						break;
					}

					using (constructor.AutoTag("deliveryPlaceInfo", "http://zakupki.gov.ru/oos/types/1", false, "http://zakupki.gov.ru/oos/common/1"))
					{
						CreateDeliveryPlaceInfoГар(контракт);
					}

					break;
				// An unknown mode, or any value not listed, writes no delivery place information.
				case ОтправкаЗакупкиInfo.МестоПоставкиКак.Неизвестно:
				default:
					return;
			}
		}

		private void CreateDeliveryPlaceInfoГар(Контракт контракт)
		{
			foreach (var место in контракт.МестаПоставкиИКодыКладр)
			{
				// Each place becomes its own "byGALLAVOInfo" element directly under
				// deliveryPlaceInfo, with no shared wrapper.
				МестоПоставкиИКодКладрHelper.WriteByGALLAVOInfoType(constructor, "byGALLAVOInfo", место);
			}
		}

		private void CreateDeliveryPlaceInfoКладр(Контракт контракт)
		{
			// All places share one "byKLADRInfo" wrapper. Inside it, each place contributes a
			// KLADR-or-country element followed by its deliveryPlace text, in list order.
			using (constructor.AutoTag("byKLADRInfo"))
			{
				foreach (var место in контракт.МестаПоставкиИКодыКладр)
				{
					МестоПоставкиИКодКладрHelper.WriteKladrOrCountry(constructor, "KLADRInfo", "countryInfo", место);
					constructor.NodeValue("deliveryPlace", место.МестоПоставки);
				}
			}
		}

		private void CreateDeliveryPlaceInfoOktmo(Контракт контракт)
		{
			using (constructor.AutoTag("byOKTMOInfo"))
			{
				using (constructor.AutoTag("OKTMOInfo"))
				{
					// The OKTMO code is read from the КодКладр property of the first place.
					constructor.NodeValue("code", контракт.GetПервоеМестоПоставкиИКодКладр().КодКладр, "http://zakupki.gov.ru/oos/base/1");
				}

				constructor.NodeValue("deliveryPlace", контракт.GetПервоеМестоПоставкиИКодКладр().МестоПоставки);
			}
		}

		private void CreateSt14Info(Закупка закупка)
		{
			// The block is written only when ВыгрузитьНПАПоСтатье14 confirms the foreign-goods
			// prohibition and at least one NPA. That check also guarantees npaList is non-null for
			// the loop.
			if (ВыгрузитьНПАПоСтатье14(закупка))
			{
				var npaList = закупка?.ExplicitSpecifiedПланированиеЗакупки?.НпаПоСтатье14;
				// Opened and closed manually, so every NPA written by CreateNpasInfo lands inside
				// a single st14Info element.
				constructor.OpenTag("st14Info");
				foreach (var npa in npaList)
				{
					CreateNpasInfo(npa);
				}

				constructor.CloseTag();
			}
		}

		/// <summary>
		/// Returns true only when the planning data's foreign-goods prohibition flag is exactly
		/// true and the NPA list is non-null and non-empty. A null purchase or null planning data
		/// returns false.
		/// </summary>
		private bool ВыгрузитьНПАПоСтатье14(Закупка закупка)
		{
			var npaList = закупка?.ExplicitSpecifiedПланированиеЗакупки?.НпаПоСтатье14;
			if (закупка?.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.ЗапретНаИностранныеТовары == true &&
			    npaList != null &&
			    npaList.Any())
			{
				return true;
			}

			return false;
		}

		private void CreateNpasInfo(НпаПоСтатье14ДляИзвещения npa)
		{
			// Each NPA gets its own NPAsInfo wrapper. NPAInfo holds the code and is closed before
			// the requirement type is written, then the outer wrapper is closed.
			constructor.OpenTag("NPAsInfo");
			constructor.OpenTag("NPAInfo");
			constructor.NodeValue("code", npa.КодНПА, "http://zakupki.gov.ru/oos/base/1");
			constructor.CloseTag();

			// The first restriction type is preferred. The second is used only when the first is
			// null.
			var тип = (npa.ТипОграничения1 ?? npa.ТипОграничения2);
			CreateNpaRequirementType(тип);
			constructor.CloseTag();
		}

		private void CreateNpaRequirementType(ТипОграничения? type)
		{
		}

		private void CreatequalityGuaranteeInfo([CanBeNull] ГарантииКачестваТРУ гарантииКачестваТру)
		{
			// A null or empty guarantee object writes no qualityGuaranteeInfo element.
			if (гарантииКачестваТру.IsNullOrEmpty())
			{
				return;
			}

			using (constructor.AutoTag("qualityGuaranteeInfo"))
			{
				using (constructor.AutoTag("providedPeriod"))
				{
					// The period is either a from/to date pair or free text, never both, depending
					// on ИспользуетсяСрокТекстом.
					if (!гарантииКачестваТру.ИспользуетсяСрокТекстом)
					{
						constructor.Date("fromDate", гарантииКачестваТру.СрокС)
							.Date("toDate", гарантииКачестваТру.СрокДо);
					}
					else
					{
						constructor.NodeValue("otherPeriodText", гарантииКачестваТру.СрокТекстом);
					}
				}

				// warrantyReqsText is always written. manufacturerWarrantyReqsText is written only
				// when non-empty.
				constructor.NodeValue("warrantyReqsText", гарантииКачестваТру.ТребованияКГарантийномуОбслуживаниюТовара)
					.NotEmpty.NodeValue("manufacturerWarrantyReqsText", гарантииКачестваТру.ТребованияКГарантииПроизводителяТовара);
				// The ensuring-required flag is written only when set. A null value omits the
				// element instead of writing false.
				if (гарантииКачестваТру.ТребуетсяОбеспечениеИсполненияОбязательств.HasValue)
				{
					constructor.Bool("isQAEnsuramceRequired", гарантииКачестваТру.ТребуетсяОбеспечениеИсполненияОбязательств.Value);
				}

				if (гарантииКачестваТру.ВидОбеспечения != null)
				{
					CreateОбеспечениеГарантии(гарантииКачестваТру);
				}
			}
		}

		private void CreateОбеспечениеГарантии(ГарантииКачестваТРУ гарантииКачестваТру)
		{
			constructor.OpenTag("execObligationsGuaranteeInfo");
			constructor.OpenTag("ensuringWay");
			// The bank guarantee kind writes only its register number. Every other non-null kind
			// is written as a cash account with currency and amount.
			if (гарантииКачестваТру.ВидОбеспечения == ВидОбеспеченияГарантии.БанковскаяГарантия)
			{
				constructor.OpenTag("bankGuarantee")
					.NodeValue("regNumber", гарантииКачестваТру.РеестровыйНомерБГ)
					.CloseTag();
			}
			else
			{
				constructor.OpenTag("cashAccount");
				CurrencyNode();
				constructor.Decimal("amount", гарантииКачестваТру.СуммаОбеспечения, null, true);
				constructor.CloseTag();
			}
			constructor.CloseTag();
			constructor.CloseTag();
		}

		private void CreateEnforcement(Контракт контракт)
		{
			// No contract enforcement kind means no "enforcement" element.
			if (контракт.ВидОбеспеченияКонтракта == null)
			{
				return;
			}

			constructor.OpenTag("enforcement");
			if (контракт.ВидОбеспеченияКонтракта == ВидОбеспеченияКонтракта.БанковскаяГарантия)
			{
				constructor.OpenTag("bankGuarantee")
					.NodeValue("regNumber", контракт.РеестровыйНомерБанковскойГарантии)
					.NodeValue("guaranteeAmount", контракт.СуммаОбеспеченияБанковскойГарантии)
					.CloseTag();
			}
			else if (контракт.ВидОбеспеченияКонтракта == ВидОбеспеченияКонтракта.ВнесениеСредств)
			{
				constructor.OpenTag("cashAccount");
				CurrencyNode();
				// The cash-deposit branch requires СуммаОбеспеченияКонтракта to be set, because
				// .Value on a null nullable throws InvalidOperationException.
				constructor.Decimal("amount", контракт.СуммаОбеспеченияКонтракта.Value, null, true);
				constructor.CloseTag();
			}
			else
			{
				// Any enforcement kind other than the two above throws NotSupportedException after
				// "enforcement" has already been opened.
				throw new NotSupportedException();
			}
			constructor.CloseTag();
		}

		private void CurrencyNode()
		{
			// The currency block always carries the fixed code "RUB". It is shared by the
			// guarantee and enforcement cash-account branches.
			constructor.OpenTag("currency")
				.NodeValue("code", "RUB")
				.CloseTag();
		}

		private void CreateSubcontractorsNode(Контракт контракт)
		{
			// The subcontracting percentage block appears only when a percentage is set.
			if (контракт.ПроцентРаботПоСубподряду == null)
			{
				return;
			}

			constructor.OpenTag("subContractorsSum");
			constructor.Decimal("sumInPercents", контракт.ПроцентРаботПоСубподряду, null, true);
			constructor.CloseTag();
		}

		/// <summary>
		/// Сгенерировать xml для изменения контракта.
		/// </summary>
		/// <param name="отправка">Извещение об изменении</param>
		/// <param name="измененияВКонтракте">Информация об изменении контракта</param>
		/// <returns>Данные для выгрузки.</returns>
		public ДокументДляВыгрузкиВЕис CreateContractChanges(
			ОтправкаЗакупкиInfo отправка,
			ИнформацияОбИзмененииКонтракта измененияВКонтракте,
			ICollection<ПрикрепленныйФайлВЗакупке> выбранныеФайлы,
			List<ПризнакИзменения> измененияИменСпецификаций = null,
			УполномоченныйОрганFinalInfo уполномоченныйОрганFinalInfo = null)
		{
			// The null checks mirror CreateContract: a missing submission, purchase or contract
			// gives the same ExporterException.
			var закупка = отправка?.Закупка;
			var контракт = закупка?.Контракт;
			if (контракт == null)
			{
				throw new ExporterException("В закупке не определен контракт");
			}

			constructor.CreateRootNode("contract");
			IdInfo(отправка);
			// The change export adds a version number right after the ids. This call dereferences
			// измененияВКонтракте, so callers must pass a non-null change record.
			CreateVersionNumberNode(измененияВКонтракте);
			CreateFoundationNode(закупка);
			CreateCustomerNode(закупка.Заказчик, контракт);
			CreatePlacerNode(закупка.Заказчик.ResolveУполномоченныйОрган());
			финансированиеКонтрактаXmlGenerator.GenerateNode(закупка, закупка.Заказчик.НацПроектAllowed == true && закупка.Контракт?.ВНацПроект == true, отправка.TargetArticleChanged == true);
			CreateProtocolDate(закупка);
			CreateDocumentBaseNode(контракт);
			CreateSignDateNode(контракт);
			// regNum is written only in the change export, between signDate and number.
			CreateRegNumNode(контракт);
			CreateNumberNode(контракт);
			CreateContractSubject(контракт);
			CreateBankSupportCRNewInfo(контракт);
			CreateDefenseContractNumberNode(контракт);
			CreatePriceInfoNode(контракт);
			CreateAdvancePaymentNode(контракт);
			периодИсполненияGenerator.GenerateNode(закупка.Контракт);
			CreateEnforcement(контракт);
			CreatequalityGuaranteeInfo(контракт.ГарантииКачестваТРУ);
			CreateDeliveryPlaceInfo(контракт, отправка.КонтрактМестоПоставкиКак);
			// Passing the change record and the renamed-specification flags enables the "sid",
			// "productsChange" and "improvedProductReplacement" output in the product nodes.
			CreateProductsNode(отправка, измененияВКонтракте, измененияИменСпецификаций);
			CreateCounterpartiesInfoNode(отправка);
			CreateSuppliersInfoNode(отправка);
			CreateAttachNodes(выбранныеФайлы);
			// The modification block follows the attachments, so the same selected files feed
			// both.
			CreateModificationNode(измененияВКонтракте, выбранныеФайлы);
			CreateIsUnilateralRefusalNode(контракт);

			return new ДокументДляВыгрузкиВЕис
			{
				Xml = Result
			};
		}

		private void CreateBankSupportCRNewInfo(Контракт контракт)
		{
			// Treasury support is derived from the presence of a type: a null
			// ТипКазначейскогоСопровождения gives КазначейскоеСопровождение = false and type Нет.
			BankSupportContractRequiredInfo2020TypeGenerator.BankSupportContractRequiredInfo2020Type(
					constructor,
					"bankSupportCRNewInfo",
					new БанкКазначСопровождениеКонтракта
					{
						БанковскоеСопровождение = контракт.БанковскоеСопровождение,
						КазначейскоеСопровождение = контракт.ТипКазначейскогоСопровождения != null,
						ТипКазначейскогоСопровождения = контракт.ТипКазначейскогоСопровождения ?? ТипКазначейскогоСопровождения.Нет
					});
		}

		private void CreateAttachNodes(ICollection<ПрикрепленныйФайлВЗакупке> файлы)
		{
			// Files are split into four containers by type. A scanned contract copy and a
			// single-supplier foundation document both go to "scanDocuments". Files of any other
			// type are not written.
			Attachments("scanDocuments",
				файлы.Where(x => x.Тип == ТипПрикрепленногоФайла.ОтсканированнаяКопияКонтракта ||
					x.Тип == ТипПрикрепленногоФайла.ОснованиеКонтрактаСЕдПоставщиком));
			Attachments("medicalDocuments",
				файлы.Where(x => x.Тип == ТипПрикрепленногоФайла.ДокументыРешенияВрачебнойКомиссии));
			Attachments("singleSupplierP25Part1St93Documents",
				файлы.Where(x => x.Тип == ТипПрикрепленногоФайла.СогласованиеСЕдинственнымПоставщиком));
			Attachments("attachments",
				файлы.Where(x => x.Тип == ТипПрикрепленногоФайла.Документы));
		}

		private void Attachments(string tag, IEnumerable<ПрикрепленныйФайлВЗакупке> вложения)
		{
			// The container tag is opened even when the filter matches nothing. Closing is left to
			// CloseTagDelEmpty, so no count is taken here.
			constructor.OpenTag(tag);
			foreach (var файл in вложения)
			{
				attachmentGenerator.Attachment(файл, constructor, "http://zakupki.gov.ru/oos/types/1");
			}

			constructor.CloseTagDelEmpty();
		}

		private void CreateProductsNode(ОтправкаЗакупкиInfo отправка,
			ИнформацияОбИзмененииКонтракта измененияВКонтракте,
			List<ПризнакИзменения> измененияИменСпецификаций)
		{
			var закупка = отправка.Закупка;

			using (constructor.AutoTag("products"))
			{
				// One product node is written per contract specification, in collection order.
				foreach (var спецификация in закупка.Контракт.Спецификации)
				{
					CreateProductNode(закупка, спецификация, отправка.СоответствиеСпецификаций, закупка.НевозможноОпределитьКоличество, измененияВКонтракте, измененияИменСпецификаций);
				}

				// quantityUndefined is added only for a 44-FZ request-for-quotations purchase
				// whose contract has an undetermined quantity. The per-product branch instead
				// reads the purchase-level flag.
				if (закупка.СпособЗакупки.Закон == Закон.ФЗ_44 && 
					закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок &&
					закупка.Контракт.НевозможноОпределитьКоличество)
				{
					Bool("quantityUndefined", true);
				}

				// productsChange is written only in a change export where the change conditions
				// report the purchase object as changed.
				if (измененияВКонтракте != null && измененияВКонтракте.ИзменениеУсловий?.ИзмененОбъектЗакупки == true)
				{
					using (constructor.AutoTag("productsChange"))
					{
						using (constructor.AutoTag("documents"))
						{
							constructor.NotEmpty.NodeValue("documentName", отправка.LastДоп?.Описание);
							constructor.NotEmpty.NodeValue("documentNum", отправка.LastДоп?.Номер);
							// Without a latest supplement, documentDate receives new DateTime(1,
							// 1, 1), which is DateTime.MinValue.
							constructor.Date("documentDate", отправка.LastДоп?.ДатаЗаключения ?? new DateTime(1, 1, 1));
						}

						// changeInfo falls back in three steps: the supplement's description, then
						// the reference description of the change reason, then "-". For example,
						// with no supplement and no matching reason the result is "-".
						var описание = отправка.LastДоп?.Описание;
						if (string.IsNullOrEmpty(описание))
						{
							описание = ИнформацияОбИзмененииКонтрактаXmlGenerator.ОснованиеИзСправочника(
								измененияВКонтракте.ИзменениеУсловий.ПричинаИзмененияУсловий)?.Описание ?? "-";
						}

						constructor.NodeValue("changeInfo", описание);
					}
				}
			}
		}

		private void CreateSuppliersInfoNode(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var контракт = отправкаЗакупки.Закупка.Контракт;
			// The supplier-purpose payment details are collected once and handed to every supplier
			// entry.
			var реквизиты = контракт.GetУниверсальныеПлатежныеРеквизиты(НазначениеПлатежныхРеквизитов.Поставщик).ToList();
			// The multiple-suppliers flag is true only for two or more suppliers and is the same
			// for every entry.
			var несколькоПоставщиков = контракт.Поставщики.Count > 1;

			using (constructor.AutoTag("suppliersInfo"))
			{
				foreach (var поставщик in контракт.Поставщики)
				{
					поставщикПоСхеме111Generator.GenerateSupplierInfoNode(поставщик, контракт.СтатусПоставщика, несколькоПоставщиков, реквизиты, отправкаЗакупки.UseCounterparty160Name);
				}
			}
		}

		private void CreateCounterpartiesInfoNode(ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			var контракт = отправкаЗакупки.Закупка.Контракт;
			// Only contract payment details for fines/penalties or taxes are considered. Null
			// entries fail both comparisons and drop out.
			var счетаПоставщиков = контракт.УниверсальныеПлатежныеРеквизитыВКонтракте?
				.Where(x => x?.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.ШтрафыПени ||
							x?.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Налоги);

			// Details are grouped by INN, KPP and purpose. For example, two fine records and one
			// tax record sharing an INN and KPP produce two counterpartyInfo elements, the fines
			// one listing two account details.
			var агентыВознЛатежСГруппировкой = счетаПоставщиков?
				.GroupBy(x => new { x.ИНН, x.КПП, x.НазначениеПлатежныхРеквизитов, })
				.Select(g => new
				{
					g.Key.ИНН,
					g.Key.КПП,
					g.Key.НазначениеПлатежныхРеквизитов,
					ПлатежныеРеквизиты = g.ToList()
				})
				.ToList();

            // With no contract details, or none for fines or taxes, the whole counterpartiesInfo
            // element is skipped.
            if (агентыВознЛатежСГруппировкой == null || агентыВознЛатежСГруппировкой.Count() == 0)
            {
                return;
            }

			using (constructor.AutoTag("counterpartiesInfo"))
			{
				foreach (var counterpartyInfo in агентыВознЛатежСГруппировкой)
				{
					if (counterpartyInfo == null)
					{
						continue;
					}

					using (constructor.AutoTag("counterpartyInfo", "http://zakupki.gov.ru/oos/common/1"))
					{
						if (counterpartyInfo.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.ШтрафыПени)
						{
							// For fines, the register numbers come from the group's first record
							// only. When that record marks СПЗОтсутствует, regNum is replaced by
							// the constant below.
							var фуфБюджет = counterpartyInfo.ПлатежныеРеквизиты?.FirstOrDefault()?.СПЗОтсутствует;
							var спз = counterpartyInfo.ПлатежныеРеквизиты?.FirstOrDefault()?.СПЗ;
							if (фуфБюджет == true)
							{
								спз = "00000000000";
							}
							var свр = counterpartyInfo.ПлатежныеРеквизиты?.FirstOrDefault()?.СВР;
							using (constructor.AutoTag("payingPenaltiesInfo"))
							{
								constructor.NodeValue("regNum", спз, "http://zakupki.gov.ru/oos/base/1");
								constructor.NotEmpty.NodeValue("consRegistryNum", свр, "http://zakupki.gov.ru/oos/base/1");
								constructor.NodeValue("inn", counterpartyInfo.ИНН);
								constructor.NodeValue("kpp", counterpartyInfo.КПП);
							}
						}

						// Purpose values are disjoint, so each group writes either the penalties
						// block or the taxes block, never both.
						if (counterpartyInfo.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Налоги)
						{
							using (constructor.AutoTag("payingTaxesInfo"))
							{
								constructor.NodeValue("inn", counterpartyInfo.ИНН);
								constructor.NodeValue("kpp", counterpartyInfo.КПП);
							}
						}

						// All records in the group are listed as account details, not just the
						// first.
						CounterpartyAccountsDetailsNode(counterpartyInfo.ПлатежныеРеквизиты, отправкаЗакупки.UseCounterparty160Name);
					}
				}
			}
		}

		/// <summary>
		/// counterparty160 picks the element name for the counterparty name. When the parameter is
		/// omitted it defaults to counterparty160Name. A null list writes nothing.
		/// </summary>
		private void CounterpartyAccountsDetailsNode(List<УниверсальныеПлатежныеРеквизитыВКонтракте> платежныеРеквизитыКонтрагента, bool counterparty160 = true)
		{
			if (платежныеРеквизитыКонтрагента == null)
			{
				return;
			}

			using (constructor.AutoTag("counterpartyAccountsDetails"))
			{
				foreach (var реквизиты in платежныеРеквизитыКонтрагента)
				{
					using (constructor.AutoTag("counterpartyAccountDetails"))
					{
						constructor.NodeValue("accountType", реквизиты.GetТипЛицевогоСчетаValue());
						constructor.NotEmpty.NodeValue("personalAccountNumber", реквизиты.НомерЛицевогоСчета);
						constructor.NodeValue("bankAccountNumber", реквизиты.НомерБанковскогоСчета);
						constructor.NodeValue("bik", реквизиты.БИКБанка);
						constructor.NotEmpty.NodeValue("corrAccountNumber", реквизиты.КоррСчетБанка);

						if (counterparty160)
						{
							constructor.NotEmpty.NodeValue("counterparty160Name", реквизиты.НаименованиеКонтрагента);
						}
						else
						{
							constructor.NotEmpty.NodeValue("counterpartyName", реквизиты.НаименованиеКонтрагента);
						}
						// OKTMO and KBK follow the bank fields and are each omitted when empty.
						GenerateOKTMOInfoNode(реквизиты.ОКТМО);
						constructor.NotEmpty.NodeValue("KBK", реквизиты.КБК);
					}
				}
			}
		}

		private void ResponsibleOrganization(Заказчик заказчик)
		{
			// responsibleOrg uses the register number and full name of the customer object it is
			// given.
			constructor.OpenTag("responsibleOrg")
				.NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ)
				.NodeValue("fullName", заказчик.Наименование)
				.CloseTag();
		}

		private void CreateProductNode(Закупка закупка, СпецификацияКонтракта спецификация, List<СоответствиеСпецификацийКонтрактаИИзвещения> соответствиеСпецификаций, bool невозможноОпределитьКоличество, ИнформацияОбИзмененииКонтракта измененияВКонтракте, List<ПризнакИзменения> измененияИменСпецификаций)
		{
			constructor.OpenTag("product");
            
            // purchaseObjectSid is looked up only when the purchase requires it and the
            // specification mapping list is non-empty. The list is assumed non-null here.
            if (закупка.ТребуетсяВыгрузкаPurchaseObjectSid() && соответствиеСпецификаций.Any())
			{
				НайтиСпецификациюИзвещенияИВыгрузитьСид(спецификация, соответствиеСпецификаций);
			}

			// sid comes before externalSid and the classifier codes and is written only in the
			// change export.
			InsertSidIfNeeded(спецификация, измененияВКонтракте);
			constructor.NotEmpty.NodeValue("externalSid", спецификация.ExternalSid);
			// The classifier decides which code block is written. Any classifier value not listed
			// writes no code.
			switch (спецификация.КлассификаторКода)
			{
				case КлассификаторКода.ОКПД2:
					constructor.OKPD2(спецификация.ОКПД);
					break;

				case КлассификаторКода.ОКПД:
					constructor.OKPD(спецификация.ОКПД);
					break;

				case КлассификаторКода.КТРУ:
					constructor.KTRU(спецификация.КТРУ, спецификация.УточнениеОКПД2);
					break;
			}

			// The name is capped at 2000 characters by LimitedString.
			constructor.LimitedString("name", спецификация.Описание, 2000);
			// For НеВыбрано the type element is omitted entirely rather than written empty.
			if (спецификация.ТипОбъектаЗакупки != ТипОбъектаЗакупки.НеВыбрано)
			{
				constructor.NodeValue("type", ТипОбъектаЗакупкиToExportString(спецификация.ТипОбъектаЗакупки));
			}

			constructor.OKEI(спецификация.ЕдиницаИзмерения, "OKEI", "http://zakupki.gov.ru/oos/types/1");

			// KTRUNotUsingReason is written only when a reason for changing the unit of measure is
			// set.
			if (спецификация.ПричинаИзмененияЕдизм != null)
			{
				CreateKTRUNotUsingReasonNode(спецификация);
			}

			constructor.Decimal11Digits("price", спецификация.ЦенаЗаЕдиницу);

			// When the quantity cannot be determined, volume, quantity and sum are all left out.
			// Price and VAT are still written.
			if (!невозможноОпределитьКоличество)
			{
				if (спецификация.ИспользоватьКоличествоТекстом)
				{
					constructor.NotEmpty.NodeValue("volumeTextForm", спецификация.КоличествоТекстом);
				}
				else
				{
					constructor.NotEmpty.Decimal11Digits("quantity", спецификация.Количество);
				}

				constructor.Decimal("sum", спецификация.Сумма, null, true);
			}

			using (constructor.AutoTag("VATRateInfo", "http://zakupki.gov.ru/oos/base/1"))
			{
				constructor.NodeValue("VATCode", спецификация.СтавкаНДС.ПреобразоватьСтавкуНдсДляВыгрузки());
			}

			// Origin countries are written only for goods with at least one country that are not
			// medicinal specifications. Each country becomes a separate originCountry element.
			if (спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар &&
				спецификация.СтраныПроизводителяТовара != null &&
				спецификация.СтраныПроизводителяТовара.Count > 0 &&
				!спецификация.СпецификацияСЛекарственнымПрепаратом())
			{
				foreach (var страна in спецификация.СтраныПроизводителяТовара)
				{
					constructor.OpenTag("originCountry");
					constructor.NodeValue("countryCode", страна.Код);
					constructor.CloseTag();
				}
			}

			//ТР-67849008-140957
			if (измененияИменСпецификаций != null && 
				измененияИменСпецификаций.Any(x => x.Id == спецификация.Id && x.Изменено))
			{
				constructor.Bool("improvedProductReplacement", true);
			}

			// The medicine generator is called for every specification, not only goods.
			лекарственныеПрепаратыXmlGenerator.GenerateNode(спецификация);

			constructor.CloseTag();
		}

		private void CreateKTRUNotUsingReasonNode(СпецификацияКонтракта спецификация)
		{
			constructor.OpenTag("KTRUNotUsingReason");
			// The reason's code comes from GetCode. Only the Другое reason adds the free-text
			// explanation.
			constructor.NodeValue("code", спецификация.ПричинаИзмененияЕдизм.Value.GetCode());
			if (спецификация.ПричинаИзмененияЕдизм == ПричинаИзмененияЕдиницыИзмерения.Другое)
			{
				constructor.NodeValue("anotherKTRUNotUsingReason", спецификация.ИнаяПричинаИзмененияЕдизм);
			}
			constructor.CloseTag();
		}

		private void InsertSidIfNeeded(СпецификацияКонтракта спецификация, ИнформацияОбИзмененииКонтракта измененияВКонтракте)
		{
			// A sid is written only when change information was supplied and the specification
			// already has a SID.
			if (измененияВКонтракте != null && спецификация != null)
			{
				if (спецификация.SID != null)
				{
					constructor.NodeValue("sid", спецификация.SID);
				}
			}
		}

		private void НайтиСпецификациюИзвещенияИВыгрузитьСид(СпецификацияКонтракта спецификация, List<СоответствиеСпецификацийКонтрактаИИзвещения> соответствиеСпецификаций)
		{
			// Picks the first mapping whose contract specification compares equal with ==. No
			// mapping means no purchaseObjectSid.
			var соответствиеСпецификации = соответствиеСпецификаций.FirstOrDefault(x => x.СпецификацияКонтракта == спецификация);
			if (соответствиеСпецификации == null)
			{
				return;
			}

			// The SID is exported only when the mapping is unique. It is taken from the first
			// candidate purchase specification, and only if that SID is set.
			if (соответствиеСпецификации.ЕдинственноеСоответствие)
			{
				var спецификацияИзвещения = соответствиеСпецификации.ПредполагаемыеСпецификацияЗакупки.FirstOrDefault();
				if (спецификацияИзвещения != null)
				{
					if (спецификацияИзвещения.SID != null)
					{
						constructor.NodeValue("purchaseObjectSid", спецификацияИзвещения.SID);
					}
				}
			}
		}

		/// <summary>
		/// Преобразование ТипОбъектаЗакупки в строку.
		/// </summary>
		/// <param name="типОбъектаЗакупки">ТипОбъектаЗакупки</param>
		/// <returns>Строка.</returns>
		private string ТипОбъектаЗакупкиToExportString(ТипОбъектаЗакупки типОбъектаЗакупки)
		{
			// Goods, work and services map to PRODUCT, WORK and SERVICE. Any other value returns
			// an empty string.
			switch (типОбъектаЗакупки)
			{
				case ТипОбъектаЗакупки.Товар:
					return "PRODUCT";
				case ТипОбъектаЗакупки.Работа:
					return "WORK";
				case ТипОбъектаЗакупки.Услуга:
					return "SERVICE";
				default:
					return string.Empty;
			}
		}

		private void CreatePlacerNode(УполномоченныйОрганFinalInfo уполномоченныйОрганFinalInfo)
		{
			constructor.OpenTag("placer");
			// The placer holds the resolved authority's customer as responsibleOrg, followed by
			// its role.
			ResponsibleOrganization(уполномоченныйОрганFinalInfo.Заказчик);
			ResponsibleRoleEPTypeGenerator.ResponsibleRoleEpType(constructor, уполномоченныйОрганFinalInfo.Роль, "responsibleRole");
			constructor.CloseTag();
		}

		/// <summary>
		/// Создать нод с информацией о номере версии контракта.
		/// </summary>
		/// <param name="информацияОбИзменении">Информация об изменении контракта.</param>
		private void CreateVersionNumberNode(ИнформацияОбИзмененииКонтракта информацияОбИзменении)
		{
			// The version number is obtained through GetVersion on the change record and written
			// by the shared change generator.
			информацияОбИзмененииКонтрактаXmlGenerator.CreateVersionNumberNode(информацияОбИзменении.GetVersion());
		}

		private void CreateFoundationNode(Закупка закупка)
		{
			основаниеЗаключенияКонтрактаGenerator.GenerateFoundationNode(закупка);
		}

		/// <summary>Создать ноду с информацией о регистрационном номере контракта.</summary>
		/// <param name="контракт">Контракт.</param>
		private void CreateRegNumNode(Контракт контракт)
		{
			var regnum = контракт.РеестровыйНомерКонтракта;
			// regNum is skipped when the register number is null or empty.
			if (!string.IsNullOrEmpty(regnum))
			{
				constructor.NodeValue("regNum", regnum);
			}
		}

		/// <summary>
		/// Создать ноду с инфомацией о номере гособоронзаказа.
		/// </summary>
		/// <param name="контракт">Контракт.</param>
		private void CreateDefenseContractNumberNode(Контракт контракт)
		{
			var number = контракт.НомерОборонногоКонтракта;
			// defenseContractNumber and isGOZ = "true" are written together or not at all,
			// depending on whether the defence contract number is present.
			if (!string.IsNullOrEmpty(number))
			{
				constructor.NodeValue("defenseContractNumber", number);
				constructor.NodeValue("isGOZ", "true");
			}
		}

		private void CreateModificationNode(ИнформацияОбИзмененииКонтракта информацияОбИзменении, ICollection<ПрикрепленныйФайлВЗакупке> файлы)
		{
			информацияОбИзмененииКонтрактаXmlGenerator.GenerateModificationNode(информацияОбИзменении, файлы);
		}

		private void CreateDocumentBaseNode(Контракт контракт)
		{
			var номер =  контракт.ОснованиеЗаключения;
			// documentBase is written only for non-blank text.
			if (!string.IsNullOrWhiteSpace(номер))
			{
				constructor.NodeValue("documentBase", номер);
			}
		}

		private void CreateSignDateNode(Контракт контракт)
		{
			// signDate is written unconditionally from ДатаЗаключения.
			constructor.Date("signDate", контракт.ДатаЗаключения);
		}

		private void CreateNumberNode(Контракт контракт)
		{
			var номер = контракт.НомерДоговора;
			if (!string.IsNullOrWhiteSpace(номер))
			{
				constructor.NodeValue("number", номер);
			}
		}

		/// <summary>
		/// Создание признака о одностороннем отказе от исполнения контракта.
		/// </summary>
		/// <param name="контракт">Контракт</param>
		private void CreateIsUnilateralRefusalNode(Контракт контракт)
		{
			// Only a true refusal is exported. False omits the element rather than writing false.
			if (контракт.ОдностороннийОтказ)
			{
				Bool("isUnilateralRefusal", контракт.ОдностороннийОтказ);
			}
		}

		/// <summary>
		/// Создание информации о цене контракта.
		/// </summary>
		/// <param name="контракт">Контракт</param>
		private void CreatePriceInfoNode(Контракт контракт)
		{
			ценаКонтрактаXmlGenerator.GenerateNode(контракт);
		}

		/// <summary>
		/// Создание информации об авансе по контракту.
		/// </summary>
		/// <param name="контракт">Контракт</param>
		private void CreateAdvancePaymentNode(Контракт контракт)
		{
			авансКонтрактаXmlGenerator.GenerateNode(контракт);
		}

		/// <summary>
		/// Создание даты протокола.
		/// </summary>
		/// <param name="закупка">Закупка</param>
		private void CreateProtocolDate(Закупка закупка)
		{
			// protocolDate is written only for purchase methods that include a conduct stage and
			// only when that stage has a date.
			if (закупка.СпособЗакупки.ПредполагаетЭтапПроведение())
			{
				var дата = закупка.ПроведениеЗакупки.ДатаПроведения;
				if (дата.HasValue)
				{
					constructor.Date("protocolDate", дата.Value);
				}
			}
		}

		/// <summary>
		/// Создание предмета контракта.
		/// </summary>
		/// <param name="контракт">Контракт</param>
		private void CreateContractSubject(Контракт контракт)
		{
			var номер = контракт.ПредметКонтракта;
			// contractSubject is skipped when the subject is null or whitespace.
			if (!string.IsNullOrWhiteSpace(номер))
			{
				constructor.NodeValue("contractSubject", номер);
			}
		}
	}
}
