/*
 * Drives the web form for drug НМЦК calculations and answers the page's messages. Browser messages
 * are routed by topic. Loading status goes to the base. A "nmck-drugs" message either hands a
 * procurement store to the procurement handler or syncs direct contracts. The sync finds the
 * customer by ИНН and КПП and loads its concluded direct contracts. It turns each drug of every
 * contract specification that has delivered volumes into a DTO and sends the DTOs back to the page
 * in packs. The constructor wires the view's return and import events and the disabled-web check
 * on Shown.
 */
using Costs.Controls;
using Costs.Controls.GlobalFormObjects;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.Справочники;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Controls.Messages;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;
using Costs.Presentation.Forms.WebView;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Costs.Presentation.Forms.WebНмцкЛп
{
	public class WebНмцкЛпPresenter : WebPresenter
	{
		readonly IWebНмцкЛпView view;
		readonly Func<IDictionaryPresenter<РасчетНМЦКДляЛекарств>> oldНмцкRunnerCreator;
		private readonly IMessageView _messageView;
		private readonly IЗакупкаИзНМЦКЛекарстваВебаHandler _закупкаИзНмцкЛекарстваВебаHandler;
		private readonly IЗакупкаService _закупкаService;
		private readonly IЗаказчикService _заказчикService;

		public WebНмцкЛпPresenter(
			PresenterId id,
			IWebНмцкЛпView view,
			Func<IDictionaryPresenter<РасчетНМЦКДляЛекарств>> oldНмцкRunnerCreator,
			IMessageView messageView,
			IWebReferencesProvider webReferencesProvider,
			ILog logger,
			IЗакупкаService закупкаService,
			IЗаказчикService заказчикService)
			: base(id, view, "/app/nmck-drugs/calculations", "/nmck-drugs/calculations", webReferencesProvider, logger, заказчикService, nameof(WebViewType.WebNmckLp))
		{
			this.view = view;
			this.oldНмцкRunnerCreator = oldНмцкRunnerCreator;
			this.view.ВернутьсяКСтаройВерсииНмцкЛпClicked += View_ВернутьсяКСтаройВерсииНмцкClicked;
			this.view.ПеренестиСтарыеРасчетыНмцкЛпClicked += View_ПеренестиСтарыеРасчетыНмцкАрClicked;
			_закупкаИзНмцкЛекарстваВебаHandler = webReferencesProvider.ЗакупкаИзНмцкЛекарстваВебаHandler;
			_messageView = messageView;
			_закупкаService = закупкаService;
			_заказчикService = заказчикService;
			// With the web version disabled, the old drug calculation form is opened and this form
			// closes as soon as it is shown.
			this.view.Shown += (a, b) =>
			{
				if (ClientSettings.ОтключитьВеб)
				{
					View_ВернутьсяКСтаройВерсииНмцкClicked(this, EventArgs.Empty);
					view.Close();
				}
			};
		}

		/// <summary>
		/// The import button only records a statistic and shows an info message; no calculations
		/// are moved.
		/// </summary>
		void View_ПеренестиСтарыеРасчетыНмцкАрClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКЛП_Импорт_Старых");
			_messageView.Info(
				"Свяжитесь с нами и расскажите как вам новая форма НМЦК!",
				"Функция находится в разработке."
			);
		}

		void View_ВернутьсяКСтаройВерсииНмцкClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Return, "НМЦКЛП");
			oldНмцкRunnerCreator().RunAsDictionary(onlyCreate: false);
		}

		public override async Task CefBrowserControlOnMessageReceived(Js2NetMessage e)
		{
			// Topics other than these two are ignored, and so is any unknown action inside a
			// "nmck-drugs" message.
			if (e.Topic == "LoadingStatus")
			{
				HandleLoadingTopic(e);
			}
			else if (string.Equals(e.Topic, "nmck-drugs"))
			{
				await HandleNmckLpTopic(e);
			}
		}

		private async Task HandleNmckLpTopic(Js2NetMessage e)
		{
			var msg = e.ToObject<JsNmckDrugsMessage>();
			switch (msg.Action)
			{
				case "createZakupka":
					HandleCreateZakupka(msg);
					break;
				case "syncDirectContracts":
					await HandleSyncDirectContracts(msg);
					break;
			}
		}

		private void HandleCreateZakupka(JsNmckDrugsMessage msg)
		{
			// The payload's string form is parsed as JSON into the store model that the
			// procurement handler expects.
			var store = JsonConvert.DeserializeObject<NmckDrugsStoreModel>(msg.Data.ToString());
			_закупкаИзНмцкЛекарстваВебаHandler.CreateНМЦКЛекарства(store);
		}

		private async Task HandleSyncDirectContracts(JsNmckDrugsMessage msg)
		{
			// The customer lookup and all the sending run inside a progress form that shows the
			// sync caption, and the call is awaited until it finishes.
			await ProgressForm.Wait(async () =>
			{
				var selectedCustomer = JsonConvert.DeserializeObject<JsNmckSelectedCustomer>(msg.Data.ToString());
				// A payload that parses to null, such as the JSON literal null, ends the sync
				// without sending anything.
				if (selectedCustomer != null)
				{
					// The customer must match on both ИНН and КПП with ordinal comparison. The
					// first match wins, and no match sends nothing.
					var заказчик = _заказчикService.GetAll().FirstOrDefault(f =>
						string.Equals(f.ИНН, selectedCustomer.Inn) &&
						string.Equals(f.КПП, selectedCustomer.Kpp)
					);

					if (заказчик != null)
					{
						// Only this customer's procurements with a concluded contract and the
						// ПрямойДоговорИМалыйОбъемПо223ФЗИлиДнр flag set are requested.
						var filter = new ЗакупкаGetAllFilter
						{
							ЗаказчикId = заказчик.Id,
							ЗаключенКонтракт = true,
							ПрямойДоговорИМалыйОбъемПо223ФЗИлиДнр = true
						};
						// ToList loads the procurements once. ParseContractDto is an iterator, so
						// drug assignment and DTO building happen only when the loop below
						// enumerates the packs.
						var syncContracts = _закупкаService.GetAll(filter).ToList()
							.SelectMany(ParseContractDto)
							.PackBy(100);
						foreach (var syncContractsPack in syncContracts)
						{
							// Each pack goes out as its own "syncDirectContracts" message,
							// carrying the customer's ИНН and КПП next to the contracts.
							Browser.SendMessage("syncDirectContracts", new
							{
								ArrContracts = syncContractsPack,
								заказчик.ИНН,
								заказчик.КПП
							});
						}
					}
				}
			}, "Синхронизируем прямые договоры...");
		}

		/// <summary>
		/// Yields one DTO for each pair of contract specification and drug that has at least one
		/// delivered volume for that drug. A procurement without a contract yields nothing.
		/// </summary>
		private IEnumerable<ContractsRegistryContractDto> ParseContractDto(Domain.Закупки.Закупка закупка)
		{
			if (закупка.Контракт == null) yield break;

			// Collects every delivered volume from all delivery documents of the contract's
			// execution records and groups the volumes by specification GUID, so supplyInfos maps
			// each GUID to its volumes.
			var supplyInfos = закупка.Контракт.ИнформацияОбИсполнении
				.SelectMany(sm => sm.ДокументыОПоставке)
				.SelectMany(sm => sm.ОбъемыПоСпецификациям)
				.GroupBy(gb => gb.GuidСпецификации)
				.ToDictionary(td => td.Key);

			// Specification GUIDs must be unique within the contract; a duplicate makes
			// ToDictionary throw.
			var контрактСпецификацииDict = закупка.Контракт.Спецификации.ToDictionary(c => c.GUID);
			// Volumes are first tied to the drug of their single-drug specification, so the HasЛп
			// filter below can find them even when no drug was set on them.
			foreach (var supply in supplyInfos)
			{
				foreach (var объем in supply.Value)
				{
					EnsureОбъемПоставленногоТовараHasAssignedЛп(объем, supply.Key, контрактСпецификацииDict);
				}
			}

			foreach (var contractSpecification in закупка.Контракт.Спецификации)
			{
				// Specifications without drugs, or without any delivered volume, produce no DTO.
				if (contractSpecification.ЛекарственныеПрепараты.Any() && supplyInfos.ContainsKey(contractSpecification.GUID))
				{
					foreach (var drug in contractSpecification.ЛекарственныеПрепараты)
					{
						var supplies = supplyInfos[contractSpecification.GUID].Where(x => x.HasЛп(drug)).ToList();
						if (supplies.Any())
						{
							// EedSpecificationGuid joins the specification GUID and the drug id,
							// e.g. "s1_7". Price is the unit price, or 1 when it is missing, times
							// the primary and secondary packaging counts: 10 × 5 × 2 = 100.
							// WholesaleAddition takes the highest percentage among the matched
							// supplies; supplies is non-empty here, so First has an element. Kbk
							// joins the payment plans' codes with ", " and skips empty codes.
							// ModifyDate is the current time.
							var чек = new ContractsRegistryContractDto
							{
								EedSpecificationGuid = $"{contractSpecification.GUID}_{drug.Id}",
								SignDate = закупка.Контракт.ДатаЗаключения,
								ContractNumber = закупка.Контракт.НомерДоговора,
								Supplier = закупка.Контракт.Поставщики.FirstOrDefault()?.Наименование,
								Subject = drug.НаименованиеМНН + " (" + drug.ТорговоеНаименование + ")",
								ModifyDate = DateTimeOffset.Now,
								Price = (contractSpecification.ЦенаЗаЕдиницу ?? 1) * drug.КолвоУпаковкиПервичное * drug.КолвоУпаковкиВторичное,
								isDrug = true,
								Quantity = supplies.Sum(s => CalculateQuantity(s, drug)),
								DrugForm = $"{drug.ЛекарственнаяФорма} {drug.ПолнаяФормаДозировки}",
								PrimaryPackagingQuantity = drug.КолвоУпаковкиПервичное,
								SecondaryPackagingQuantity = drug.КолвоУпаковкиВторичное,
								ValueAddedTax = РасчетНДСHelper.СтавкаНДСЧислом(contractSpecification.СтавкаНДС),
								OsnovaniyeZaklucheniyaKontraktaEp = закупка.ОснованиеЗаключенияКонтрактаЕП,
								ExecutionEndDate = закупка.Контракт.GetОкончаниеДействияПоПоследнемуДокументуПоследнегоЭтапа(),
								Kbk = string.Join(", ", закупка.GetПланыОплаты().Select(s => s.КБК?.Код).Where(x => !string.IsNullOrEmpty(x))),
								WholesaleAddition = supplies.OrderByDescending(x => x.СуммарнаяОптоваяНадбавкаВПроцентах).First().СуммарнаяОптоваяНадбавкаВПроцентах
							};
							yield return чек;
						}
					}
				}
			}
		}

		/// <summary>
		/// Assigns the only drug of a drug specification to a volume that does not already carry
		/// it. An unknown GUID, or a specification without exactly one drug, leaves the volume
		/// unchanged.
		/// </summary>
		private void EnsureОбъемПоставленногоТовараHasAssignedЛп(ОбъемПоставленногоТовара объем, string guidСпец, Dictionary<string, СпецификацияКонтракта> guidСпецификацияКонтрактаDictionary)
		{
			var спецификация = guidСпецификацияКонтрактаDictionary.TryGetValue(guidСпец, out var item) ? item : null;

			if (спецификация != null && спецификация.СпецификацияСЛекарственнымПрепаратом()
			                         && спецификация.ЛекарственныеПрепараты.Count == 1)
			{
				var лп = спецификация.ЛекарственныеПрепараты.First();
				if (!объем.HasЛп(лп))
				{
					объем.AssignЛп(лп);
				}
			}
		}

		/// <summary>
		/// Converts a delivered volume into packages. A missing volume counts as 1, and a volume
		/// already given in packages is used as is. Otherwise the volume is divided by secondary
		/// and then by primary packaging, e.g. 100 / 2 / 5 = 10.
		/// </summary>
		private decimal CalculateQuantity(ОбъемПоставленногоТовара supply, ЛекарственныйПрепарат4Контракт drug)
		{
			if (!supply.ОбъемПоставки.HasValue) return 1;
			if (supply.КоличествоВУпаковках) return supply.ОбъемПоставки.Value;
			// A zero packaging count would mean dividing by zero, so the quantity falls back to 1.
			if (drug.КолвоУпаковкиВторичное == 0 || drug.КолвоУпаковкиПервичное == 0)
			{
				return 1;
			}
			// An overflow or any other arithmetic failure in the division also yields 1.
			try
			{
				return supply.ОбъемПоставки.Value / (decimal)drug.КолвоУпаковкиВторичное / drug.КолвоУпаковкиПервичное;
			}
			catch (ArithmeticException)
			{
				return 1;
			}
		}
	}
}
