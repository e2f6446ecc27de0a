/*
 * Imports 223-FZ purchases for one customer from the EIS registry. Given registry-number pairs, it
 * fetches contract, contract-performance and notice XML through the external service, turns each
 * document into ImportDocumentWrapper objects, and passes all of them to ЗакупкаCreator. The steps
 * run one after another on the calling thread, which blocks while the external fetch completes.
 * The parser and wrapper-creator instances are fields, so every call on the same loader reuses
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.PerformanceContract;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ИмпортИзЕис.FZ223.Contract;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Server.ExternalServices;

using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
	public class ЗакупкаEisLoader223
	{
		private Costs.Server.ExternalServices.IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService;
		private readonly IModuleSettings moduleSettings;
		private readonly IUnitOfWorkFactory uowFactory;
		private readonly ILog log;
		private readonly OkeiService _okeiService;
		private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
		private readonly IСпособЗакупкиService способЗакупкиService;
		private readonly СтраныService _страныService;

		// ----------- компонент "Парсинг файла EIS -> обертка импорта": начало

		private FZ223ContractParser fz223ContractParser = new FZ223ContractParser();

		/// <summary>
		/// Each parser is paired with the wrapper creator on the next field; GenericWrapperCreator
		/// uses the pair to turn an XDocument into import wrappers.
		/// </summary>
		private FZ223ContractWrapperCreator fz223ContractWrapperCreator = new FZ223ContractWrapperCreator();

		private FZ223PerformanceContractParser fz223PerformanceContractParser = new FZ223PerformanceContractParser();

		private FZ223PerformanceContractWrapperCreator fz223PerformanceContractWrapperCreator = new FZ223PerformanceContractWrapperCreator();

		// ----------- компонент "Парсинг файла EIS -> обертка импорта": конец

		public ЗакупкаEisLoader223(
			Costs.Server.ExternalServices.IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService,
			IUnitOfWorkFactory uowFactory,
			IModuleSettings moduleSettings,
			ILog log,
			OkeiService okeiService,
			ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
			IСпособЗакупкиService способЗакупкиService,
			СтраныService страныService)
		{
			this.moduleSettings = moduleSettings;

			this.загрузкаДокументов223ExternalService = загрузкаДокументов223ExternalService;
			this.uowFactory = uowFactory;
			// Only log and the three lookup services are null-checked here; the external service,
			// uowFactory, moduleSettings and страныService are stored as given.
			this.log = log ?? throw new ArgumentNullException("log");
			_okeiService = okeiService ?? throw new ArgumentNullException("okeiService");
			_оргПравоваяФормаService = оргПравоваяФормаService ?? throw new ArgumentNullException("оргПравоваяФормаService");
			this.способЗакупкиService = способЗакупкиService ?? throw new ArgumentNullException("способЗакупкиService");
			_страныService = страныService;
		}

		/// <summary>
		/// Runs fetch, then wrap, then create in that order; the same ids go on to ЗакупкаCreator
		/// along with the wrappers.
		/// </summary>
		internal ЗакупкиImportResult CreateЗакупки223ByRegnums(Заказчик заказчик, IList<PurchaseAndContractRegnumPair> ids)
		{
			var xml223 = Get223Xmls(ids);

			var docs = CreateImportWrappers(xml223);

			var result = CreateЗакупки(заказчик, docs, ids);

			result.ImportResultItems.Values
				.Select(x => x.ImportedЗакупка.СпособЗакупки)
				.Where(x => x.IsTransient())
				.ToList();

			return result;
		}

		/// <summary>
		/// Wrappers are appended in a fixed order: contracts first, then performance documents,
		/// then notices.
		/// </summary>
		private List<ImportDocumentWrapper> CreateImportWrappers(Fz223XmlDocuments documents)
		{
			var result = new List<ImportDocumentWrapper>();

			// The description lambda puts the contract registry number into the label for the
			// document. No hash is passed, and the identity transform leaves the XDocument
			// unchanged.
			result.AddRange(documents.Contracts.SelectMany(x =>
				GenericWrapperCreator.CreateImportDocumentWrapper(
				fz223ContractParser,
				fz223ContractWrapperCreator,
				x.xdoc,
				null,
				() => "контракт " + x.ContractRegnum,
				(xx) => xx)));

			result.AddRange(documents.ContractProcedures.SelectMany(x =>
				GenericWrapperCreator.CreateImportDocumentWrapper(
				fz223PerformanceContractParser,
				fz223PerformanceContractWrapperCreator,
				x.xdoc,
				null,
				() => "исполнение для контракта " + x.ContractRegnum,
				(xx) => xx)));

			var fz223Notice223DocumentWrapperCreator = new Notice223WrapperCreator();

			// Notices are wrapped directly from their deserialized Entity rather than through a
			// parser pair, with no additional EIS info.
			result.AddRange(documents.Notifications.SelectMany(x =>
			{
				try
				{
					return fz223Notice223DocumentWrapperCreator.CreateWrappers(x.Entity, (AdditionalEisXmlInfo)null);
				}
				catch (NullReferenceException e)
				{
					return new List<ImportDocumentWrapper>() { new ImportDocumentWrapper { Errors = new List<string>() { e.Message } } };
				}
			}));

			return result;
		}

		private ЗакупкиImportResult CreateЗакупки(Заказчик заказчик, IEnumerable<ImportDocumentWrapper> docs, IList<PurchaseAndContractRegnumPair> ids)
		{
			// The lambda calls способЗакупкиService.GetAll() every time ЗакупкаCreator invokes it;
			// nothing is cached here.
			return new ЗакупкаCreator(() => способЗакупкиService.GetAll(), moduleSettings, log, _okeiService, _оргПравоваяФормаService, _страныService).CreateЗакупки(заказчик, docs, ids);
		}

		/// <summary>
		/// Достает данные о закупке и контрактах из ЕИС.
		/// Содержит доступ к внешней системе - долгое исполнение
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		private Fz223XmlDocuments Get223Xmls(IList<PurchaseAndContractRegnumPair> ids)
		{
			// .Result blocks until the external call finishes. If the call faults, the error
			// surfaces as an AggregateException.
			return загрузкаДокументов223ExternalService.GetNotificationAndContractData(ids).Result;
		}
	}
}
