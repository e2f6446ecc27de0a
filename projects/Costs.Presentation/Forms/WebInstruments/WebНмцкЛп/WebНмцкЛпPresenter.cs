/*
 * Hosts the drugs NMCK web page at "/app/nmck-drugs/calculations" and extends the base JS-to-.NET
 * handling with the "nmck-drugs" topic. A message the base leaves unhandled and that carries this
 * topic is parsed for an action. "createZakupka" turns the page's store model into a bus event for
 * creating a purchase. "syncDirectContracts" finds the chosen customer by INN and KPP, loads its
 * purchases, expands them into contract DTOs and streams them back to the page in packs under a
 * progress form. The view's buttons either fall back to the old desktop calculation or, for
 * import, only record a statistic and show an info message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Clr;
using Mirivex.UICommon;
using System.Threading.Tasks;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Costs.Presentation.Controls;
using Costs.Presentation.Events;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Newtonsoft.Json;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкЛп
{
    public class WebНмцкЛпPresenter : WebPresenter
    {
        public WebНмцкЛпPresenter(
            PresenterId id,
            IWebНмцкЛпView view,
            Func<IDictionaryPresenter<РасчетНМЦКДляЛекарств>> oldНмцкRunnerCreator,
            Costs.Controls.IMessageView messageView,
            IWebReferencesProvider webReferencesProvider,
            ILog logger,
            IЗакупкаService закупкаService,
            IЗаказчикService заказчикService,
            bool detachedWeb)
            : base(id, view, "/app/nmck-drugs/calculations", webReferencesProvider, logger, заказчикService, "WebNmckLp", detachedWeb)
        {
            this.view = view;
            this.oldНмцкRunnerCreator = oldНмцкRunnerCreator;
            view.ВернутьсяКСтаройВерсииНмцкЛпClicked += View_ВернутьсяКСтаройВерсииНмцкClicked;
            view.ПеренестиСтарыеРасчетыНмцкЛпClicked += View_ПеренестиСтарыеРасчетыНмцкАрClicked;
            _messageView = messageView;
            _закупкаService = закупкаService;
            _заказчикService = заказчикService;
            view.Shown += (sender, args) =>
            {
                if (GlobalFormObjects.ClientSettings.ОтключитьВеб)
                {
                    View_ВернутьсяКСтаройВерсииНмцкClicked(this, EventArgs.Empty);
                    view.Close();
                }
            };
        }

        /// <summary>
        /// No import is performed here: the handler records a "Transfer" statistic and shows an
        /// informational message.
        /// </summary>
        private void View_ПеренестиСтарыеРасчетыНмцкАрClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКЛП_Импорт_Старых");
            _messageView.Info("Свяжитесь с нами и расскажите как вам новая форма НМЦК!",
                "Функция находится в разработке.");
        }

        /// <summary>
        /// Also called from the Shown handler when ОтключитьВеб is set, just before the view
        /// closes.
        /// </summary>
        private void View_ВернутьсяКСтаройВерсииНмцкClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Return, "НМЦКЛП");
            oldНмцкRunnerCreator().RunAsDictionary();
        }

        /// <summary>
        /// The base gets the first chance at every message. The result is true when either the base
        /// or this class took the message, and false only for unhandled topics other than
        /// "nmck-drugs".
        /// </summary>
        protected override async Task<bool> HandleJs2NetMessage(Js2NetMessage e)
        {
            var handled = await base.HandleJs2NetMessage(e); 
            if (handled)
            {
                return true;
            }
            // String.Equals on two strings compares ordinally and case-sensitively, so
            // "Nmck-Drugs" would not match.
            if (!String.Equals(e.Topic, "nmck-drugs"))
            {
                return false;
            }
            // The message counts as handled once the topic matches, even if its action is not
            // recognised below.
            await HandleNmckLpTopic(e);
            return true;
        }
       
        private async Task HandleNmckLpTopic(Js2NetMessage e)
        {
            var msg = e.ToObject<JsNmckDrugsMessage>();
            // Actions other than these two are ignored silently.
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
            // Data is converted to text and deserialized into NmckDrugsStoreModel, which is then
            // published on the global event bus for whoever creates the purchase.
            var nmck = JsonConvert.DeserializeObject<NmckDrugsStoreModel>(msg.Data.ToString());
            GlobalFormObjects.EventBus.Raise(new СоздатьЗакупкуИзНмцкЛпBusEvent()
            {
                Model = nmck
            });
        }

        /// <summary>
        /// The whole sync runs inside ProgressForm.Wait with the caption "Синхронизируем прямые
        /// договоры...". Each early return below means nothing is sent to the page.
        /// </summary>
        private async Task HandleSyncDirectContracts(JsNmckDrugsMessage msg)
        {
            await
                ProgressForm.Wait(async () =>
                {
                    var selectedCustomer = JsonConvert.DeserializeObject<JsNmckSelectedCustomer>(msg.Data.ToString());
                    if (selectedCustomer == null) return;
                    // Both INN and KPP must match. If several customers match, the first one is
                    // used; if none matches, the sync stops.
                    var currentCustomer = _заказчикService.GetAll().FirstOrDefault(f => f.ИНН == selectedCustomer.Inn && f.КПП==selectedCustomer.Kpp);
                    if (currentCustomer == null) return;
                    var filter = НМЦКЛпUtils.GetSyncContractsFilter(currentCustomer.Id);
                    // ToList loads the purchases before SelectMany. Each purchase can yield any
                    // number of contract DTOs, including none.
                    var dtos = _закупкаService.GetAll(filter)
                        .ToList()
                        .SelectMany(ParseContractDto)
                        .ToArray();
                    var total = 0;
                    // Each pack is sent as its own message carrying the customer's INN and KPP. A
                    // 100 ms sleep before every send blocks the thread running this lambda, so
                    // five packs add at least half a second.
                    foreach (var pack in dtos.PackBy(100))
                    {
                        Thread.Sleep(100);
                        view.SendMessage("syncDirectContracts", new
                        {
                            Contracts = pack,
                            customerInn = currentCustomer.ИНН,
                            customerKpp = currentCustomer.КПП
                        });
                        total += pack.Length;
                    }
                    // total is summed from pack lengths, so it equals the number of DTOs actually
                    // sent.
                    GlobalFormObjects.Log.Debug("syncDirectContracts total records:{0}", total);
                },
                    "Синхронизируем прямые договоры...");
        }

        /// <summary>
        /// Instance wrapper so the parsing utility can be passed to SelectMany as a method group.
        /// </summary>
        private IEnumerable<ContractsRegistryContractDto> ParseContractDto(Закупка закупка)
        {
            return НМЦКЛпUtils.ParseContractDto(закупка);
        }

        private readonly IWebНмцкЛпView view;
        private readonly Func<IDictionaryPresenter<РасчетНМЦКДляЛекарств>> oldНмцкRunnerCreator;
        private readonly Costs.Controls.IMessageView _messageView;
        private readonly IЗакупкаService _закупкаService;
        private readonly IЗаказчикService _заказчикService;
    }
}
