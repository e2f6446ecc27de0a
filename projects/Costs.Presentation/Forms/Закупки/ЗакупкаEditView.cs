/*
 * Binds the purchase editor form's controls to the data sources that the presenter reads and
 * writes. The constructor creates each source in one of three ways: over a control on this form,
 * by reusing a field that the embedded notice control already owns, or as a holder with no control
 * for values the form keeps but does not show. Stage check boxes decide which tabs are visible. A
 * constructor flag, fixed for the life of the form, chooses between the simplified and the
 * extended contract page. Registry and plan numbers are held by one manager object whose
 * properties this class passes through. The form also subscribes itself on the event bus to
 * changes of customers, suppliers and customer payment details, and to validation rows.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using CefSharp;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.Контракты;
using Costs.Domain.НпаПоСтатье14;
using Costs.Domain.Справочники;
using Costs.NetUtils;
using Costs.Presentation;
using Costs.Presentation.Forms.Закупки.Shared;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.Editors;
using Costs.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Forms.Закупки
{
    // ReSharper disable once InheritdocConsiderUsage
    /// <summary>
    /// Форма редактирования закупки.
    /// </summary>
    public partial class ЗакупкаEditView : EditorViewBase, Costs.Presentation.Forms.Закупки.IЗакупкаEditView, IЗакупкаMappingView, IПланированиеЗакупкиView, IПланированиеЗакупкиMappingView, IПроведениеЗакупкиMappingView, IИнформацияОбИнтеграцииСООСEditView, IИнформацияОбИнтеграцииСООСMappingView, IBusEventListener<EntityChangedEventArgs<Заказчик>>, IBusEventListener<EntityChangedEventArgs<Поставщик>>, IBusEventListener<SomeEntityDeletedEvent<ПлатежныеРеквизитыЗаказчика>>, IBusEventListener<EntityChangedEventArgs<ПлатежныеРеквизитыЗаказчика>>, IBusEventListener<ValidationInfoRowEvent>
    {
        /// <summary>
        /// Built over the procurement-method data source, so it works from the method currently
        /// chosen on the form; the ЗакупкаEntityOpenerProvider property exposes it read-only.
        /// </summary>
        private readonly ЗакупкаEntityOpenerProvider _закупкаEntityOpenerProvider;
        /// <summary>
        /// When invoked, brings the notice tab to the front of the main tab control.
        /// </summary>
        private readonly LambdaViewNavigator _извещениеViewNavigator;
        /// <summary>
        /// When invoked, selects the contract tab. The page it selects depends on
        /// упрощеннаяПанельКонтракта, which is readonly, so it is the same page on every call.
        /// </summary>
        private readonly LambdaViewNavigator _контрактViewNavigator;
        /// <summary>
        /// Holds the registry-number and plan-link data sources. The pass-through properties such
        /// as РеестровыйНомерЗакупки read from it, so they carry a value only after the constructor
        /// has called the manager's Set methods.
        /// </summary>
        private readonly ОЗакупкеDataSourceManager _оЗакупкеMan;
        private Mirivex.Controls.ControlWrappers.EnumDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПComboDataSourceEnum;
        private IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПComboDataSource;
        /// <summary>
        /// Created by the factory delegate passed to the constructor, which receives the customer
        /// lookup control and this view; the Заказчик property returns it.
        /// </summary>
        private ЗаказчикLookupEditDataSource заказчикLookupDataSource;
        private AutoCompletePresenter autoCompletePresenter;
        private DataSourceWrapper<КонкурснаяДокументация> конкурснаяДокументацияWrapper;
        /// <summary>
        /// Presenter that edits this view; the constructor shown does not assign it.
        /// </summary>
        public ЗакупкаEditor Presenter;
        // ReSharper disable once RedundantDefaultMemberInitializer
        private DataSourceWrapper<ПреференцииИТребования> преимуществаТребованияЗапретыWrapper;
        // ReSharper disable once NotNullMemberIsNotInitialized
        private IКонкурентныеПроцедурыЗакупкаMappingView _конкурентныеПроцедурыЗакупкаMappingView;
        /// <summary>
        /// Assigned in the constructor from the designer's autoCompleteControl, after
        /// InitializeComponent has created that control.
        /// </summary>
        public readonly IAutoCompleteControl AutoCompleteControl;
        private bool предоставлениеКонкурснойДокументацииPageVisible;
        private bool validateButtonVisible;
        /// <summary>
        /// The four stage check boxes, in the order planned, conducted, contract, price request.
        /// The cancel box is not in this array.
        /// </summary>
        private CheckEdit[] checkEdits;
        /// <summary>
        /// The constructor reads its Заказчики and ОтветственноеЛицо flags to show or hide those
        /// two lookups.
        /// </summary>
        private readonly Costs.Infrastructure.Настройки.IModuleSettings _moduleSettings;
        /// <summary>
        /// Given a tree mode, builds the tree of procurement methods that feeds the method combo.
        /// </summary>
        private readonly Func<СпособыЗакупкиTreeMode, List<TreeNode<СпособЗакупки>>> способыЗакупкиTreeBuilder;
        /// <summary>
        /// Nothing assigns this before the constructor's first call to the tree builder, so the
        /// first tree is built for the enum's default value.
        /// </summary>
        private СпособыЗакупкиTreeMode текущийСпособыЗакупкиTreeMode;
        /// <summary>
        /// Fixed at construction. It picks the contract page for the navigator and for the
        /// visibility source, picks which contract edit control is initialised, and is passed to
        /// SwitchсФормыПрямыхДоговоровMode.
        /// </summary>
        private readonly bool упрощеннаяПанельКонтракта;
        /// <summary>
        /// Taken once from the service factory of the UI factory passed to the constructor.
        /// </summary>
        private readonly Costs.ClientApi.ExternalServices.Interfaces.IFileService fileService;

        private Func<IUIFactory> _uiProvider;
        /// <summary>
        /// Presenter for the attached-files list. It is built with the procurement-method source
        /// and the contract-basis source.
        /// </summary>
        private Mirivex.Presentation.ListPresenters.SimpleFillValueObjectListPresenter<ПрикрепленныйФайлВЗакупке> прикрепленныеФайлыPresenter;
        /// <summary>
        /// Wraps a SaveFileDialog that the constructor creates for it.
        /// </summary>
        private Costs.Tools.FilePresenter filePresenterФайлы;
        private Costs.Domain.PurchasePart prevPurchasePart;
        private bool initialized;
        private bool _кодПоступленияПланОплатыКонтрактаAllowed;

        /// <summary>
        /// Builds the form and the data sources over its controls. The presenter is attached later
        /// by Init; the factory binds the remaining inner data sources after this constructor.
        /// </summary>
        public ЗакупкаEditView(IUIFactory ui, Costs.Infrastructure.Настройки.IModuleSettings moduleSettings,
            Func<СпособыЗакупкиTreeMode, List<TreeNode<СпособЗакупки>>> способыЗакупкиTreeBuilder,
            Func<ILookupView<Заказчик>, IView, ЗаказчикLookupEditDataSource> заказчикLookupControllerCreator,
            IEventBus eventBus, Costs.Domain.ServerInteraction.PredefinedЗакупкаDtoFilter filter, bool упрощеннаяПанельКонтракта)
        {
            // Must run first. Every control used below, such as lookups, stage boxes and tab
            // pages, is created here, and a later call would hand null controls to the data
            // sources.
            InitializeComponent();
            _moduleSettings = moduleSettings;
            this.способыЗакупкиTreeBuilder = способыЗакупкиTreeBuilder;
            this.упрощеннаяПанельКонтракта = упрощеннаяПанельКонтракта;
            fileService = ui.ServiceFactory.GetFileService();
            filePresenterФайлы = new FilePresenter(new SaveFileDialog());
            AutoCompleteControl = autoCompleteControl;

            // Procurement method tree; a method missing from the current tree is embedded into it.
            СпособЗакупки = new Costs.Presentation.Presenters.DataSources.СпособЗакупкиDataSource(способРазмещенияComboTreeBox, способыЗакупкиTreeBuilder(текущийСпособыЗакупкиTreeMode));
            способРазмещенияComboTreeBox.TreeNodesEmbedder = GetСпособыЗакупкиTreeEmbedder;
            // From this point on, every change of the procurement method is routed to
            // СпособЗакупки_ValueChanged.
            СпособЗакупки.ValueChanged += СпособЗакупки_ValueChanged;

            // The factory delegate gets both the lookup control and this view, so the customer
            // source is tied to this form.
            заказчикLookupDataSource = заказчикLookupControllerCreator(заказчикLookupControl, this);
            // The responsible-person source wraps the lookup control directly, with no factory.
            ОтветственноеЛицо = new DataSourceWrapperBad<ОтветственноеЛицо, DXLookupControlОтветственноеЛицо>(ответственноеЛицоLookupControl);
            InitОснованиеЗаключенияКонтрактаЕП();

            // Receives the same method source as the combo, so both see one current method.
            _закупкаEntityOpenerProvider = new ЗакупкаEntityOpenerProvider(СпособЗакупки);
            _извещениеViewNavigator = new LambdaViewNavigator(() => mainTabControl.SelectedTabPage = xtraTabPageИзвещение);
            // The ternary is evaluated each time the lambda runs, but the flag is readonly, so the
            // result never changes.
            _контрактViewNavigator = new LambdaViewNavigator(() => mainTabControl.SelectedTabPage =
                упрощеннаяПанельКонтракта ? контрактУпрощенныйTabPage : контрактTabPage);

            // Stages of the purchase: each stage box shows its tab.
            ЗакупкаПланируется = new CheckEditDataSource(этапЗакупкиControl.ПланируетсяCheckEdit);
            ЗакупкаПроводится = new CheckEditDataSource(этапЗакупкиControl.ПроведенаCheckEdit);
            ЗаключенКонтракт = new CheckEditDataSource(этапЗакупкиControl.КонтрактCheckEdit);
            // The cancel box has a data source but no tab visibility source, and it is left out of
            // checkEdits.
            ЗакупкаОтменена = new CheckEditDataSource(этапЗакупкиControl.ОтменаCheckEdit);
            ЭтапЗапросаЦен = new CheckEditDataSource(этапЗакупкиControl.ЗапросЦенCheckEdit);
            // Each visibility source links one tab page to one stage check box: planning shows the
            // notice tab, and conducting shows the conducting page inside the notice control.
            ПланированиеTabVisibleValueSource = new PageVisibleDateSource(xtraTabPageИзвещение, этапЗакупкиControl.ПланируетсяCheckEdit);
            ПроведениеTabVisibleValueSource = new PageVisibleDateSource(извещениеControl1.ПроведениеTabPage, этапЗакупкиControl.ПроведенаCheckEdit);
            // the editor shows the contract tab through this source: in the simplified form that tab is the simplified page
            КонтрактTabVisibleValueSource = new PageVisibleDateSource(упрощеннаяПанельКонтракта ? контрактУпрощенныйTabPage : контрактTabPage, этапЗакупкиControl.КонтрактCheckEdit);
            // The simplified page always gets its own source on the contract box. In simplified
            // mode that page is therefore driven by two sources: this one and
            // КонтрактTabVisibleValueSource.
            КонтрактУпрощенныйTabVisibleValueSource = new PageVisibleDateSource(контрактУпрощенныйTabPage, этапЗакупкиControl.КонтрактCheckEdit);
            ЗапросЦенTabVisibleValueSource = new PageVisibleDateSource(запросЦенTabPage, этапЗакупкиControl.ЗапросЦенCheckEdit);
            // Only the planning visibility source has a ValueChanged handler attached here.
            ПланированиеTabVisibleValueSource.ValueChanged += PvdsПланирование_ValueChanged;
            // The array is filled before AddCheckStateChanger is called below.
            checkEdits = new[]
            {
                этапЗакупкиControl.ПланируетсяCheckEdit, этапЗакупкиControl.ПроведенаCheckEdit,
                этапЗакупкиControl.КонтрактCheckEdit, этапЗакупкиControl.ЗапросЦенCheckEdit
            };
            AddCheckStateChanger();
            этапЗакупкиControl.StateChanged += ЭтапЗакупкиControl_StateChanged;
            // The contract box also refreshes the execution tab, in addition to its own tab
            // visibility source.
            этапЗакупкиControl.КонтрактCheckEdit.CheckStateChanged += (s, e) => UpdateИсполнениеTabVisibility();

            // These wrappers start with no inner source, and reading through them finds nothing
            // until one is bound. The integration wrapper uses this form itself as its mapping
            // view.
            ПланированиеЗакупкиWrapper = new DataSourceWrapper<ПланированиеЗакупки>();
            ПроведениеЗакупкиWrapper = new DataSourceWrapper<ПроведениеЗакупки>();
            ИнформацияОбИнтеграцииСОССWrapper = new DataSourceWrapperBad<ИнформацияОбИнтеграцииСООС, IИнформацияОбИнтеграцииСООСMappingView>(this);
            ПользовательскиеУведомленияWrapper = new DataSourceWrapperBad<ICollection<ПользовательскоеУведомление>, IValueObjectListView<ПользовательскоеУведомление>>(пользовательскоеУведомлениеListControl);

            // The notice control owns these fields.
            ОКВЭДWrapper = извещениеControl1.ОКВЭДWrapper;
            ЭлектронноТорговаяПлощадкаWrapper = извещениеControl1.ЭлектронноТорговаяПлощадкаWrapper;
            Примечание = извещениеControl1.Примечание;
            РазмещаетсяВЕдинойИнформационнойСистеме = извещениеControl1.РазмещаетсяВЕдинойИнформационнойСистеме;
            СрокиПоставки = извещениеControl1.СрокиПоставки;
            СрокИсполненияКонтракта = извещениеControl1.СрокИсполненияКонтракта;
            ОбщественноеОбсуждениеОбязательно = извещениеControl1.ОбщественноеОбсуждениеОбязательно;
            NewВозможностьОдностороннегоОтказа = извещениеControl1.NewВозможностьОдностороннегоОтказа;
            НпаПоСтатье14Wrapper = new DataSourceWrapperBad<ICollection<НпаПоСтатье14ДляИзвещения>, IНпаПоСтатье14View>(извещениеControl1.ПреимуществаControl);
            // a notice begun on the card holds no acts, as a new ПланированиеЗакупки does (an empty list, not none)
            НпаПоСтатье14Wrapper.InnerDataSource = new DummyDataSource<ICollection<НпаПоСтатье14ДляИзвещения>>(new List<НпаПоСтатье14ДляИзвещения>());
            // Receives the notice's publication date source and the method source built above, so
            // both must exist before this line.
            ПреимуществаТребованияЗапретыPresenter = new ПреимуществаТребованияЗапретыPresenter(извещениеControl1.ПреимуществаControl,
                ui.CreateHccPresenter(), ui.ServiceFactory.GetСпособЗакупкиService(), new КодСпособаЗакупкиВЕисResolver(),
                извещениеControl1.ДатаПубликации, СпособЗакупки);
            // The wrapper's inner source is the presenter itself, so values flow through the
            // presenter.
            преимуществаТребованияЗапретыWrapper = new DataSourceWrapper<ПреференцииИТребования>(ПреимуществаТребованияЗапретыPresenter);

            // Values the form keeps without showing them.
            ТипПланаГрафика = new DummyDataSource<ТипПланаГрафика>();
            Статья15 = new DummyDataSource<ОссобенностиЗакупкиСтатья15?>();
            СрокиПоставкиВДнях = new DummyDataSource<int?>();
            ЦенаКонтрактаЭТП = new DummyDataSource<decimal?>();
            ЦенаКонтрактаЭТПИзвещения = new DummyDataSource<decimal?>();
            EisXmlId = new DummyDataSource<long?>();
            EisContractGuid = new DummyDataSource<string>();
            ПланированиеCache = new DummyDataSource<ПланированиеЗакупкиCache>();
            ВремяПопыткиОтправкиВЕис = new DummyDataSource<DateTime?>();
            ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc = new DummyDataSource<DateTime?>();
            // Reads and writes the toolbar check item's Checked property on each access; no
            // separate value is stored.
            ОтправлятьВнешнийНомерПозиции = new LambdaDataSource<bool>(() => barCheckItemОтправлятьВнешнийНомер.Checked,
                v => barCheckItemОтправлятьВнешнийНомер.Checked = v);
            // Bound to the check box that pauses loading.
            ПриостановитьЗагрузку = new CheckEditDataSource(checkEditПриостановитьЗагрузку);

            // Registry numbers on the EIS page, paired with the same fields of the info page.
            _оЗакупкеMan = new ОЗакупкеDataSourceManager();
            _оЗакупкеMan.SetЕисРеестровыйНомер(new StringDataSourceEx(реестровыйНомерTextBox));
            _оЗакупкеMan.SetЕисРеестровыйНомерКонтракта(new StringDataSourceEx(реестровыйНомерКонтрактаTextEdit));
            // Each plan-schedule field gets GetСвязьСПгVisible and each plan-of-purchases field
            // gets GetСвязьСПзVisible. The number within the schedule is an int?
            // (NullIntDataSource), while the number within the plan of purchases is a long?
            // (NullLongDataSource), matching the properties that expose them.
            _оЗакупкеMan.SetЕисРеестровыйНомерПланаГрафикаЯвный(new StringDataSourceEx(textBoxНомерПГ), GetСвязьСПгVisible);
            _оЗакупкеMan.SetЕисНомерПозицииВПланГрафике(new StringDataSourceEx(номерПозицииВПланГрафикеTextBox), GetСвязьСПгVisible);
            _оЗакупкеMan.SetЕисНомерЗакупкиВРамкахППГ(new NullIntDataSource(номерВРамкахППГTextEdit), GetСвязьСПгVisible);
            _оЗакупкеMan.SetЕисНомерЗакупкиВРамкахППЗ(new NullLongDataSource(textEditНомерВРамкахППЗ), GetСвязьСПзVisible);
            _оЗакупкеMan.SetЕисИКЗ(new StringDataSourceEx(икзTextEdit), GetСвязьСПгVisible);
            _оЗакупкеMan.SetЕисНомерПланаЗакупок(new StringDataSourceEx(textEditНомерПз), GetСвязьСПзVisible);

            // Built after ОснованиеЗаключенияКонтрактаЕПValueSource and СпособЗакупки exist,
            // because it receives both.
            прикрепленныеФайлыPresenter = GetПрикрепленныеФайлыPresenter(ui, прикрепленныеФайлыListControl, СпособЗакупки, ОснованиеЗаключенияКонтрактаЕПValueSource);

            // Exactly one of the two contract edit controls is initialised, chosen by the same
            // flag the navigator and visibility source use.
            if (упрощеннаяПанельКонтракта)
                InitКонтрактУпрощенныйEditControl(ui);
            else
                InitКонтрактРасширенныйEditControl(ui);
            SwitchсФормыПрямыхДоговоровMode(упрощеннаяПанельКонтракта);

            // Version-not-passed and selected-action changes from the EIS send control go to this
            // form's handlers.
            отправкаНаООСControl.ВерсияНеПрошедшаяКонтрольChanged += ОтправкаНаООСControl_ВерсияНеПрошедшаяКонтрольChanged;
            отправкаНаООСControl.ВыбранноеДействиеChanged += ОтправкаНаООСControl_ВыбранноеДействиеChanged;
            PartsEventsBind();
            // Load is forwarded as LoadStart. The null-conditional call lets Load pass with no
            // subscriber.
            Load += (s, e) => LoadStart?.Invoke(this, e);
            Shown += ЗакупкаEditViewShown;
            // Save maps to FireOkClicked, Close to FireCancelClicked, and Check to
            // validateButton_Click.
            simpleButtonSaveЗакупка.Click += (s, e) => FireOkClicked();
            simpleButtonЗакрыть.Click += (s, e) => FireCancelClicked();
            simpleButtonПроверить.Click += validateButton_Click;

            // The customer and responsible-person lookups are shown or hidden according to the
            // module settings.
            SetЗаказчикVisible(moduleSettings.Заказчики);
            SetОтветственноеЛицоVisible(moduleSettings.ОтветственноеЛицо);

            // Subscribes this form as both the view and the listener for five event types, one for
            // each IBusEventListener in the class declaration.
            eventBus.SubscribeViewToEventBus<EntityChangedEventArgs<Заказчик>>(this, this);
            eventBus.SubscribeViewToEventBus<EntityChangedEventArgs<Поставщик>>(this, this);
            eventBus.SubscribeViewToEventBus<SomeEntityDeletedEvent<ПлатежныеРеквизитыЗаказчика>>(this, this);
            eventBus.SubscribeViewToEventBus<EntityChangedEventArgs<ПлатежныеРеквизитыЗаказчика>>(this, this);
            eventBus.SubscribeViewToEventBus<ValidationInfoRowEvent>(this, this);
        }

        /// <summary>
        /// The fields below are created and laid out by InitializeComponent; the constructor and
        /// properties only read them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик заказчикLookupControl;
        private Mirivex.Controls.DXLookupControls.DXLookupControlОтветственноеЛицо ответственноеЛицоLookupControl;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraTab.XtraTabControl mainTabControl;
        /// <summary>
        /// Extended contract page. The navigator and КонтрактTabVisibleValueSource target it only
        /// when упрощеннаяПанельКонтракта is false.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage контрактTabPage;
        private КонтрактEditControl контрактEditControl;
        private Costs.Presentation.View.Controls.ЭтапЗакупкиControl этапЗакупкиControl;
        private Mirivex.Controls.NavBarChecker navBarChecker;
        private DevExpress.XtraTab.XtraTabPage файлыXtraTabPage;
        private Costs.Presentation.View.Editors.ФайлыListControl прикрепленныеФайлыListControl;
        private DevExpress.XtraLayout.LayoutControl topLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОсновныеСвойстваЗакупки;
        private DevExpress.XtraLayout.LayoutControlItem заказчикLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem ответственноеЛицоLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Mirivex.Controls.AutoComplete.AutoCompleteControl autoCompleteControl;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem24;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// Backing control for ОтправлятьВнешнийНомерПозиции.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemОтправлятьВнешнийНомер;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem31;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageЕИС;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraEditors.ButtonEdit реестровыйНомерКонтрактаTextEdit;
        private DevExpress.XtraEditors.TextEdit номерПозицииВПланГрафикеTextBox;
        private DevExpress.XtraEditors.TextEdit textBoxНомерПГ;
        private DevExpress.XtraEditors.TextEdit икзTextEdit;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupЕисTabs;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЗагрузкаИзЕис;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОтправкаВЕис;
        private Costs.Presentation.View.ОтправкаНаООС.ОтправкаНаООСControl отправкаНаООСControl;
        private DevExpress.XtraEditors.SimpleButton загрузитьButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemHint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupСвязьСПгг;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupСвязьСПг;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.ButtonEdit реестровыйНомерTextBox;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem33;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem35;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private Mirivex.Controls.HintButton hintButtonРеестровыйНомерЗакупки;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРеестровыйНомерЗакупки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРеестровыйНомерЗакупкиHint;
        private Mirivex.Controls.HintButton hintButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageУведомления;
        private Costs.Presentation.View.ListControls.ПользовательскоеУведомлениеListControl пользовательскоеУведомлениеListControl;
        private Mirivex.Controls.TreeComboLookupControls.СпособЗакупкиTreeComboControl способРазмещенияComboTreeBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСпособЗакупки;
        /// <summary>
        /// Simplified contract page. It always has its own visibility source, and in simplified
        /// mode it is also the navigation target and the page of КонтрактTabVisibleValueSource.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage контрактУпрощенныйTabPage;
        private КонтрактУпрощенныйEditControl контрактУпрощенныйEditControl;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemНомерТиповогоКонтракта;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem38;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraEditors.TextEdit номерВРамкахППГTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem номерЗакупкиВРамказППГlayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem номерЗакупкиВРамкахППГemptySpaceItem;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageФк;
        private Costs.Presentation.Forms.Закупки.ВыгрузкаФк.ВыгрузкаФкControl выгрузкаФкПереключательControl;
        private Costs.Presentation.Forms.Закупки.ВыгрузкаФк.ВыгрузкаФкControl выгрузкаФкПечатнаяФормаControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageИсполнение;
        private DevExpress.XtraLayout.LayoutControl layoutControlИсполнениеTab;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыИсполненияControl документыИсполненияControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraEditors.TextEdit textEditОплачено;
        private DevExpress.XtraEditors.TextEdit textEditПоставлено;
        private DevExpress.XtraEditors.TextEdit textEditЗаключено;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem43;
        private DevExpress.XtraEditors.TextEdit textEditИспПоставщик;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraEditors.TextEdit textEditИспНомерКонтракта;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraEditors.TextEdit textEditИспИнн;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem44;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem45;
        private DevExpress.XtraEditors.TextEdit textEditИспДатаКонтракта;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraEditors.TextEdit textEditИспРегНом;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraEditors.TextEdit textEditИспВнутрНомер;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИспВнутрНомер;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem46;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupСвязьСПз;
        private DevExpress.XtraLayout.LayoutControl layoutControl9;
        private DevExpress.XtraEditors.TextEdit textEditНомерВРамкахППЗ;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEditНомерПз;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem47;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        /// <summary>
        /// Backing control for ПриостановитьЗагрузку.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditПриостановитьЗагрузку;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private System.Windows.Forms.CheckBox checkBoxТолькоРеестровыеНомераИИдентификаторы;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckBoxЧ16С4223ФЗ;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemЧ16С4223ФЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboBoxEditЧ16С4223ФЗ;
        private DevExpress.XtraEditors.TextEdit textEditОплаченоСУчетомВозвратов;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОплаченоСУчетомВозвратов;
        private DevExpress.XtraEditors.TextEdit textEditСтатусИсполнения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСтатусИсполнения;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraTab.XtraTabPage запросЦенTabPage;
        private Costs.Presentation.Forms.Закупки.Извещения.ЗапросЦенControl запросЦенControl;
        private System.Windows.Forms.CheckBox checkBoxArticle15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemArticle15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCbArticle15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemArticle15;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageИзвещение;
        /// <summary>
        /// Embedded notice control. Many of this form's sources, such as ОКВЭД, Примечание,
        /// delivery terms, places of delivery, criteria and publication date, belong to it.
        /// </summary>
        private Costs.Presentation.Forms.Закупки.Извещения.ИзвещениеControl извещениеControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageИнфоОЗакупке;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private Costs.Presentation.Forms.Закупки.ИнфаОЗакупке.ИнфоОЗакупкеPageControl инфоОЗакупкеPageControl1;
        /// <summary>
        /// Its Enabled state is what OkEnabled reads and writes.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveЗакупка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonПроверить;
        /// <summary>
        /// SetValidateButtonVisible hides or shows this layout item, not the button itself.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПроверить;
        private DevExpress.XtraEditors.SimpleButton simpleButtonЗакрыть;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Costs.Presentation.View.Editors.ЗакупкаToolTipsPanel закупкаToolTipsPanel1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGrid;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditОснование;
        private DevExpress.XtraLayout.LayoutControlItem основаниеЗаключенияLayoutItem;
        private DevExpress.XtraEditors.LabelControl labelControlОтветственноеЛицо;
        private DevExpress.XtraEditors.LabelControl labelControlОснованиеЗаключения;
        private DevExpress.XtraEditors.LabelControl labelControlСпособЗакупки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСпособLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОснованиеЗаключенияLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОтветственноеЛицоLabel;
        private DevExpress.XtraEditors.CheckEdit checkBoxЗагрузитьИсполнение;
        private DevExpress.XtraEditors.CheckEdit checkBoxЗагрузитьКонтракт;
        private DevExpress.XtraEditors.CheckEdit checkBoxЗагрузитьПроведение;
        private DevExpress.XtraEditors.CheckEdit checkBoxЗагрузитьИзвещение;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        /// <summary>
        /// Доступна ли кнопка сохранения.
        /// </summary>
        public bool OkEnabled
        {
            // No flag is stored; both accessors work directly on the save button's Enabled
            // property.
            get
            {
                return simpleButtonSaveЗакупка.Enabled;
            }

            set
            {
                simpleButtonSaveЗакупка.Enabled = value;
            }
        }
        /// <summary>
        /// Wired to the Проверить button in the constructor; raises ValidateClicked with empty
        /// event args.
        /// </summary>
        private void validateButton_Click(object sender, System.EventArgs e)
        {
            ValidateClicked.Invoke(this, new EventArgs());
        }

        private void SetValidateButtonVisible(bool v)
        {
            // Toggles the layout item, so the button's slot in the layout changes along with it.
            layoutControlItemПроверить.SetVisible(v);
        }

        public IDataSource<string> РеестровыйНомерЗакупки
        {
            get
            {
                // Passes through to the manager, which got this text box source from the
                // constructor.
                return _оЗакупкеMan.РеестровыйНомерЗакупки;
            }
        }

        /// <summary>
        /// A holder with no control, created in the constructor. The value is kept with the form
        /// but never shown.
        /// </summary>
        public IDataSource<ТипПланаГрафика> ТипПланаГрафика
        {
            get;
            private set;
        }

        public IDataSource<string> НомерПозицииВПланГрафике
        {
            get
            {
                // Passes through to the manager. Its source was registered together with
                // GetСвязьСПгVisible.
                return _оЗакупкеMan.НомерПозицииВПланГрафике;
            }
        }

        // ReSharper disable once InheritdocConsiderUsage
        public IDataSource<bool> ОтправлятьВнешнийНомерПозиции { get; private set; }

        /// <summary>
        /// Assigned in the constructor over checkEditПриостановитьЗагрузку.
        /// </summary>
        public IDataSource<bool> ПриостановитьЗагрузку { get; private set; }

        public IDataSource<string> РеестровыйНомерПланаГрафикаЯвный
        {
            get
            {
                // Passes through to the manager. The explicit plan-schedule number was registered
                // with GetСвязьСПгVisible.
                return _оЗакупкеMan.РеестровыйНомерПланаГрафикаЯвный;
            }
        }

        public event EventHandler<CheckResultEventArgs<string>> OnValidateРеестровыйНомерПланаГрафикаЯвный = delegate { }; // with no handler the check succeeds

        /// <summary>
        /// Returns the provider built over the method source in the constructor.
        /// </summary>
        public IЗакупкаEntityOpenerProvider ЗакупкаEntityOpenerProvider
        {
            get
            {
                return _закупкаEntityOpenerProvider;
            }
        }

        /// <summary>
        /// Raised from the form's Load event through the handler attached in the constructor.
        /// </summary>
        public event System.EventHandler LoadStart;

        public IDataSource<Заказчик> Заказчик
        {
            get
            {
                // Returns the source made by the customer lookup factory delegate.
                return заказчикLookupDataSource;
            }
        }

        /// <summary>
        /// Unlike most sources here it has a public setter, so it can be replaced after
        /// construction; the constructor starts it as a holder with no control.
        /// </summary>
        public IDataSource<long?> EisXmlId { get; set; }

        /// <summary>
        /// Get-only auto-property, so only the constructor can assign it; there it gets a holder
        /// with no control.
        /// </summary>
        public IDataSource<string> EisContractGuid { get; }

        private DataSourceWrapper<Контракт> КонтрактWrapper { get; set; }
        private DataSourceWrapper<Контракт> КонтрактУпрощенныйWrapper { get; set; }

        private DataSourceWrapper<ЗапросЦен> ЗапросЦенWrapper { get; set; }

        public IDataSource<System.Collections.Generic.ICollection<СтоимостнойКритерийОценкиКонкурс>> СтоимостныеКритерииОценки
        {
            get
            {
                // Every read goes through the notice's evaluation-criteria control, so the
                // returned source belongs to that control.
                return извещениеControl1.КритерииОценкиControl.DataSources.СтоимостныеКритерииОценки;
            }
        }

        /// <summary>
        /// Нестоимостные критерии оценки.
        /// </summary>
        public IDataSource<System.Collections.Generic.ICollection<НестоимостнойКритерийОценкиКонкурс>> НестоимостныеКритерииОценки
        {
            get
            {
                return извещениеControl1.КритерииОценкиControl.DataSources.НестоимостныеКритерииОценки;
            }
        }

        public IDataSource<bool?> ПредусмотреноОказаниеКонсультационныхУслуг
        {
            get
            {
                // Also taken from the evaluation-criteria control in the notice.
                return извещениеControl1.КритерииОценкиControl.DataSources.ПредусмотреноОказаниеКонсультационныхУслуг;
            }
        }

        /// <summary>
        /// Created empty in the constructor; the presenter reads planning data through whatever
        /// inner source is bound later.
        /// </summary>
        public DataSourceWrapper<ПланированиеЗакупки> ПланированиеЗакупкиWrapper
        {
            get;
            private set;
        }

        public DataSourceWrapper<ПроведениеЗакупки> ПроведениеЗакупкиWrapper
        {
            get;
            private set;
        }

        public void SetКодПоступленияVisible(bool visible)
        {
            // Visibility of the receipt code is handled entirely by the notice control.
            извещениеControl1.SetКодПоступленияVisible(visible);
        }

        /// <summary>
        /// Wraps the user notifications list control; created in the constructor with no inner
        /// source.
        /// </summary>
        public DataSourceWrapperBad<System.Collections.Generic.ICollection<ПользовательскоеУведомление>, IValueObjectListView<ПользовательскоеУведомление>> ПользовательскиеУведомленияWrapper
        {
            get;
            private set;
        }

        /// <summary>
        /// Assigned in the constructor from the notice control's ОКВЭД wrapper, not created here.
        /// </summary>
        public DataSourceWrapperBad<string, Costs.Presentation.View.Controls.КлассификаторSelectMultipleControl> ОКВЭДWrapper
        {
            get;
            private set;
        }

        public IDataSource<string> РеестровыйНомерКонтракта
        {
            get
            {
                // Passes through to the manager, which got this contract registry number source
                // from the constructor.
                return _оЗакупкеMan.РеестровыйНомерКонтракта;
            }
        }

        public IDataSource<System.Collections.Generic.ICollection<МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр
        {
            get
            {
                // Places of delivery with their KLADR codes come from the notice control.
                return извещениеControl1.МестаПоставкиИКодыКладр;
            }
        }

        public IDataSource<System.Collections.Generic.ICollection<НпаПоСтатье14ДляИзвещения>> НпаПоСтатье14
        {
            get
            {
                // Returns the wrapper itself, typed as a plain data source. Right after
                // construction its inner source is the empty list.
                return НпаПоСтатье14Wrapper;
            }
        }

        public DataSourceWrapperBad<System.Collections.Generic.ICollection<НпаПоСтатье14ДляИзвещения>, Costs.Presentation.Presenters.Presenters.IНпаПоСтатье14View> НпаПоСтатье14Wrapper
        {
            get;
            private set;
        }

        // ReSharper disable once InheritdocConsiderUsage
        public long? IdДляВерсииНеПрошедшейКонтроль
        {
            get
            {
                // Parses the notice ID shown by the EIS send control. Null text and unparsable
                // text both give null; for example "12345" gives 12345, while "abc", an empty
                // string, or a number beyond the long range gives null.
                var str = отправкаНаООСControl.IDИзвещения;
                if (str == null)
                    return null;
                // long.TryParse with default integer style accepts surrounding whitespace and a
                // leading sign, so " -7 " parses to -7.
                if (!long.TryParse(str, out var l))
                    return null;
                return l;
            }
        }

        public void SetNewВозможностьОдностороннегоОтказаVisible(bool v)
        {
            // Visibility of the unilateral-refusal field is delegated to the notice control.
            извещениеControl1.SetNewВозможностьОдностороннегоОтказаVisible(v);
        }

        public void SetПериодИсполненияState(bool абсолютныйПериодСДатыЗаключения, bool абсолютныйПериодСДатыНачалаИсполнения)
        {
            // Both period flags are passed unchanged to the notice control.
            извещениеControl1.SetПериодИсполненияState(абсолютныйПериодСДатыЗаключения, абсолютныйПериодСДатыНачалаИсполнения);
        }
        public void SetВерсияНеПрошедшаяКонтрольToolTip(string title, string text)
        {
            // The tooltip is set on the EIS send control's version-not-passed element.
            отправкаНаООСControl.SetВерсияНеПрошедшаяКонтрольToolTip(title, text);
        }

        // ReSharper disable once InheritdocConsiderUsage
        public IDataSource<int?> НомерЗакупкиВРамкахППГ
        {
            get
            {
                // Int-valued counterpart of НомерЗакупкиВРамкахППЗ, which is long-valued. Both
                // come from the manager.
                return _оЗакупкеMan.НомерЗакупкиВРамкахППГ;
            }
        }

        public IDataSource<string> НомерПланаЗакупок
        {
            get
            {
                // Passes through to the manager. The plan-of-purchases number was registered with
                // GetСвязьСПзVisible.
                return _оЗакупкеMan.НомерПланаЗакупок;
            }
        }

        public IDataSource<long?> НомерЗакупкиВРамкахППЗ
        {
            get
            {
                // A long? source over textEditНомерВРамкахППЗ, held by the manager.
                return _оЗакупкеMan.НомерЗакупкиВРамкахППЗ;
            }
        }

        // ReSharper disable once InheritdocConsiderUsage
        public IDataSource<string> Примечание { get; private set; }

        /// <summary>
        /// Non-nullable decimal, taken from the conducting control inside the notice.
        /// </summary>
        public IDataSource<decimal> НачальнаяЦена
        {
            get
            {
                return ПроведениеЗакупкиControl.НачальнаяЦена;
            }
        }

        /// <summary>
        /// Shortcut to the notice's conducting control; НачальнаяЦена and НомерПротокола are both
        /// read through it.
        /// </summary>
        private Costs.Presentation.Forms.Закупки.ПроведениеЗакупкиControl ПроведениеЗакупкиControl
        {
            get
            {
                return извещениеControl1.ПроведениеЗакупкиControl;
            }
        }

        public IDataSource<СовместныеТорги> СовместныеТорги
        {
            get
            {
                // Joint-tender data comes from the notice control.
                return извещениеControl1.СовместныеТорги;
            }
        }

        // ReSharper disable once InheritdocConsiderUsage
        public IDataSource<ОссобенностиЗакупкиСтатья15?> Статья15 { get; private set; }

        public IDataSource<string> НомерПротокола
        {
            get
            {
                // Read from the conducting control's own data sources.
                return ПроведениеЗакупкиControl.DataSources.НомерПротокола;
            }
        }

        // ReSharper disable once InheritdocConsiderUsage
        public IDataSource<decimal?> ЦенаКонтрактаЭТП { get; private set; }

        // ReSharper disable once InheritdocConsiderUsage
        public IDataSource<decimal?> ЦенаКонтрактаЭТПИзвещения { get; private set; }

        /// <summary>
        /// Public setter like EisXmlId; the constructor starts it as a holder with no control.
        /// </summary>
        public IDataSource<ПланированиеЗакупкиCache> ПланированиеCache { get; set; }

        public IDataSource<DateTime?> ДатаПубликации
        {
            get
            {
                // The same publication date source is also handed to the preferences presenter in
                // the constructor.
                return извещениеControl1.ДатаПубликации;
            }
        }

        public IDataSource<System.Collections.Generic.ICollection<ИнформацияОбИсполнении>> ИнформацияОбИсполнении
        {
            get
            {
                // Execution records come from the documents control on the execution tab, not from
                // the contract page.
                return документыИсполненияControl.ИнформацияОбИсполненииDataSource;
            }
        }
    }
}
