/*
 * Builds and wires the presenters, views and controllers for the ПланЗакупок223,
 * ПланГрафикЗакупок, КБК, Заказчик and Поставщик dictionaries, the ОКПД2 classifier, two analytics
 * screens and the sending of documents to ЕИС. Most public creators follow one path: build a view,
 * give it and services from serviceFactory to a presenter, pass callbacks that lead back into this
 * factory, then return the presenter through RegisterInFormManager. The ОКПД2 creators first look
 * up an existing presenter in formManager by id and reuse it. The ЕИС senders get delegates rather
 * than finished objects, so each presenter, view or XML generator is built only when the
 * controller asks for it. DownloadPurchasePlan223 runs a chain of awaits: choose a Заказчик, fetch
 * the plans not yet stored for it, then open an editor on the chosen plan.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Presentation.Filters;
using Costs.Presentation.Forms.Аналитики;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.Forms.ПланГрафик20.ПланГрафикЗакупокList;
using Costs.Presentation.Forms.ПланЗакупок223Forms;
using Costs.Presentation.Forms.Справочники;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.Presenters.Dictionary;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View;
using Costs.Presentation.View.Editors;
using Costs.Presentation.View.ОтправкаНаООС;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Statistic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Xpo;
using DocumentFormat.OpenXml.Wordprocessing;
using Mirivex.Excel.NPOI;
using Costs.Domain.ПЗ223;
using Costs.Domain.Закупки;
using Costs.Domain.ServerInteraction;
using Costs.Domain.ПГ20;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты;
using Costs.Presentation.View.Dictionary;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using DevExpress.Data.Browsing;
using DevExpress.Data.Filtering;

namespace Costs.Presentation
{
    partial class UIFactory :
        IUIFactory,
        Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider,
        Forms.Аналитики.АналитикаЭкономия.IPresenterProvider,
        Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
        /// <summary>
        /// Given to the ПланЗакупок223 dictionary presenter as its download action. It ends
        /// silently when no Заказчик is chosen or FindPurchasePlan223InEis yields no plan.
        /// Otherwise it opens an editor on the plan that came from the service.
        /// </summary>
        private async void DownloadPurchasePlan223(Func<bool?, IAggregateRootEditor<ПланЗакупок223>> purchasePlan223EditorProvider)
        {
            Заказчик заказчик = await ChooseЗаказчик();

            if (заказчик == null)
            {
                return;
            }

            ПланЗакупок223 план = await FindPurchasePlan223InEis(заказчик);

            if (план == null)
            {
                return;
            }

            // The Заказчик is set here, before StartEdit, so the editor gets a plan already tied
            // to the Заказчик that was chosen.
            план.Заказчик = заказчик;

            // The provider is called with false, and its editor starts editing the in-memory plan
            // rather than one loaded by id.
            var purchasePlan223Editor = purchasePlan223EditorProvider.Invoke(false);
            purchasePlan223Editor.StartEdit(план);
        }

        /// <summary>
        /// Returns null in three cases: the service gives no plans, every plan already has a stored
        /// id, or choosing between several plans throws. Otherwise it returns the single remaining
        /// plan or the one the user chose.
        /// </summary>
        private async Task<ПланЗакупок223> FindPurchasePlan223InEis(Заказчик заказчик)
        {
            IPurchasePlan223Service purchasePlan223Service = serviceFactory.GetPurchasePlan223Service();

            // StartNew moves the blocking ProgressForm wait off the calling context, and the await
            // then resumes here with the service result.
            var plans = await Task.Factory.StartNew(() => ProgressForm.WaitOrDefault(() =>
            {
                return purchasePlan223Service.GetEISPurchasePlans223(заказчик);
            }, "Загружаем планы закупок 223-ФЗ из ЕИС"));

            // With no plans at all, the user gets an info message and the caller gets null.
            if (!plans.WithEnumerable().Any())
            {
                new MessageView().Info("Для данного заказчика не найдено планов закупок по 223-ФЗ", "");
                return null;
            }

            plans = plans.Where(pz => !Task.Factory.StartNew(
                () => ProgressForm.WaitOrDefault(
                    () => serviceFactory.GetPurchasePlan223Service().GetId(pz.ОтчетныйГод, заказчик))).Result.HasValue).ToList();

            if (!plans.WithEnumerable().Any())
            {
                new MessageView().Info("Для данного заказчика все планы закупок по 223-ФЗ уже загружены", "");
                return null;
            }

            try
            {
                // Several picks the path: more than one plan goes to the chooser, exactly one is
                // returned directly. Any exception from the chooser becomes null.
                return plans.Several() ? ChoosePurchasePlan223(plans) : plans.First();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The presenter gets a creator for new-plan presenters, CreatePurchasePlan223 and
        /// DownloadPurchasePlan223 as callbacks, and the Npoi reports service. Editing depends on
        /// the update permission for ПланЗакупок223.
        /// </summary>
        public virtual IDictionaryPresenter<ПланЗакупок223> CreatePurchasePlan223Dictionary()
        {
             var view = new Forms.ПланЗакупок223Forms.ПланЗакупок223List.PurchasePlan223DictionaryView(moduleSettings);

             var presenter = new Costs.Presentation.Forms.ПланЗакупок223Forms.ПланЗакупок223List.PurchasePlan223DictionaryPresenter(KnownPresenters.PurchasePlan223Dictionary.Id,
                                                            view, serviceFactory,
                                                            add => CreatePurchasePlan223Presenter(),
                                                            new MessageView(),
                                                            CreatePurchasePlan223,
                                                            DownloadPurchasePlan223, GetОтчетыNpoiService());

            presenter.AllowEdit = IsAllowedToUpdate<ПланЗакупок223>(); 

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// Built the same way as the ПланЗакупок223 dictionary, but it gets DownloadTenderPlan and
        /// the converter service for a new year in place of the reports service.
        /// </summary>
        public virtual IDictionaryPresenter<Domain.ПГ20.ПланГрафикЗакупок> CreateTenderPlan20Dictionary()
        {
            var view = new Forms.ПланГрафик20.ПланГрафикЗакупокList.TenderPlan20DictionaryView(moduleSettings);

            var presenter = new Costs.Presentation.Forms.ПланГрафик20.ПланГрафикЗакупокList.TenderPlan20DictionaryPresenter(KnownPresenters.TenderPlan20Dictionary.Id,
                                                            view, serviceFactory,
                                                            add => CreateCurrentTenderPlanPresenter(),
                                                            new MessageView(),
                                                            CreateTenderPlan,
                                                            DownloadTenderPlan, serviceFactory.GetПгПзНаНовыйГодConverterRemoteService());

            presenter.AllowEdit = IsAllowedToUpdate<Domain.ПГ20.ПланГрафикЗакупок>();

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// Unlike the dictionaries, this presenter is returned without RegisterInFormManager. It
        /// gets the shared eventBus.
        /// </summary>
        public ValidationFailsResultPresenter CreateValidationFailsResultPresenter(IValidationFailsView getValidationFailsView)
        {
            return new ValidationFailsResultPresenter(KnownPresenters.ValidationFailsResult.Id, getValidationFailsView, eventBus);
        }

        /// <summary>
        /// Opens the Заказчик editor modally for the entity id, with the Организация tab active.
        /// </summary>
        private void OpenЗаказчикEditor(Forms.FormManagers.EntityIdOpenArgs args)
        {
            Presenters.Editors.IЗаказчикEditor initator = CreateЗаказчикEditor();
            View.Editors.ЗаказчикEditViewTab активнаяВкладка = View.Editors.ЗаказчикEditViewTab.Организация;
            initator.ModalEdit(args.EntityId, активнаяВкладка);
        }

        /// <summary>
        /// Items are edited through CreateКБКEditor. AllowEdit is set to true with no permission
        /// check.
        /// </summary>
        public virtual IDictionaryPresenter<КБК> CreateКБКDictionary()
        {
            var presenter = new ModalItemEditorDictionaryPresenter<КБК>(KnownPresenters.КБКDictionary.Id, new View.Dictionary.КБКDictionaryView(this.GetВидРасходаService()),
                serviceFactory.GetКБКService(), CreateКБКEditor);

            presenter.AllowEdit = true;

            return RegisterInFormManager(presenter);
        }


        /// <summary>
        /// The first delegate builds a new ОтправкаИзвещенияView, its UI mapper and a factory for
        /// attached-file views, each wired to the file service. The second builds the view with
        /// information on cancelling the supplier choice.
        /// </summary>
        private IОтправкаИзвещенияController CreateОтправкаИзвещенияController()
        {
            return new ОтправкаИзвещенияController(new MessageView(), () =>
                {
                    var извещениеView = new ОтправкаИзвещенияView();
                    return new ОтправкаИзвещенияPresenter(
                        new ИзменениеВИзвещенииUIMapper(извещениеView), извещениеView, () =>
                            new ПрикрепленныйФайлEditView { FileControl = { FileService = serviceFactory.GetFileService() } },
                        new MessageView());
                }, 
                () =>
                {
                    var view = new ИнформацияОбОтменеОпределенияПоставщикаView();
                    // Init gets serviceFactory before the view is returned, so the view has its
                    // services the moment the controller shows it.
                    view.Init(serviceFactory);
                    return view;
                }, 
                CreateIntegrationFacade(),
                GetExportValidator(), serviceFactory.GetUploadTaskService(), CreateИсторияВыгрузокPresenter, serviceFactory.GetFileService());
        }

        /// <summary>
        /// Each call to the controller's delegates builds a new presenter with its own view, and a
        /// new ЗапросЦенXmlGenerator bound to the file service.
        /// </summary>
        private IОтправкаЗапросаЦенController CreateОтправкаЗапросаЦенController()
        {
            return new ОтправкаЗапросаЦенController(() => new ОтправкаЗапросаЦенPresenter(
                new ОтправкаЗапросаЦенView(), () => new ПрикрепленныйФайлEditView { FileControl = { FileService = serviceFactory.GetFileService() } },
                new MessageView())
            , () => new ЗапросЦенXmlGenerator(this.serviceFactory.GetFileService())
            , new MessageView(), serviceFactory.GetUploadTaskService(), CreateИсторияВыгрузокPresenter, serviceFactory.GetFileService(), serviceFactory.GetПоискКТРУService());
        }

        /// <summary>
        /// A new validator is built on every call, so the notice controller and the contract
        /// service each hold their own instance.
        /// </summary>
        private EisExportValidator GetExportValidator()
        {
            return new EisExportValidator(serviceFactory.GetСпособЗакупкиService(), serviceFactory.GetКтруLookupService(), serviceFactory.GetПоискКТРУService(),
                GetТиповойКонтрактAggregator(), ServiceFactory.GetОкпд2Service(), GetОргПравоваяФормаСправочникLookupService());
        }

        /// <summary>
        /// Gets the same validator, upload-task service and history presenter creator as the notice
        /// controller, plus a creator for the presenter that matches specifications.
        /// </summary>
        private IОтправкаКонтрактаВЕисService CreateОтправкаКонтрактаВЕисService()
        {
            return new ОтправкаКонтрактаВЕисService(GetMessageView(), CreateIntegrationFacade(),
                GetExportValidator(), serviceFactory.GetUploadTaskService(), CreateИсторияВыгрузокPresenter, serviceFactory.GetFileService(),
                CreateСоответствиеСпецификацийPresenter, serviceFactory.GetПоискКТРУService());
        }

        private СоответствиеСпецификацийPresenter CreateСоответствиеСпецификацийPresenter()
        {
            return new СоответствиеСпецификацийPresenter(
                new СоответствиеСпецификацийView(),new MessageView());
        }

        /// <summary>
        /// закупка is captured by two callbacks. One guesses an исполнение's ordinal number from
        /// all исполнения of the Контракт. The other finds the first ЭтапыИсполнения item for which
        /// IsSameЭтап holds and returns its text. That text is null when Контракт is null or no
        /// этап matches.
        /// </summary>
        private ОтправкаИнформацииОбИсполненииКонтрактаView CreateОтправкаИнформацииОбИсполненииКонтрактаView(Domain.Закупки.Закупка закупка)
        {
            return new ОтправкаИнформацииОбИсполненииКонтрактаView(CreateОтправкаИсполненияService(), new MessageView(), CreateИсторияВыгрузокPresenter,
                исполнение => ИсполнениеParamsGuess.GuessOrdinalNumber(исполнение, закупка.With(x => x.Контракт).ВсеИсполнения), this.serviceFactory.GetИсполнениеModificationService(), GetТипДокументаИсполненияКонтрактаService(),
                x => закупка.Контракт?.ЭтапыИсполнения.FirstOrDefault(xx => x.IsSameЭтап(xx))?.ToString(), GetСтатьяCachedService());
        }


        /// <summary>
        /// A read-only picker of Заказчик: AllowEdit is false, the add callback returns null and
        /// the second callback does nothing.
        /// </summary>
        public virtual IDictionaryPresenter<Заказчик> CreateReadOnlyЗаказчикDictionary(IЗаказчикService заказчикService, bool canCancel)
        {
            var dictionaryView = new View.Dictionary.ЗаказчикDictionaryView();
            // Reflection reads the non-public instance field openButton declared on DictionaryView
            // and hides that button. If the field is missing, GetField returns null and the
            // GetValue call throws.
            ControlHelper.SetVisible((BarItem)typeof(DictionaryView).GetField("openButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dictionaryView), false);

            // When cancelling is not allowed, the close box and control box are removed and the
            // cancel button, if there is one, is disabled. The window then cannot be dismissed
            // through those controls.
            if (!canCancel)
            {
                dictionaryView.CloseBox = false;
                dictionaryView.ControlBox = false;
                if (dictionaryView.CancelButton != null)
                {
                    ((System.Windows.Forms.Control)dictionaryView.CancelButton).Enabled = false;
                }
            }

            _ = serviceFactory.GetUtilityService().GetLicenseInfo().License;

            var presenter = new Presenters.Dictionary.ЗаказчикDictionaryPresenter(KnownPresenters.ReadOnlyЗаказчикDictionary.Id,
                dictionaryView, заказчикService, serviceFactory.GetUtilityService(),
                () => null, _ => { }) { AllowEdit = false };

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// The view and the presenter both get this factory, which serves as their provider of the
        /// РасшифровкаЛимита presenter and of activation.
        /// </summary>
        public virtual АналитикаПоЛимитамPresenter CreateАналитикаПоЛимитам2Presenter()
        {
            var view = new АналитикаПоЛимитамView(moduleSettings, this);

            var presenter = new АналитикаПоЛимитамPresenter(KnownPresenters.АналитикаПоЛимитам2.Id, view,
                serviceFactory.GetАналитикаПоЛимитамRemoteService(), this);

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// The presenter goes through RegisterSingletone under its constant id, with a creator
        /// lambda. Its закупки open in a CreateЗакупкаEditor with the filter Все.
        /// </summary>
        Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenter Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider.GetPresenter()
        {
            return formManager.RegisterSingletone(Forms.Аналитики.АналитикаЭкономия.РасшифровкаЛимитаPresenter.PresenterIdConstant,
                    () => new Forms.Аналитики.АналитикаЭкономия.РасшифровкаЛимитаPresenter(new Forms.Аналитики.АналитикаЭкономия.РасшифровкаЛимитаView(),
                    () => CreateЗакупкаEditor(false, 
                    PredefinedЗакупкаDtoFilter.Все, false, null)));
        }

        /// <summary>
        /// Activation goes straight to formManager, so the analytics screens can bring an existing
        /// presenter to the front.
        /// </summary>
        void Forms.Аналитики.АналитикаЭкономия.IPresenterProvider.Activate(IPresenter presenter)
        {
            formManager.Activate(presenter);
        }

        /// <summary>
        /// The view turns a код into a description. A null or empty код gives an empty string. So
        /// does a код with no element, or an element whose Описание is null.
        /// </summary>
        public virtual IDictionaryPresenter<Domain.Справочники.Поставщик> CreateПоставщикDictionary()
        {
            var view = new View.Dictionary.ПоставщикDictionaryView(
                код =>
                {
                    if (string.IsNullOrEmpty(код))
                    {
                        return string.Empty;
                    }
                    return GetОргПравоваяФормаСправочникLookupService().GetЭлемент(код)?.Описание ?? string.Empty;
                });
            // Each call of the import delegate builds a new import view, plus a MessageView tied
            // to that view.
            var presenter = new Costs.Presentation.View.Dictionary.ПоставщикDictionaryPresenter(this, KnownPresenters.ПоставщикDictionary.Id, view, 
                            serviceFactory.GetПоставщикService(), () =>
                            {
                                var customizableImportFromExcelView = new CustomizableImportFromExcelView();
                                return new ПоставщикCustomizableImportFromExcelPresenter(customizableImportFromExcelView, new MessageView(customizableImportFromExcelView));
                            })
            { AllowEdit = IsAllowedToUpdate<Domain.Справочники.Поставщик>() 
            };

            return RegisterInFormManager( presenter);
        }

        public virtual КлассификаторPresenter CreateОКПД2_КПЕС2008Presenter(PresenterId id)
        {
            // Doesn't search ЕИС at once and shows the КТРУ column. The overload at 316 differs
            // only by hiding that column.
            return CreateОКПД2_КПЕС2008Presenter(id, false, true);
        }

        public virtual КлассификаторPresenter CreateОКПД2_КПЕС2008PresenterWithoutKTRU(PresenterId id)
        {
            return CreateОКПД2_КПЕС2008Presenter(id, false, false);
        }

        /// <summary>
        /// The law mode comes from the module settings: ФЗ_223 maps to Закон223, ФЗ_44 maps to
        /// Закон44, and any other value keeps ВсеЗаконы.
        /// </summary>
        public virtual КлассификаторPresenter CreateОКПД2_КПЕС2008Presenter(PresenterId id, bool искатьСразуВЕис, bool показыватьКолонкуКТРУ)
        {
            var lawMode = Costs.Tools.Okpd2LawMode.ВсеЗаконы;
            switch (moduleSettings.ИспользуемыйЗакон)
            {
                case Mirivex.Domain.Standard_1_2.Закон.ФЗ_223:
                    lawMode = Costs.Tools.Okpd2LawMode.Закон223;
                    break;
                case Mirivex.Domain.Standard_1_2.Закон.ФЗ_44:
                    lawMode = Costs.Tools.Okpd2LawMode.Закон44;
                    break;
            }
            return CreateОКПД2_КПЕС2008Presenter(id, lawMode, искатьСразуВЕис, показыватьКолонкуКТРУ);
        }

        /// <summary>
        /// A null id means the default ОКПД2 id. When a КлассификаторPresenter with that id is
        /// already registered, it is returned as it is, and the law mode and flags passed in here
        /// have no effect. The `as` cast gives null for a presenter of another type, and then a new
        /// one is built.
        /// </summary>
        public virtual КлассификаторPresenter CreateОКПД2_КПЕС2008Presenter(PresenterId id, Okpd2LawMode lawMode, bool искатьСразуВЕИС = false, bool показыватьКолонкуКТРУ = true)
        {
            var OKDPDPresenter = formManager.FindPresenterById(id ?? KnownPresenters.ОКПД2.Id) as КлассификаторPresenter;

            if (OKDPDPresenter != null)
            {
                return OKDPDPresenter;
            }

            OKDPDPresenter = CreateОКПД2_КПЕС2008Presenter(id, GetOkpdViewOptions(serviceFactory.GetOKPDSearchService(), serviceFactory.GetПоискКТРУService(), lawMode, искатьСразуВЕИС, показыватьКолонкуКТРУ));
            // A new presenter joins the event bus before it is registered in the form manager.
            eventBus.RegisterКлассификаторToEventBus(OKDPDPresenter);
            return RegisterInFormManager(OKDPDPresenter);
        }

        private ОКПДViewOptions GetOkpdViewOptions(IOKPDSearchService searchService, IПоискКТРУService поискКТРУService, Okpd2LawMode lawMode, bool искатьСразуВЕис, bool показыватьКолонкуКТРУ)
        {
            return new ОКПДViewOptions(lawMode)
            {
                OKPDSearchService = searchService,
                ПоискКТРУService = поискКТРУService,
                ИскатьСразуВЕис = искатьСразуВЕис,
                ПоказыватьКолонкуКТРУ = показыватьКолонкуКТРУ
            };
        }

        /// <summary>
        /// The view gets the options, the recommendation presenter creator, the model contract
        /// aggregator, the Окпд2 service and warehouse, and a creator for the web ОКПД presenter.
        /// This overload neither registers the presenter nor reuses one; the overload at 334 does
        /// that.
        /// </summary>
        public КлассификаторPresenter CreateОКПД2_КПЕС2008Presenter(PresenterId id, ОКПДViewOptions viewOptions)
        {
            var OKDPD2View = new Costs.Tools.ОКПД2View(viewOptions, CreateРекомендацияПоПостановлениюPresenter, GetТиповойКонтрактAggregator(),
                ServiceFactory.GetОкпд2Service(), GetОкпд2WarehouseНсиService().Warehouse, 
                ()=> CreateWebОкпдPresenter(false))
            {
                Text = KnownPresenters.ОКПД2.Title
            };
            return new КлассификаторPresenter(id ?? KnownPresenters.ОКПД2.Id, OKDPD2View);
        }

        public Forms.Аналитики.ПоПоставкамИОплатам.АналитикаПоПоставкамИОплатамPresenter CreateАналитикаПоПоставкамИОплатам()
        {
            var view = new АналитикаПоПоставкамИОплатамView(moduleSettings, this);
            // The filter is built over the view's ГодЗаказчикFilter and the закупка service, and
            // the instance is not kept here.
            new ЗакупкаEntityFilter(serviceFactory.GetЗакупкаService(), view.ГодЗаказчикFilter);

            // An id of 0 is ignored. Otherwise each call builds a new закупка editor: ro true
            // opens the закупка read-only through StartView, false opens it through StartEdit.
            Action<int, bool> openClient = (id, ro) =>
            {
                if (id == 0)
                {
                    return;
                }

                var закупкаEditor = CreateЗакупкаEditor(false,
                    PredefinedЗакупкаDtoFilter.Все, false, null);

                if (ro)
                {
                    закупкаEditor.StartView(id);
                }
                else
                {
                    закупкаEditor.StartEdit(id);
                }
            };

            var presenter = new Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам.АналитикаПоПоставкамИОплатамPresenter(
                KnownPresenters.АналитикаПоПоставкамИОплатам.Id, view, openClient, ServiceFactory.GetАналитикаПоПоставкамИОплатамService());

            return RegisterInFormManager(presenter);
        }
    }
}
