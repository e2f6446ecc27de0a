/*
 * Builds the editor for ПланГрафикЗакупок and its nested editors. CreateCurrentTenderPlanPresenter
 * creates one view, connects lookups and list presenters to its wrappers, and passes the same
 * year-numbering function and aggregator to the positions list and to every group of особые
 * закупки. Nested editors, views and mappers are created through delegates, so each dialog gets
 * fresh instances built from the year and customer data sources current at that moment. Export
 * goes through a controller that is wrapped in a license-checking proxy unless IAmDeveloper is
 * set. The remaining members build a log-id picker, a nullable Статья lookup, and modal editors
 * for Подразделение and КБК.
 */
using Costs.ClientApi;
using Costs.Domain.ПГ20;
using Costs.Domain.Лимиты;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.ПланГрафикЗакупокExport;
using Costs.Presentation.ПланГрафикЗакупокExport.Views;
using Costs.Presentation.ПланГрафикExport;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Editors;
using Costs.Presentation.View.ListControls;
using Costs.Controls;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Clr;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.GenericListView;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Helpers;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Справочники;
using Costs.Domain;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.Forms.FormManagers;
using Costs.Tools;
using Costs.Presentation.Forms.Аналитики;
using Costs.Presentation.Forms.ПланГрафик;

namespace Costs.Presentation
{
    using Costs.Eis.Upload;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using Costs.ClientApi.Core;
    using System.ComponentModel;
    using Mirivex.Excel.NPOI;
    using Costs.Statistic;
    using Costs.Domain.ИКЗInfo;
    using Avira.FileDownloader;
    using Component = System.ComponentModel.Component;
    using Mirivex.Clr.Standard;
    using ПланОплатыОсобойППГ = Costs.Domain.ПГ.ПланОплатыОсобойППГ;
    using IPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IPresenterProvider;
    using IРасшифровкаЛимитаPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider;

