/*
 * Imports 44-FZ purchases for one customer from EIS. The registry-number list is split into
 * shards, and each shard's XML is fetched and parsed on its own task in parallel. Each wrapper is
 * filtered by the customer's role, and after all tasks finish the wrappers go to ЗакупкаCreator.
 * The result keeps only purchases whose method belongs to 44-FZ. Purchase methods are loaded
 * lazily into _способы and reused for the life of the instance, and the parser fields are shared
 * by every shard task running at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.Настройки;

using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
	public class ЗакупкаEisLoader44
	{
		private Costs.Server.ExternalServices.IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService;
		private readonly IModuleSettings moduleSettings;
		private readonly IСпособЗакупкиService способЗакупкиService;
		private readonly IUnitOfWorkFactory uowFactory;
		private readonly ILog log;
		private readonly OkeiService _okeiService;
		private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
		private readonly СтраныService _страныService;

		/// <summary>Кэширует способы закупок между шардами</summary>
		private IList<СпособЗакупки> _способы;

		// ----------- компонент "Парсинг файла EIS -> обертка импорта": начало

		private XDocumentParser44 xdocumentParser44 = new XDocumentParser44();						// XDocument -> export

		/// <summary>
		/// Used from several shard tasks concurrently through CreatePurchaseImportDataList.
		/// </summary>
		private ImportDocumentWrapper44Creator wrapperCreator44 = new ImportDocumentWrapper44Creator();			// export -> wrapper

		// ----------- компонент "Парсинг файла EIS -> обертка импорта": конец

		public ЗакупкаEisLoader44(
			Costs.Server.ExternalServices.IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService,
			IСпособЗакупкиService способЗакупкиService,
			IUnitOfWorkFactory uowFactory,
			IModuleSettings moduleSettings,
			ILog log,
			OkeiService okeiService,
			ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
			СтраныService страныService)
		{
			this.загрузкаИзвещенийИКонтрактов44ExternalService = загрузкаИзвещенийИКонтрактов44ExternalService;
			this.способЗакупкиService = способЗакупкиService;
			this.moduleSettings = moduleSettings;

			this.uowFactory = uowFactory;
			this.log = log ?? throw new ArgumentNullException("log");
			_okeiService = okeiService;
			_оргПравоваяФормаService = оргПравоваяФормаService;
			_страныService = страныService;
		}

		internal ЗакупкиImportResult CreateЗакупки44ByRegnums(Заказчик заказчик, IList<PurchaseAndContractRegnumPair> ids)
		{
			var purchaseTasks = SplitToShards(ids)
				.Select(x => CreatePurchaseTask(x, заказчик.РеестровыйНомерВСПЗ))
				.ToArray();

			// Blocks until every shard finishes; a failed task makes WaitAll throw an
			// AggregateException.
			Task.WaitAll(purchaseTasks);

			var docs = purchaseTasks.SelectMany(x => x.Result).ToList();

			var result = CreateЗакупки(заказчик, docs, ids);

			// Drops every item whose method law is not ФЗ_44, including items whose
			// ImportedЗакупка or СпособЗакупки is null, since null never equals ФЗ_44.
			result.ImportResultItems = result.ImportResultItems
				.Where(x => x.Value.ImportedЗакупка?.СпособЗакупки?.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_44)
				.ToDictionary(x => x.Key, x => x.Value);

			return result;
		}

		private static List<List<PurchaseAndContractRegnumPair>> SplitToShards(IEnumerable<PurchaseAndContractRegnumPair> idsInput)
		{
			var ids = idsInput.ToList();
			var result = new List<List<PurchaseAndContractRegnumPair>>();
			// The chunk size is half of the original count, fixed before the loop. For 45 ids it
			// is 22, giving chunks of 22, 22 and 1.
			int oneThirdSize = ids.Count / 2;
			// Fewer than 20 ids, including zero, make a single shard; an empty input gives one
			// empty shard.
			if (ids.Count < 20)
				result.Add(ids.ToList());
			else
			{
				while (ids.Any())
				{
					var ch = ids.Take(oneThirdSize).ToList();
					result.Add(ch);
					// Removing the taken items shrinks ids so the next Take starts at the
					// following chunk; the loop ends once ids is empty.
					ch.ForEach(x => ids.Remove(x));
				}
			}
			// A tiny trailing chunk is folded into the first one. With 45 ids the last chunk has 1
			// item, which is below 22 / 10 = 2, so the shards become 23 and 22. With 25 ids the
			// size is 12 and the threshold is 1, so a last chunk of 1 stays separate.
			if (result.Count > 1 && result.Last().Count < oneThirdSize / 10)
			{
				result.First().AddRange(result.Last());
				result.Remove(result.Last());
			}
			return result;
		}

		private System.Threading.Tasks.Task<List<ImportDocumentWrapper>> CreatePurchaseTask(IList<PurchaseAndContractRegnumPair> ids, string реестровыйНомерВСПЗ)
		{
			return Task.Factory.StartNew(() =>
			{
				// .Result blocks this worker thread on the external fetch; each returned XML is
				// parsed and filtered for the selected customer.
				var docs = загрузкаИзвещенийИКонтрактов44ExternalService.GetNotificationAndContractXmls(ids).Result
					.SelectMany(x => CreatePurchaseImportDataList(x, реестровыйНомерВСПЗ).ToList())
					.ToList();
				return docs;
			});
		}

		private ЗакупкиImportResult CreateЗакупки(Заказчик заказчик, IEnumerable<ImportDocumentWrapper> docs, IList<PurchaseAndContractRegnumPair> ids)
		{
			return new ЗакупкаCreator(() => GetAllСпособыЗакупки(), moduleSettings, log, _okeiService, _оргПравоваяФормаService, _страныService).CreateЗакупки(заказчик, docs, ids);
		}

		private IList<СпособЗакупки> GetAllСпособыЗакупки()
		{
			// The service is queried only while the cache is null, so a null result would be
			// fetched again on the next call. There is no locking around this check.
			if (_способы == null)
			{
				var способы = способЗакупкиService.GetAll();
				_способы = способы;
			}
			return _способы;
		}

		public IList<ImportDocumentWrapper> CreatePurchaseImportDataList(PurchaseXDoc xDocument, string реестровыйНомерВСПЗВыбранногоЗаказчика)
		{
			// Unlike the 223 loader, this passes the document hash and
			// XDocumentCorrector44.ModifyXml as the XML transform.
			return GenericWrapperCreator.CreateImportDocumentWrapper<export, AdditionalEisXmlInfo>(
					 xdocumentParser44,
					 wrapperCreator44,
					 xDocument.xdoc,
					 xDocument.GetXdocHash(),
					 xDocument.GetDescription,
					 XDocumentCorrector44.ModifyXml)
				.Where(x => FilterPurchase(x, реестровыйНомерВСПЗВыбранногоЗаказчика))
				.ToList();
		}

		private bool FilterPurchase(ImportDocumentWrapper purchase, string реестровыйНомерВСПЗВыбранногоЗаказчика)
		{
			// The checks run in order and the first match decides. Null wrappers and unsupported
			// documents are rejected; joint purchases, a missing role and the Прочее role are
			// kept.
			if (purchase == null)
			{
				return false;
			}

			if (!purchase.ПоддерживаетсяЭЭ)
			{
				return false;
			}

			if (purchase.ЭтоСовместнаяЗакупка)
			{
				return true;
			}
			if (!purchase.РольОрганизации.HasValue)
			{
				return true;
			}
			if (purchase.РольОрганизации.Value == РольОрганизации.Прочее)
			{
				return true;
			}
			// Rejects a document whose responsible organization is the selected customer itself,
			// unless it also lists an authorized body as the customer.
			if (purchase.РеестровыйНомерВСПЗОтветственного == реестровыйНомерВСПЗВыбранногоЗаказчика && !purchase.СодержитУполномоченногоКакЗаказчика)
			{
				return false;
			}
			return true;
		}
	}
}
