/*
 * Builds the views, presenters and editors for payment analytics, the quarterly and "1-закупки"
 * reports, Контроль44, customer search, ЕИС import and the 223 purchase plan, and registers most
 * of them with the form manager. It also holds the path for opening a tender plan
 * (ПланГрафикЗакупок): a customer is chosen through ChooseЗаказчик, the local service is asked for
 * a plan for that customer and year, and the ЕИС is searched when none exists. Slow service calls
 * run on a task and are wrapped in ProgressForm.WaitOrDefault. The list dialogs throw when the
 * user cancels, and their callers turn that into a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ServerInteraction;
using Costs.Domain.Закупки;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.Presentation;
using Costs.Presentation.Forms;
using Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Forms.Отчеты.КвартальныйОтчет;
using Costs.Presentation.Forms.ПланЗакупок223Forms;
using Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Dialogs;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import;
using Costs.Presentation.Rebranding.SplashScreen;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View;
using Costs.Presentation.View.Dialogs;
using Costs.Presentation.View.Editors;
using Costs.Presentation.Контроль44;
using Costs.Presentation.Отчеты;
using Costs.Tools;
using Mirivex.UICommon;
using Mirivex.Controls;
using Mirivex.Controls.GenericListView;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Unity;
using Unity.Interception.Utilities;
using Unity.Resolution;
using Mirivex.Clr;
using Costs.Domain.ПГ20;
using Costs.Domain.ПЗ223;
using Costs.Presentation.Forms.ИмпортЗакупокИзЕис;
using Costs.Infrastructure.ИнтеграцияООС.Upload;
using System.Security.Cryptography.X509Certificates;
using Costs.Presentation.Forms.Аналитики;
using Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис;
using Avira;
using System.Windows;
using Mirivex.Controls.GroupList;
using Mirivex.Helpers;
using IPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IPresenterProvider;
using IРасшифровкаЛимитаPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider;

namespace Costs.Presentation
{
    internal partial class UIFactory : IUIFactory, IРасшифровкаЛимитаPresenterProvider, IPresenterProvider, IAggregateRootEditorFactory
    {
        public АналитикаПоОплатамPresenter CreateАнализПоОплатам2Presenter()
        {
            var view = new АналитикаПоОплатамView(moduleSettings, this);
            // The callback receives a Закупка id and a read-only flag. It builds a fresh Закупка
            // editor on each call and opens the record in view mode when the flag is true, or in
            // edit mode when it is false.
            var presenter = new АналитикаПоОплатамPresenter(KnownPresenters.АналитикаПоОплатам2.Id, view, (id, ro) =>
            {
                var editor = CreateЗакупкаEditor();
                if (ro) editor.StartView(id);
                else editor.StartEdit(id);
            }, serviceFactory.GetАналитикаПоОплатамRemoteService());
            return this.RegisterInFormManager(presenter);
        }

        public virtual КвартальныйОтчетPresenter Create1КонтрактReportPresenter()
        {
            // Shares the view and presenter types with Create1ЗакупкиReportPresenter. The two
            // differ in the period detail (quarters here, half-years there), the report service
            // and the set of laws passed to the presenter (223 and 94 here, 44 and 223 there).
            var view = new КвартальныйОтчетView(ДетализацияПериода.Поквартально)
            {
                Text = "Квартальный отчет"
            };

            // AllowNull lets the customer filter stay empty. The Контроль44 lookup below is set
            // without this call.
            view.Заказчик.InnerDataSource = CreateЗаказчикLookupController(view.Заказчик.View, view).AllowNull();
            view.ИсточникиФинансирования.InnerDataSource = new ИсточникиФинансированияCollectionController(
                                                                view.ИсточникиФинансирования.View,
                                                                serviceFactory.GetИсточникФинансированияService());

            return new КвартальныйОтчетPresenter(
                view,
                new КвартальныйОтчетService(),
                new[] { Закон.ФЗ_223, Закон.ФЗ_94 },
                serviceFactory.GetЗакупкаService(),
                GetВидРасходаService(),
                GetОтчетыXlsService());
        }

        public virtual КвартальныйОтчетPresenter Create1ЗакупкиReportPresenter()
        {
            var view = new КвартальныйОтчетView(ДетализацияПериода.Полугодия)
            {
                Text = "1-закупки"
            };

            view.Заказчик.InnerDataSource = CreateЗаказчикLookupController(view.Заказчик.View, view).AllowNull();
            view.ИсточникиФинансирования.InnerDataSource = new ИсточникиФинансированияCollectionController(
                                                                view.ИсточникиФинансирования.View,
                                                                serviceFactory.GetИсточникФинансированияService());

            return new КвартальныйОтчетPresenter(
                view,
                new Форма1ЗакупкиService(),
                new[] { Закон.ФЗ_44, Закон.ФЗ_223 },
                serviceFactory.GetЗакупкаService(),
                GetВидРасходаService(),
                GetОтчетыXlsService());
        }

        public virtual ИнформацияОПрограммеPresenter CreateИнформацияОПрограммеPresenter()
        {
            // The view is resolved from the viewContainer, not built directly. Unlike most factory
            // methods here, the presenter is not registered with the form manager.
            return new ИнформацияОПрограммеPresenter(viewContainer.Resolve<IИнформацияОПрограммеView>(),
                                                    serviceFactory.GetUtilityService());
        }

        public virtual IКонтроль44Presenter CreateКонтроль44Presenter()
        {
            var view = new Контроль44View();
            view.ЗаказчикWrapper.InnerDataSource = CreateЗаказчикLookupController(view.ЗаказчикWrapper.View, view);

            // The customer editor factory is passed as a method group, so an editor is only built
            // when the presenter asks for one.
            var presenter = new Контроль44Presenter(KnownPresenters.Контроль44.Id, view,
                                                    serviceFactory.GetЗаказчикService(),
                                                    CreateЗаказчикEditor,
                                                    serviceFactory.GetКонтроль44Service(),
                                                    formManager);
            return this.RegisterInFormManager(presenter);
        }

        public virtual IModalEditor<ИсточникФинансирования> CreateИсточникФинансированияEditor()
        {
            var view = new ИсточникФинансированияEditView();
            var mapper = new ИсточникФинансированияUIMapper(view);
            return new Costs.Controls.ModalPersistingEntityEditor<ИсточникФинансирования>(view, mapper,
                                                                       serviceFactory.GetИсточникФинансированияService());
        }

        public IModuleSettings ModuleSettings
        {
            get { return moduleSettings; }
        }

        /// <summary>
        /// Delegates to formManager and returns the same presenter, so calls can be chained as in
        /// `return this.RegisterInFormManager(presenter)`. callerPresenter is optional and defaults
        /// to null.
        /// </summary>
        public virtual T RegisterInFormManager<T>(T presenter, IPresenter callerPresenter = null)
            where T : IPresenter
        {
            return formManager.Register(presenter, callerPresenter);
        }

        public virtual T RegisterForDeferredLoadInFormManager<T>(T presenter)
            where T : IPresenter
        {
            return formManager.RegisterForDeferredLoad(presenter);
        }

        public ПоискЗаказчикаPresenter CreateПоискЗаказчикаPresenter()
        {
            var view = new ВводИННКППDialog();
            // Service getters are passed as delegates, not as service instances, so each service
            // is obtained only when the presenter calls for it.
            return new ПоискЗаказчикаPresenter(
                KnownPresenters.ПоискЗаказчика.Id, view,
                serviceFactory.GetЗагрузкаЗаказчикаService,
                serviceFactory.GetЗаказчикService,
                serviceFactory.GetUtilityService,
                CreateReadOnlyЗаказчикDictionary);
        }

        public ЗагрузкаЗакупокИзЕисView CreateИмпортЗакупокИзЕисView(IPresenter caller)
        {
            var result = new ЗагрузкаЗакупокИзЕисView();
            // Init runs before result.Presenter is read and registered with caller as its caller
            // presenter.
            result.Init(this);
            RegisterInFormManager(result.Presenter, caller);
            return result;
        }

        public IIntegrationCredentialsUiRetriever GetIntegrationCredentialsUiRetriever()
        {
            // Certificates are offered from the current user's personal (My) store.
            return new IntegrationCredentialsUiRetriever(
                настройкиЕИС,
                new X509CertificateStore(StoreName.My, StoreLocation.CurrentUser),
                CreateЗаказчикEditor,
                new MessageView());
        }

        public IЗакупкаEditor CreateЗакупкаEditor()
        {
            // Passes fixed defaults: the flags false, the filter Все and no extra argument.
            return CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все, false, null);
        }

        private int GetDefaultEntityГодProvider()
        {
            // From July onward the next year is returned. For example, month 7 of year Y gives
            // Y+1, while month 6 gives Y.
            return DateTime.Now.Month >= 7 ? DateTime.Now.Year + 1 : DateTime.Now.Year;
        }

        public IAggregateRootEditor<ПланЗакупок223> CreatePurchasePlan223Presenter()
        {
            var editView = new ПланЗакупок223EditView();
            // Computes the next ordinal number for a year from the positions currently in the view
            // at call time. Only positions whose notice period falls in that year count. Concat
            // with 0 makes an empty set give 1. For example, numbers 3 and 5 in that year give 6.
            Func<int, int> максНомерПозиции = год => 
                                                  editView.ПозицииWrapper.Value
                                                      .ToList()
                                                      .Where(п => п.ПериодРазмещенияИзвещения.HasValue && 
                                                                 п.ПериодРазмещенияИзвещения.Value.Year == год)
                                                      .Select(п => п.ПорядковыйНомер)
                                                      .Concat(new[] { 0 })
                                                      .Max() +1;

            // The customer lookup fills asynchronously before it is attached to the view.
            var cont = CreateЗаказчикLookupController(editView.Заказчик.View, editView);
            cont.AsyncFilling = true;
            editView.Заказчик.InnerDataSource = cont;

            // The position editor factory is a lambda, so each new position editor gets the view's
            // current reporting year, the customer and the number generator above. The two
            // IsAllowedToUpdate flags are evaluated once, here.
            var posListPresenter = new ПозицииПланаЗакупок223ListPresenter(
                editView.ПозицииПланаЗакупок223ListControl,
                new MessageView(),
                () => CreateПозицияПланаЗакупок223Editor(editView.ОтчетныйГод, editView.Заказчик, максНомерПозиции),
                this.IsAllowedToUpdate<ПланЗакупок223>(),
                this.IsAllowedToUpdate<Закупка>(),
                editView.Заказчик,
                editView.ОтчетныйГод,
                ModuleSettings);

            var presenter = new PurchasePlan223Editor(
                editView,
                posListPresenter,
                new PurchasePlan223UIMapper(editView),
                serviceFactory.GetPurchasePlan223Service(),
                new MessageView(),
                CreateИсторияВыгрузокPresenter,
                new ПозицииПланаЗакупок223КопированиеPresenter(),
                new ПланЗакупок223Merger(),
                ModuleSettings,
                serviceFactory.GetСпособЗакупкиService(),
                GetОтчетыNpoiService());

            // The positions wrapper is bound to the list presenter's collection only after both
            // presenters are built, and the editor is registered last.
            editView.ПозицииWrapper.InnerDataSource = posListPresenter.CollectionDataSource;
            return this.RegisterInFormManager(presenter);
        }

        /// <summary>
        /// async void, so the caller cannot await it and an exception thrown after an await is not
        /// returned to the caller. A null customer (none exist, or nothing chosen) ends the method
        /// quietly.
        /// </summary>
        private async void CreateTenderPlan(int year, Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>> tenderPlan20EditorProvider)
        {
            var buyer = await ChooseЗаказчик();
            if (buyer == null) return;
            // GetId returns a nullable id. A value means a local plan for this year and customer
            // exists and is loaded and opened below. A null result starts the ЕИС search instead.
            var planAlreadyExists = await Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() => serviceFactory.GetTenderPlan20Service().GetId(year, buyer), null));
            if (planAlreadyExists == null)
            {
                // ВерсияЕИС is 0 for a plan that has never been loaded from the ЕИС.
                var createdNewTenderPlan = new ПланГрафикЗакупок
                {
                    Заказчик = buyer,
                    Год = year,
                    ВерсияЕИС = 0
                };
                // A null result here covers three cases: nothing found, nothing loaded, and the
                // choice dialog cancelled. In each of them the new empty plan is opened with the
                // provider called with true.
                var existingTenderPlan = await FindTenderPlanInEis(year, buyer);
                if (existingTenderPlan == null)
                {
                    tenderPlan20EditorProvider(true).StartEdit(createdNewTenderPlan);
                }
                else
                {
                    // The loaded plan gets the locally chosen customer object before it is opened,
                    // with the provider called with false.
                    existingTenderPlan.Заказчик = buyer;
                    tenderPlan20EditorProvider(false).StartEdit(existingTenderPlan);
                }
            }
            else
            {
                var planWillBeOpened = serviceFactory.GetTenderPlan20Service().Get(planAlreadyExists.Value);
                tenderPlan20EditorProvider(false).StartEdit(planWillBeOpened);
            }
        }

        private async Task<Заказчик> ChooseЗаказчик()
        {
            // An empty list shows a warning and returns null. With exactly one customer it is
            // taken without a dialog. With several, the dictionary dialog is shown and disposed
            // after the choice.
            var tenderBuyers = await Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() => serviceFactory.GetЗаказчикService().GetAll(), null));
            if (!tenderBuyers.WithEnumerable().Any())
            {
                new MessageView().Warning("Необходимо создать заказчика", "");
                return null;
            }
            var tenderBuyer = tenderBuyers.First();
            if (tenderBuyers.Several())
            {
                using (var dictionaryPresenter = CreateЗаказчикDictionary())
                    tenderBuyer = dictionaryPresenter.RunChoose();
            }

            return tenderBuyer;
        }

        private async void DownloadTenderPlan(Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>> tenderPlan20EditorProvider)
        {
            var buyer = await ChooseЗаказчик();
            if (buyer == null) return;
            // Unlike CreateTenderPlan, there is no fallback to a new plan: a null result (nothing
            // found, all already loaded, or cancelled) just ends the method.
            var planWillBeOpened = await FindTenderPlansInEis(buyer);
            if (planWillBeOpened == null) return;
            planWillBeOpened.Заказчик = buyer;
            tenderPlan20EditorProvider(false).StartEdit(planWillBeOpened);
        }

        private async Task<ПланГрафикЗакупок> FindTenderPlanInEis(int year, Заказчик заказчик)
        {
            var tenderPlanService = serviceFactory.GetTenderPlan20Service();
            // Two steps: first the versions for year and customer are checked, and only if some
            // exist are the plans loaded. The second call looks the plans up by the customer's
            // РеестровыйНомерВСПЗ, not by the customer object.
            var tenderPlanVersions = await Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() => tenderPlanService.GetEISTenderPlanVersions(year, заказчик), "Ищем план-график в ЕИС"));
            if (!tenderPlanVersions.WithEnumerable().Any()) return null;
            ПланГрафикЗакупок planFromEis = null;
            var tenderPlans = await Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() => tenderPlanService.GetEISTenderPlans(year, заказчик.РеестровыйНомерВСПЗ), "Загружаем план-график из ЕИС"));
            if (tenderPlans.WithEnumerable().Any())
            {
                try
                {
                    // ChooseTenderPlan throws when the dialog is not confirmed, and the catch maps
                    // that, like any other exception from the choice, to null.
                    planFromEis = tenderPlans.Several()
                        ? ChooseTenderPlan(tenderPlans)
                        : tenderPlans.First();
                }
                catch (Exception)
                {
                    planFromEis = null;
                }
            }
            return planFromEis;
        }

        private async Task<ПланГрафикЗакупок> FindTenderPlansInEis(Заказчик заказчик)
        {
            var tenderPlanService = serviceFactory.GetTenderPlan20Service();
            // Loads every ЕИС plan for the customer regardless of year, and shows an info message
            // when there are none.
            var tenderPlans = await Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() => tenderPlanService.GetEISTenderPlans(заказчик), "Загружаем планы-графики из ЕИС"));
            if (!tenderPlans.WithEnumerable().Any())
            {
                new MessageView().Info("Для данного заказчика не найдено планов-графиков", "");
                return null;
            }
            // Keeps only plans whose year has no local plan for this customer. Each check starts
            // its own task and blocks on Result, so the checks run one after another. If they are
            // all removed, a different message is shown.
            tenderPlans = tenderPlans.Where(pg => !Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() => serviceFactory.GetTenderPlan20Service().GetId(pg.Год, заказчик))).Result.HasValue).ToList();
            if (!tenderPlans.WithEnumerable().Any())
            {
                new MessageView().Info("Для данного заказчика все планы-графики уже загружены", "");
                return null;
            }
            try
            {
                // One remaining plan is returned without a dialog. With several, a cancelled
                // dialog throws and null is returned.
                return tenderPlans.Several() ? ChooseTenderPlan(tenderPlans) : tenderPlans.First();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private ПланЗакупок223 ChoosePurchasePlan223(List<ПланЗакупок223> purchasePlans223)
        {
            // Lists the plans with registry number, year and ЕИС version, keyed by Id.
            var dialog = new GenericListView<ПланЗакупок223>();
            dialog.Setup(new ColumnBuilder<ПланЗакупок223>()
                .String("Реестровый номер ПЗ223", x => x.РеестровыйНомер)
                .String("Год", x => x.ОтчетныйГод.ToString())
                .String("Версия", x => x.ВерсияЕИС.ToString()), x => x.Id);
            dialog.Caption = "Выберите необходимый ПЗ223 для загрузки";
            dialog.Fill(purchasePlans223);
            dialog.ShowDialog();
            // Any result other than OK throws instead of returning null, so callers must catch to
            // handle a cancel.
            if (dialog.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                throw new Exception("ПЗ223 не выбран");
            }

            // Only the first selected row is returned.
            return dialog.Result.First();
        }

        private ПланГрафикЗакупок ChooseTenderPlan(List<ПланГрафикЗакупок> tenderPlans)
        {
            // Same dialog pattern as ChoosePurchasePlan223, with the year taken from Год.
            // Cancelling throws "ПГ не выбран", which FindTenderPlanInEis and FindTenderPlansInEis
            // catch and turn into null.
            var dialog = new GenericListView<ПланГрафикЗакупок>();
            dialog.Setup(new ColumnBuilder<ПланГрафикЗакупок>()
                .String("Реестровый номер ПГ", x => x.РеестровыйНомер)
                .String("Год", x => x.Год.ToString())
                .String("Версия", x => x.ВерсияЕИС.ToString()), x => x.Id);
            dialog.Caption = "Выберите необходимый ПГ для загрузки";
            dialog.Fill(tenderPlans);
            dialog.ShowDialog();
            if (dialog.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                throw new Exception("ПГ не выбран");
            }

            return dialog.Result.First();
        }
    }
}