    internal partial class UIFactory : IUIFactory,
        IРасшифровкаЛимитаPresenterProvider,
        IPresenterProvider,
        IAggregateRootEditorFactory
    {
        /// <summary>
        /// Fills a modal grid with the extractor's UniqueTaggedIds, captioned with the tag, and
        /// lets the user choose which logged id to extract data for.
        /// </summary>
        public IDataFromLogsExtractor GetDataFromLogsExtractor(string tag)
        {
            var extractor = new DataFromLogsExtractor(tag);
            var grid = new GenericListView<string>();
            grid.Setup(new ColumnBuilder<string>().String("Log id", x => x), x => x, false);
            grid.Fill(extractor.UniqueTaggedIds);
            grid.Caption = tag;
            grid.ShowDialog();
            // Any dialog result other than OK returns null and leaves the extractor uninitialised,
            // so callers must handle a null result.
            if (grid.DialogResult != DialogResult.OK) return null;
            // Only the first selected id is passed to InitWith; any further selected rows are
            // ignored.
            extractor.InitWith(grid.Result.First());
            return extractor;
        }

        public IAggregateRootEditor<ПланГрафикЗакупок> CreateCurrentTenderPlanPresenter()
        {
            var editView = new TenderPlan20EditView();
            var заказчикPresenter = CreateЗаказчикLookupController(editView.Заказчик.View, editView);
            заказчикPresenter.AsyncFilling = true;

            editView.Заказчик.InnerDataSource = заказчикPresenter;


            // Highest Номер among the view's особые закупки with the given ГодРазмещенияИзвещения.
            // Concat(new int[1]) adds a 0, so Max always has an element and returns 0 for a year
            // with no matches. Example: numbers 3 and 7 in that year give 7; no rows give 0.
            Func<int, int> максНомерИтоговых =
                год =>
                    editView.ОсобыеЗакупки.Value.Where(п => п.ГодРазмещенияИзвещения == год)
                            .Select(п => п.Номер)
                        .Concat(new int[1])
                        .Max();

            // Same rule for the plan positions. ToList takes a snapshot of the wrapper's current
            // value before filtering.
            Func<int, int> максНомерПозиции =
                год =>
                    editView.ПозицииWrapper.Value.ToList().Where(п => п.ГодРазмещенияИзвещения == год)
                            .Select(п => п.Номер)
                        .Concat(new int[1])
                        .Max();

            // The next number is one above the larger of both maxima, so positions and особые
            // закупки share one sequence per year. Example: max 4 among особые and 9 among
            // positions gives 10, and an empty year gives 1. The lambdas read the view when they
            // are called, not when they are created.
            Func<int, int> новыйНомерПоГоду = год => Math.Max(максНомерИтоговых(год), максНомерПозиции(год)) + 1;

            // One aggregator instance, built over the customer and year data sources, is shared by
            // the positions presenter and the editor.
            var aggregator = new ИспользованоФинОбеспечениеAggregator(serviceFactory.GetЗакупкаService(),
                editView.Заказчик, editView.Год);

            // The editor-factory lambda runs on every add or edit and builds a new position editor
            // from the view's current year, customer and the shared numbering function.
            var позицииПГPresenter = new ПозицииПланГрафика20ListPresenter(
                editView.ПозицииПланГрафика20ListControl,
                new MessageView(),
                () =>
                    CreateПозицияПланГрафика20Editor(editView.Год, editView.Заказчик, новыйНомерПоГоду, ServiceFactory.GetОкпд2Service()),
                IsAllowedToUpdate<ПланГрафикЗакупок>(),
                IsAllowedToUpdate<Costs.Domain.Закупки.Закупка>(), serviceFactory.GetЗакупкаService(),
                aggregator, editView.Год, ModuleSettings);

            // The ИКЗ generator factory reads z?.ИКУ, so a null customer passes a null ИКУ rather
            // than throwing. The history presenter is passed as a method group and is created on
            // demand.
            TenderPlan20Editor editor = new TenderPlan20Editor(editView, позицииПГPresenter,
                new TenderPlan20UIMapper(editView), serviceFactory.GetTenderPlan20Service(),
                new MessageView(),
                CreateПланГрафикЗакупокExportController(editView),
                CreateИсторияВыгрузокPresenter,
                new ПланГрафикЗакупокMergeFacade(() => new ПланГрафикЗакупокMergeTypeView()),
                new ПозицииПланГрафикаЗакупокКопированиеPresenter(),
                ModuleSettings,
                z => new ИКЗDomainGeneratorППГ20(z?.ИКУ), GetОргПравоваяФормаСправочникLookupService(), aggregator, GetОтчетыNpoiService());
            // Binds the positions wrapper to the collection owned by the list presenter, so both
            // the view and the presenter work on the same data.
            editView.ПозицииWrapper.InnerDataSource = позицииПГPresenter.CollectionDataSource;
            editView.УтвердилWrapper.View.ImmediateFill = false;
            // The responsible-person lookup loads from the service when it fills asynchronously.
            // AllowNull lets the field stay empty.
            editView.УтвердилWrapper.InnerDataSource =
                new LookupEditDataSource<ОтветственноеЛицо>(() => serviceFactory.GetОтветственноеЛицоService().GetAll(),
                    editView.УтвердилWrapper.View, CreateОтветственноеЛицоDictionary) {AsyncFilling = true}.AllowNull();


            SenderИтоговыеПозицииAddedOrEditedStatistics<ОсобаяЗакупкаПланаГрафикаЗакупок> sender =
                new SenderИтоговыеПозицииAddedOrEditedStatistics<ОсобаяЗакупкаПланаГрафикаЗакупок>("Entity",
                    nameof(ОсобаяЗакупкаПланаГрафикаЗакупок));


            // Each call binds one wrapper to one ТипОсобойЗакупки, and every group uses the shared
            // numbering function. The callbacks capture the local editor, which is already
            // assigned above before any list edit can fire them.
            InitОсобыеЗакупки(editView.МалыйОбъемДо600ЕПWrapper,
                ТипОсобойЗакупки.ЗакупкиУчрежденийКультурыДо600,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.МалыйОбъемДо600Wrapper,
                ТипОсобойЗакупки.ЗакупкиДо600,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.УслугиПоРемонтуПомещенийWrapper,
                ТипОсобойЗакупки.УслугиПоСодержаниюПомещений,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.СлужебнаяКомандировкаWrapper,
                ТипОсобойЗакупки.СлужебнаяКомандировка,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.УслугиПреподавателяИЭкскурсоводаWrapper,
                ТипОсобойЗакупки.УслугиПреподавателяИЭкскурсовода,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.ОбработкаСтатистическихДанныхWrapper,
                ТипОсобойЗакупки.ОбработкаСтатистическихДанных,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.ДоступКБазамWrapper,
                ТипОсобойЗакупки.ДоступКСпециализированнымБазамДанных,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.ЛекарственныеСредства2022Wrapper,
                ТипОсобойЗакупки.ЛекарстваПоМедицинскимПоказаниям2022,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            InitОсобыеЗакупки(editView.ЕдинственныйПоставщикWrapper,
                ТипОсобойЗакупки.ЕдинственныйПоставщикЧ12Ст93,
                editView.Год,
                editView.Заказчик,
                sender,
                новыйНомерПоГоду,
                () => editor.OnОсобаяЗакупкаEdited());

            return RegisterInFormManager(editor);
        }

        /// <summary>
        /// The changes presenter is created lazily, with the plan view as its owner, each time the
        /// controller asks for it.
        /// </summary>
        private IПланГрафикЗакупокExportController CreateПланГрафикЗакупокExportController(TenderPlan20EditView editView)
        {
            IПланГрафикЗакупокExportController controller = new ПланГрафикЗакупокExportController(new MessageView(),
                CreateEisAuthenticationParamsValidatorPresenter(), CreateIntegrationFacade(),
                serviceFactory.GetUploadTaskService(), serviceFactory.GetTenderPlan20Service(),
                () => CreateTenderPlan20ChangesPresenter(editView), serviceFactory.GetFileService());
            // The proxy implements the same interface, so the editor does not know whether a
            // license check applies. The demo license manager is scoped to ТипЗагрузки.ПланГрафик.
            if (!IAmDeveloper)
                controller = new ПланГрафикЗакупокExportControllerLicenseCheckingProxy(controller,
                    CreateDemoLicenseManager(ТипЗагрузки.ПланГрафик));
            return controller;
        }

        private IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor CreateМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor()
        {
            // Passes factories rather than instances, so each mass edit gets a new params view and
            // a mapper bound to that view.
            return new МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor(() => new МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsEditView(),
                view => new МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20ParamsUIMapper(view));
        }

        private ПланГрафикЗакупокChangesPresenter CreateTenderPlan20ChangesPresenter(TenderPlan20EditView owner)
        {
            // Setting Owner ties the dialog to the plan view. Год is read from the owner so the
            // presenter follows the plan's year.
            var view = new ПланГрафикЗакупокChangesView() {Owner = owner};
            view.ПрикрепленныеДокументыWrapper.InnerDataSource =
                new SimpleFillValueObjectListPresenter<ПрикрепленныйДокументПланаГрафикаЗакупок>(view.ПрикрепленныеДокументыWrapper.View,
                    () =>
                    {
                        // A new document view is created for each edit, and its FileService is
                        // assigned before the presenter wraps it.
                        var fileControl = new ПрикрепленныйДокументПланаГрафикаЗакупокEditView();
                        fileControl.FileControl.FileService = serviceFactory.GetFileService();
                        return new ПрикрепленныйДокументПланаГрафикаЗакупокModalEditorPresenter(fileControl,
                            new ПрикрепленныйДокументПланаГрафикаЗакупокUIMapper(fileControl));
                    }, true).CollectionDataSource;
            // Pair editor and mass-edit editor are built per changes presenter, so they are not
            // shared between dialogs.
            return new ПланГрафикЗакупокChangesPresenter(view, new MessageView(), CreateПозицияПланГрафикаЗакупокPairEditor(), CreateМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor(),
                owner.Год);
        }

        private IПозицияПланаГрафикаЗакупокPairEditor CreateПозицияПланГрафикаЗакупокPairEditor()
        {
            return new ПозицияПланаГрафикаЗакупокPairEditor(
                () => new ПозицияПланаГрафикаЗакупокPairEditView(),
                view => new ПозицияПланаГрафикаЗакупокPairUIMapper(view), new MessageView()
                );
        }

        /// <summary>
        /// Creates a list presenter for one group of особые закупки. Its item editors get the
        /// group's type, year, customer and numbering function, and its DataEdited events are
        /// forwarded to the plan editor.
        /// </summary>
        private void InitОсобыеЗакупки(DataSourceWrapperBad<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl> dataSourceWrapper, ТипОсобойЗакупки типИтоговойПозиции, IDataSource<int> годПГ, IDataSource<Заказчик> заказчикDataSource,
            SenderИтоговыеПозицииAddedOrEditedStatistics<ОсобаяЗакупкаПланаГрафикаЗакупок> senderStatistics, Func<int, int> получениеНовогоНомераПоГоду, Action dataEdited)
        {
            var presenter =
                new ОсобаяЗакупкаValueObjectListPresenter(dataSourceWrapper.View,
                    () => CreateОсобаяЗакупкаПГEditor(типИтоговойПозиции, годПГ, заказчикDataSource, получениеНовогоНомераПоГоду), true);

            // Null-conditional invoke means a null dataEdited callback simply drops the
            // notification.
            presenter.DataEdited += (a, b) => dataEdited?.Invoke();

            // The wrapper's data comes from the presenter's collection, so rows added through the
            // dialog appear in the view.
            dataSourceWrapper.InnerDataSource = presenter.CollectionDataSource;
        }

        private IModalExtendedEditor<ОсобаяЗакупкаПланаГрафикаЗакупок>
            CreateОсобаяЗакупкаПГEditor(ТипОсобойЗакупки типИтоговойПозиции, IDataSource<int> годПГ,
                IDataSource<Заказчик> заказчикDataSource, Func<int, int> получениеНовогоНомераПоГоду)
        {
            // A new view, and with it a new payment-plan list and organizer lookup, is created for
            // every editor instance.
            var editView = CreateОсобаяЗакупкаПланаГрафикаЗакупокEditView(годПГ);

            // The mapper receives the group's ТипОсобойЗакупки. The customer editor factory and
            // service let the dialog create a customer from inside the item editor.
            return new ОсобаяЗакупкаПланаГрафикаЗакупокEditor(editView,
                new ОсобаяЗакупкаПланаГрафикаЗакупокUIMapper(editView, типИтоговойПозиции),
                () => CreateЗаказчикEditor(), serviceFactory.GetЗаказчикService(), заказчикDataSource, получениеНовогоНомераПоГоду, new MessageView());
        }

        private IОсобаяЗакупкаПланаГрафикаЗакупокEditView CreateОсобаяЗакупкаПланаГрафикаЗакупокEditView(IDataSource<int> годПг)
        {
            var editView = new ОсобаяЗакупкаПланаГрафикаЗакупокEditView(годПг, GetВидРасходаService());
            // Columns must be set up before the presenter is attached below. This view passes
            // false where CreateИтоговаяПозицияПГEditView passes true.
            editView.ПланОплатыWrapper.View.InitColumns(элементЛимитаTransformerProvider, moduleSettings, false);

            var presenter = new SimpleFillValueObjectListPresenter<ПланОплатыОсобойППГ>(
                editView.ПланОплатыWrapper.View,
                () => CreateПланОплатыОсобойЗакупкиEditor(годПг), true);
            // The centralised-purchase organisation lookup accepts null, so the field may be left
            // empty.
            editView.УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper.InnerDataSource = CreateОрганизаторТорговLookupController(editView.УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper.View).AllowNull();
            // The payment-plan collection reaches the view through ToSetDataSource, not directly
            // as at 264.
            editView.ПланОплатыWrapper.InnerDataSource = presenter.CollectionDataSource.ToSetDataSource();

            return editView;
        }

        private IИтоговаяПозицияПГEditView CreateИтоговаяПозицияПГEditView(IDataSource<int> годПг)
        {
            var editView = new ИтоговаяПозицияПГEditView();

            editView.ПланОплатыОсобойППГWrapper.View.InitColumns(элементЛимитаTransformerProvider, moduleSettings, true);

            // One wrapper is created per view and captured by the factory lambda, so every
            // payment-plan editor opened from this view receives the same instance.
            var planыOplatyDSWrapper = new DataSourceWrapper<ICollection<ПланОплатыОсобойППГ>>();

            var presenter = new SimpleFillValueObjectListPresenter<ПланОплатыОсобойППГ>(
                editView.ПланОплатыОсобойППГWrapper.View,
                () => CreateПланОплатыОсобойППГEditor(planыOplatyDSWrapper, годПг), true);

            editView.ПланОплатыОсобойППГWrapper.InnerDataSource = presenter.CollectionDataSource.ToSetDataSource();

            return editView;
        }

        /// <summary>
        /// Virtual, so subclasses can replace how Статья lookups are set up. The service query runs
        /// through a delegate each time the lookup fills, and AllowNull permits an empty choice.
        /// </summary>
        public virtual void SetupNullableСтатьяDataSourceWrapper(DataSourceWrapper<Статья> dataSourceWrapper,
            ILookupView<Статья> control)
        {
            dataSourceWrapper.InnerDataSource =
                new LookupEditDataSource<Статья>(() => serviceFactory.GetСтатьяService().GetAll(), control,
                    CreateСтатьяDictionary).AllowNull();
        }

        private IModalEditor<Подразделение> CreateПодразделениеEditor()
        {
            var editView = new ПодразделениеEditView();
            // The parent-department lookup loads all departments through a read-only dictionary
            // with a tree organizer, and allows no parent.
            var лпWrapper = new LookupEditDataSource<Подразделение>(() => serviceFactory.GetПодразделениеService().GetAll(),
                editView.ГлавноеПодразделение,
                CreateПодразделениеReadOnlyDictionary
                , new DXLookupControlПодразделение.Organizer()).AllowNull();

            // Validate runs HierarchyHelper.HasLoop on the edited department. If choosing a parent
            // would create a cycle, for example A under B while B is under A, it returns the error
            // text and the entity is not accepted.
            var editor = new ModalPersistingEntityEditor<Подразделение>(
                editView,
                new ПодразделениеUIMapper(editView.Название, лпWrapper),
                serviceFactory.GetПодразделениеService()) {Validate = x => !HierarchyHelper.HasLoop(x) ? ValidationResult.Ok : ValidationResult.Error("Нарушена ацикличность! Необходимо выбрать другое родительское подразделение!")};

            return editor;
        }


        /// <summary>
        /// Wraps a single ValidationResult in a ValidationFailsResult and raises it through
        /// formManager with a null sender and the caption "Ошибки".
        /// </summary>
        private void ShowErrors(ValidationResult vr)
        {
            var vfr = new ValidationFailsResult();
            vfr.AddValidationResult(vr);
            formManager.RaiseErrors(null, new ErrorsEventArgs(vfr, "Ошибки"));
        }

        /// <summary>
        /// Plain persisting modal editor with no extra validation, so saving goes straight to the
        /// КБК service.
        /// </summary>
        private IModalEditor<КБК> CreateКБКEditor()
        {
            var editView = new КБКView();

            var editor = new ModalPersistingEntityEditor<КБК>(
                editView, new КБКUIMapper(editView), serviceFactory.GetКБКService());
            return editor;
        }
    }
}
