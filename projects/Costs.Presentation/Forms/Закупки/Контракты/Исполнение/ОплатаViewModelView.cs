/*
 * Provides the edit form for a contract payment document. It covers the paid amount, VAT, date,
 * number, name, notes, the advance flag, linked deliveries, detail rows and attached files. The
 * constructor builds the controls, wraps each field in a data source, and passes the finished view
 * to ОплатаViewModelPresenter. Detail rows are managed by ДеталиОплатыController, which follows
 * the paid amount. Attached files are managed by a file-list adapter that loads content through
 * the file service. The recognise button raises РаспознатьФайлСДискаClicked with the chosen files.
 * Other public methods fill details from payment plans, toggle the deliveries and advance
 * controls, show a wait indicator and preview a file.
 */
using System;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация;
using Costs.Presentation.Forms.Закупки.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.FormsCommonControls.ФайлControls;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.ВводИсполненияLight;
using Costs.Tools;

using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

using Task = System.Threading.Tasks.Task;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// The form is also exposed as IДокументОбОплатеView, so callers that hold either interface
    /// work with the same instance.
    /// </summary>
    public class ОплатаViewModelView : EditorView, IОплатаViewModelView, IДокументОбОплатеView
    {
        /// <summary>
        /// Supplies the reference-book services, dictionary factories, module settings and
        /// recognition service that the constructor passes to the detail controller and the
        /// presenter.
        /// </summary>
        private readonly IUIFactory ui;
        /// <summary>
        /// Read twice. The constructor takes a snapshot for the detail controller, and
        /// ЗаполнитьДокументОбОплатеИзПланаОплаты reads it again, so that method sees the current
        /// plans.
        /// </summary>
        private readonly IDataSource<ICollection<ПланОплатыКонтракта>> планыОплатыProvider;
        /// <summary>
        /// Assigned as the last step of the constructor, so the interface property built on it
        /// returns null to anything that reads it earlier.
        /// </summary>
        private readonly LookupEditDataSource<ИИComboItem> информацияОбИсполненииLookupControlDs;
        /// <summary>
        /// Kept for GetFileData, which fetches stored file content by owner when a file row needs
        /// its bytes.
        /// </summary>
        private readonly ClientApi.ExternalServices.Interfaces.IFileService fileService;
        /// <summary>
        /// Owns the detail grid, its toolbar and the column picker, and Детали simply forwards to
        /// its data source.
        /// </summary>
        private readonly ДеталиОплатыController _деталиОплатыController;

        /// <summary>
        /// Wraps the adapter's get and set calls, so reading Файлы always returns what the file
        /// list control currently holds.
        /// </summary>
        private LambdaDataSource<ICollection<ПрикрепленныйФайлВОплате>> файлыDataSource;
        private ФайлListControlAdapter<ПрикрепленныйФайлВОплате> файлListControlAdapter;
        /// <summary>
        /// Loads a chosen disk file into an attachment and serves the list's view and save clicks.
        /// It is created after the adapter, which only calls it when a file is added.
        /// </summary>
        private ПрикрепленныйДокументFileLoader прикрепленныйДокументFileLoader;


        /// <summary>
        /// Returns the form itself, because the form implements the document interface directly.
        /// </summary>
        public IДокументОбОплатеView ДокументОбОплатеView
        {
            get { return this; }
        }

        /// <summary>
        /// An explicit implementation keeps the execution-info lookup off the class's public
        /// surface. It is reachable only through the interface.
        /// </summary>
        IDataSource<ИИComboItem> IИИДокументViewModelView.ИнформацияОбИсполнении
        {
            get { return информацияОбИсполненииLookupControlDs; }
        }

        /// <summary>
        /// NotNull in the constructor guarantees that a value is always read, even when the date
        /// control is empty.
        /// </summary>
        [NotNull]
        public IDataSource<DateTime> Дата { get; private set; }

        public IDataSource<string> НазваниеДокумента { get; private set; }

        public IDataSource<string> НомерДокумента { get; private set; }

        public IDataSource<string> Примечание { get; private set; }

        public IDataSource<decimal> ФактическиОплачено { get; private set; }

        public IDataSource<string> ИнформацияОНенадлежащемИсполнении { get; private set; }

        public IDataSource<long?> ПорядковыйНомерВПозиции { get; private set; }

        /// <summary>
        /// Returns null until the constructor assigns the backing field, which happens after the
        /// presenter is created.
        /// </summary>
        public IDataSource<ICollection<ПрикрепленныйФайлВОплате>> Файлы
        {
            get { return файлыDataSource; }
        }

        /// <summary>
        /// Expression-bodied, so every read gets the controller's current data source and no
        /// separate copy is kept.
        /// </summary>
        public IDataSource<ICollection<ОплатаДетализация>> Детали => _деталиОплатыController.DataSource;

        /// <summary>
        /// Set once in the constructor. It is internal so that the owning code in this assembly can
        /// reach the presenter.
        /// </summary>
        internal ОплатаViewModelPresenter Presenter;

        public readonly IAutoCompleteControl AutoCompleteControl;

        public IDataSource<bool> ОплатаАванса { get; private set; }

        /// <summary>
        /// The deliveries selected in the picker. The list itself is supplied through
        /// InitПоставкиItems.
        /// </summary>
        public IDataSource<IList<ДокументОПоставке>> ОплатаПоставок => поставкиCtl.ПоставкиDataSource;

        /// <summary>
        /// Gives the deliveries control through its interface, so FillList and ClearSelection are
        /// called the same way everywhere in this class.
        /// </summary>
        private IПоставкиВОплатеControl поставкиCtl => поставкиВОплатеControl;

        /// <summary>
        /// Replaces the picker's items. The callback is passed through and is called by the control
        /// with each delivery document to get its payment count.
        /// </summary>
        public void InitПоставкиItems(List<ДокументОПоставке> документОПоставкеs, Func<ДокументОПоставке, int> getОплатыCount)
        {
            поставкиCtl.FillList(документОПоставкеs, getОплатыCount);
        }


        /// <summary>
        /// The wrapper is bound to расчетНдсControl1. Its inner data source is attached right after
        /// it is created in the constructor.
        /// </summary>
        public Mirivex.Presentation.DataSources.DataSourceWrapperBad<НДС, Costs.Presentation.UIMappings.IРасчетНдсMappingView> НДСWrapper { get; private set; }

        /// <summary>
        /// Exposes the wrapper as a plain data source, so readers of НДС go through the same inner
        /// mapping.
        /// </summary>
        public IDataSource<НДС> НДС => НДСWrapper;

        /// <summary>
        /// The empty default handler lets the event be raised without a subscriber.
        /// </summary>
        public event SelectFilesEventHandler РаспознатьФайлСДискаClicked = (a, b) => { };

        /// <summary>
        /// The construction order matters: controls first, then the detail controller, data
        /// sources, the group-expand handler, autocomplete, the file adapter, the presenter, the
        /// file loader, and the lookup last.
        /// </summary>
        internal ОплатаViewModelView(
            bool checkFileSize,
            ClientApi.ExternalServices.Interfaces.IFileService fileService,
            IUIFactory ui,
            IDataSource<ICollection<ПланОплатыКонтракта>> планыОплатыProvider,
            Func<Закон> законProvider,
            Func<Закупка> закупкаProvider,
            ICollection<ДокументОПоставке> документыОПоставках,
            bool многоЭтапов,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            Func<IList<ИИComboItem>> ииComboItemsProvider,
            Func<(ИнформацияОбИсполнении информацияОбИсполнении, bool создаватьДеталиВРучную)> getИИForNewDocument,
            Mirivex.Clr.ILog log,
            bool previewOff,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption,
            bool hideПодразделение)
        {
            // Every control field used below is created here. Touching any of them before this
            // call would hit null.
            InitializeComponent();
            this.fileService = fileService;
            this.ui = ui;
            this.планыОплатыProvider = планыОплатыProvider;

            // Sets the confirm button caption for this editor to the save variant.
            OkCaption = OkButtonCaption.Сохранить;

            // The parameters are checked only after InitializeComponent and the field assignments.
            // A null argument still throws before any of it is used.
            if (планыОплатыProvider == null)
                throw new ArgumentNullException(nameof(планыОплатыProvider));

            if (законProvider == null)
            {
                throw new ArgumentNullException(nameof(законProvider));
            }

            if (закупкаProvider == null)
            {
                throw new ArgumentNullException(nameof(закупкаProvider));
            }

            if (документыОПоставках == null)
            {
                throw new ArgumentNullException(nameof(документыОПоставках));
            }

            // The detail controller is built before any data source because it needs the grid, the
            // column picker and the toolbar items that InitializeComponent creates. It also needs
            // the reference-book services.
            _деталиОплатыController = new ДеталиОплатыController(
                gridViewДетализация,
                checkedComboBoxEditColumns,
                layoutControlItemДетализацияGrid,
                layoutControlItemДетализацияBar,
                barButtonItemУдалитьДеталь,
                barButtonItemКопироватьДеталь,
                ui.ServiceFactory.GetКБКService(),
                ui.ServiceFactory.GetИсточникФинансированияService(),
                ui.ServiceFactory.GetПодразделениеService(),
                ui.ServiceFactory.GetСтатьяService(),
                планыОплатыProvider.Value ?? Array.Empty<ПланОплатыКонтракта>(),
                () => ФактическиОплачено.Value,
                hideПодразделение,
                () => ui.CreateКБКDictionary(),
                () => ui.CreateСтатьяDictionary(),
                () => ui.CreateИсточникФинансированияDictionary(),
                ui.GetСтатьяCachedService()
            );

            // The deliveries control is given the document-type service before InitПоставкиItems
            // fills it.
            поставкиВОплатеControl.Init(типДокументаИсполненияКонтрактаService);

            // Starts with only the detail group open. This runs before the expand handler is
            // attached, so the one-open rule does not react to these three changes.
            layoutControlGroupДетализация.Expanded = true;
            layoutControlGroupДополнительно.Expanded = false;
            layoutControlGroupФайлы.Expanded = false;


            // Reads and writes the date control. NotNull means the nullable control value never
            // reaches readers as null.
            Дата = new DateTimeDataSource(датаДокументаDateTimeControl).NotNull();
            НомерДокумента = new StringDataSource(номерДокументаTextEdit, true);
            НазваниеДокумента = new AutoCompleteStringDataSource(названиеДокументаTextEdit);
            Примечание = new StringDataSource(примечаниеMemoEdit, true);
            // Only positive amounts are accepted. An empty field reads as 0 rather than null, so
            // the detail controller and the VAT control always get a number.
            ФактическиОплачено = new DecimalDataSource(фактическиОплаченоDecimalTextBox, 0m)
                .OnlyPositive().NotNull(0m);
            // The detail rows follow the paid amount, so every change to it goes to the detail
            // controller. The lambda passed to the controller reads ФактическиОплачено later, so
            // that source has to be assigned before any call that reads it.
            ФактическиОплачено.ValueChanged += (_, __) => { _деталиОплатыController.AdjustСуммаОплаты(); };

            ИнформацияОНенадлежащемИсполнении = new StringDataSource(ИнформацияОНИMemoEdit, true);

            // This form has no sequence number within a position. The property is only a
            // placeholder data source to satisfy the interface.
            ПорядковыйНомерВПозиции = new DummyDataSource<long?>();

            // The wrapper is created before its inner data source is assigned. Anything that reads
            // НДС before this line gets the wrapper with no inner source.
            НДСWrapper = new DataSourceWrapperBad<НДС, Costs.Presentation.UIMappings.IРасчетНдсMappingView>(расчетНдсControl1);
            // The inner source maps НДС values through a UI mapper onto the same VAT control that
            // the wrapper was built around.
            НДСWrapper.InnerDataSource = new Mirivex.Presentation.Mapping.ComponentDataSource<НДС>(new Costs.Presentation.UIMappings.НДСUIMapper(расчетНдсControl1), new ConstantValueActivator(true));

            // The advance checkbox reads as false when unset.
            ОплатаАванса = new CheckEditDataSource(оплатаАвансаCheckEdit, false);

            // These are the three collapsible sections that the handler below keeps mutually
            // exclusive. Example: with the detail group open, expanding Файлы collapses the detail
            // and extra groups. The nested collapse of the detail group then sees Файлы open and
            // returns at once.
            var groups = new[]
            {
                layoutControlGroupДетализация,
                layoutControlGroupДополнительно,
                layoutControlGroupФайлы
            };
            // Keeps exactly one of the three groups expanded at a time, so the form shows a single
            // section. Collapsing the last open group reopens another, so the sections never all
            // close at once.
            layoutControlRoot.GroupExpandChanged += (_, e) =>
            {
                if (!e.Group.Expanded)
                {
                    // Another group is still open, so this collapse needs no correction.
                    if (groups.Any(x => x.Expanded)) return;
                    // Collapsing the detail group with nothing else open hands the space to the
                    // files group, not back to the detail group. Reopening the same group would
                    // undo the user's click.
                    if (e.Group == layoutControlGroupДетализация)
                    {
                        layoutControlGroupФайлы.Expanded = true;
                        return;
                    }

                    // Collapsing any other group as the last open one falls back to the detail
                    // group and closes the rest. Setting Expanded here raises this handler again,
                    // where the expanded branch also closes the others.
                    layoutControlGroupДетализация.Expanded = true;
                    groups.Except(new[] { layoutControlGroupДетализация }).ToList().ForEach(g => g.Expanded = false);
                    return;
                }

                // Expanding a group collapses the other two. Those collapses come back through
                // this handler, but the early return above stops them because the new group is
                // already open.
                groups.Except(new[] { e.Group }).ToList().ForEach(g => g.Expanded = false);
            };

            // The public field and the designer control refer to one autocomplete instance.
            AutoCompleteControl = autoCompleteControl;
            var autoCompletePresenter = new AutoCompletePresenter(AutoCompleteControl);
            // Binds autocomplete to this view's data sources. That is why it comes after
            // НазваниеДокумента and the other sources are assigned.
            autoCompletePresenter.BindDataSources(this);
            ConfigurationRegistry.Register(AutoCompleteControl);
            // Subscribed once here. The handler opens the file dialog and forwards the selected
            // names.
            распознатьBtn.Click += РаспознатьBtn_Click;

            // The adapter gets the following: a row builder that keeps the attachment in Tag, a
            // loader for new files, a Tag-based way back from a row to its attachment, a
            // write-back of the edited description, and GetFileData for content.
            файлListControlAdapter = new ФайлListControlAdapter<ПрикрепленныйФайлВОплате>(файлListBarControl, f => new ФайлListControl.RowViewModel()
            {
                Description = f.Description,
                Name = f.Name,
                SizeBytes = f.Size,
                Tag = f,
            },
            pair => {
                // This lambda runs only when a file is added, and by then
                // прикрепленныйДокументFileLoader has been assigned further down. Calling it
                // during construction would hit a null field.
                var r = прикрепленныйДокументFileLoader.LoadFile(pair.Item1.Path, pair.Item1.Description, pair.Item2);
                // Builds the attachment from the loaded file and the description returned by the
                // loader. The description may differ from the one typed in the dialog.
                return new ПрикрепленныйФайлВОплате(
                        r.file,
                        r.описание
                    );
            }
            , vm => (ПрикрепленныйФайлВОплате)vm.Tag
            , (file, vm) => file.Description = vm.Description
            , GetFileData
            );
            // The presenter gets `this` while the constructor is still running. Everything it may
            // read from the view during construction must already be assigned above this line.
            Presenter = new ОплатаViewModelPresenter(getИИForNewDocument, многоЭтапов, this, ui.ModuleSettings, закупкаProvider, документыОПоставках, new Tools.MessageView(), ui.ServiceFactory.GetScanRecognitionRemoteService(), типДокументаИсполненияКонтрактаService, log, previewOff, getЭтапCaption);

            // The files data source only forwards to the adapter, so the file list in the control
            // is the single copy of the files.
            файлыDataSource = new LambdaDataSource<ICollection<ПрикрепленныйФайлВОплате>>(файлListControlAdapter.GetФайлы, файлListControlAdapter.SetФайлы);

            // The type column is hidden because this form does not classify its attachments by
            // type.
            файлListBarControl.ТипVisible = false;

            файлListBarControl.SaveFileVisible = true;
            файлListBarControl.ViewFileVisible = true;
            // Whether file sizes are checked is decided by the caller and passed in. Configure
            // below then applies it together with the other options.
            файлListBarControl.CheckFileSize = checkFileSize;
            // Must follow the visibility and size options, which it applies to the control.
            файлListBarControl.Configure();

            прикрепленныйДокументFileLoader = new ПрикрепленныйДокументFileLoader(fileService);
            // Connects the list's view and save clicks to the loader. The save dialog picks the
            // target path.
            файлListControlAdapter.BindFileClicks(прикрепленныйДокументFileLoader, saveFileDialog1);

            // Created last. Items come from the provider delegate whenever the lookup control asks
            // for them.
            информацияОбИсполненииLookupControlDs = new LookupEditDataSource<ИИComboItem>(
                ииComboItemsProvider,
                информацияОбИсполненииLookupControl
            );
        }

        /// <summary>
        /// Fills the first detail row from the contract payment plans. Each code list is
        /// deduplicated, and entries with an invalid КБК code, an empty Статья code, or a null
        /// source or subdivision are dropped. With no plans, or a null plan list, nothing is
        /// created.
        /// </summary>
        public void ЗаполнитьДокументОбОплатеИзПланаОплаты()
        {
            // A null provider or a null value both end the method through the check below, and so
            // does an empty plan list.
            ICollection<ПланОплатыКонтракта> planы = планыОплатыProvider?.Value;
            if (planы == null || !planы.Any()) return;

            // Only valid КБК codes are kept, and Distinct drops repeats. For example, three plans
            // that share one КБК and a fourth with an invalid code give a single entry.
            var кбкs = planы.Select(x => x.КБК)
                .Where(x => КБК.IsКодValid(x?.Код))
                .Distinct()
                .ToList();
            var статьяs = planы.Select(x => x.Статья)
                .Where(x => !String.IsNullOrEmpty(x?.Код))
                .Distinct()
                .ToList();
            var источникФинансированияs = planы.Select(x => x.ИсточникФинансирования)
                .Where(x => x != null)
                .Distinct()
                .ToList();
            var подразделениеs = planы
                .Select(x => x.Подразделение)
                .Where(x => x != null)
                .Distinct()
                .ToList();
            // The four filtered lists go to the controller, which builds the first detail row from
            // them.
            _деталиОплатыController.CreateFirstДеталь(кбкs, статьяs, источникФинансированияs, подразделениеs);
        }

        /// <summary>
        /// Disabling the deliveries control also clears its selection, so a payment never keeps
        /// deliveries that can no longer be edited.
        /// </summary>
        public void SetПоставкиEnabled(bool enable)
        {
            поставкиВОплатеControl.Enabled = enable;
            if (!enable)
            {
                поставкиCtl.ClearSelection();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// The enum type is passed to the adapter as its integer value. The adapter skips files it
        /// already has.
        /// </summary>
        public void AddФайлIfNew(string fileName, ТипПрикрепленногоДокументаОбИсполнении тип)
        {
            файлListControlAdapter.AddФайлIfNew(fileName, (int)тип);
        }

        /// <summary>
        /// The advance checkbox and the deliveries picker are shown or hidden together.
        /// </summary>
        public void SetАвансИлиПоставкаVisivle(bool visible)
        {
            // Both layout items are toggled, so their row in the general-info group appears or
            // disappears as a whole.
            layoutControlItemАванс.SetVisible(visible);
            layoutControlItemПоставки.SetVisible(visible);
        }

        /// <summary>
        /// Rebinds the VAT control to the paid-amount source, which throws away any calculation
        /// method set earlier.
        /// </summary>
        public void ResetСпособРасчетаНДС()
        {
            // Init takes the paid-amount source, so later VAT values are calculated from the
            // amount in that field.
            расчетНдсControl1.Init(ФактическиОплачено);
        }

        /// <summary>
        /// Shows a wait indicator while a scan is being recognised. Every true call needs a
        /// matching false call, or the indicator stays up.
        /// </summary>
        public void SetИдетРаспознавание(bool идет)
        {
            // ProgressForm is shown with this form as owner and hidden through a call that takes
            // no owner.
            if (идет)
                ProgressForm.ShowWait(this);
            else
                ProgressForm.Hide();
        }

        /// <summary>
        /// The preview panel is shown only when the preview control reports that it could open the
        /// file. Otherwise the panel is hidden.
        /// </summary>
        public void Preview(string fileName)
        {
            // Open returns whether the file can be shown. Only that result decides whether the
            // right-hand preview container is visible.
            bool доСтупенНаПросмотр = filePreviewControl1.Open(fileName);
            hideContainerRight.Visible = доСтупенНаПросмотр;
        }

        /// <summary>
        /// The name this editor reports for the entity it edits.
        /// </summary>
        protected override string EntityName
        {
            get { return "Оплата"; }
        }

        /// <summary>
        /// Recognition starts only when the dialog returns OK. All the selected file names go to
        /// subscribers in a single event.
        /// </summary>
        private void РаспознатьBtn_Click(object sender, EventArgs e)
        {
            // The dialog is modal to this form. Cancel or close leaves everything unchanged and
            // raises nothing.
            var result = openFileDialog.ShowDialog(this);
            if (result != DialogResult.OK) return;
            РаспознатьФайлСДискаClicked?.Invoke(this, new SelectFilesEventArgs(openFileDialog.FileNames));
        }

        /// <summary>
        /// A file with no hash has no stored content on the server, so null is returned and the
        /// service is not called. Otherwise the content is fetched by owner type and id.
        /// </summary>
        private byte[] GetFileData(ПрикрепленныйФайлВОплате f)
        {
            // A missing FileInfo counts the same as an empty hash, so a null FileInfo also returns
            // null.
            if (String.IsNullOrEmpty(f.FileInfo?.Hash)) return null;
            // Content is looked up by the attachment's owner type and its Id, not by the hash.
            return fileService.GetFileByOwner(f.OwnerType, f.Id);
        }

        /// <summary>
        /// Forwards the interface's Load event to the form's own Load event, so subscribers through
        /// either one get the same notification.
        /// </summary>
        event EventHandler IДокументОбОплатеView.Load
        {
            // Both accessors go straight to the form's Load, so unsubscribing through the
            // interface removes the same handler.
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        /// <summary>
        /// The components container was handed to the bar and dock managers when they were created,
        /// so disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. Layouts are suspended and each ISupportInitialize
        /// control is begun before any property is set, and all of them are ended and resumed at
        /// the end in matching order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions1 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlДетализация = new DevExpress.XtraGrid.GridControl();
            this.gridViewДетализация = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barДетализация = new DevExpress.XtraBars.Bar();
            this.barButtonItemУдалитьДеталь = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemКопироватьДеталь = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControlДетализация = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.filePreviewControl1 = new Mirivex.Controls.FilePreviewControl();
            this.checkedComboBoxEditColumns = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.поставкиВОплатеControl = new ПоставкиВОплатеControl();
            this.файлListBarControl = new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl();
            this.оплатаАвансаCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.autoCompleteControl = new Mirivex.Controls.AutoComplete.AutoCompleteControl();
            this.распознатьBtn = new DevExpress.XtraEditors.SimpleButton();
            this.фактическиОплаченоDecimalTextBox = new DevExpress.XtraEditors.CalcEdit();
            this.расчетНдсControl1 = new Costs.Presentation.View.Controls.РасчетНдсControl();
            this.ИнформацияОНИMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.примечаниеMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.названиеДокументаTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.номерДокументаTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.датаДокументаDateTimeControl = new Mirivex.Controls.DateTimeControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.датаДокументаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.названиеДокументаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemАванс = new DevExpress.XtraLayout.LayoutControlItem();
            this.номерДокументаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПоставки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupДополнительно = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ИнформацияОНИlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupФайлы = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupДетализация = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemДетализацияBar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemДетализацияGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemColumns = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.информацияОбИсполненииLookupControl = new ИИLookupControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlДетализация)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewДетализация)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditColumns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.оплатаАвансаCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.фактическиОплаченоDecimalTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ИнформацияОНИMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеДокументаTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаДокументаLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеДокументаLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАванс)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоставки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДополнительно)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ИнформацияОНИlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupФайлы)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДетализация)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДетализацияBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДетализацияGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.информацияОбИсполненииLookupControl);
            this.buttonPanel.Location = new System.Drawing.Point(0, 583);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPanel.Size = new System.Drawing.Size(945, 45);
            this.buttonPanel.TabIndex = 1;
            this.buttonPanel.Controls.SetChildIndex(this.информацияОбИсполненииLookupControl, 0);
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.AllowCustomization = false;
            this.layoutControlRoot.Controls.Add(this.gridControlДетализация);
            this.layoutControlRoot.Controls.Add(this.standaloneBarDockControlДетализация);
            this.layoutControlRoot.Controls.Add(this.checkedComboBoxEditColumns);
            this.layoutControlRoot.Controls.Add(this.поставкиВОплатеControl);
            this.layoutControlRoot.Controls.Add(this.файлListBarControl);
            this.layoutControlRoot.Controls.Add(this.оплатаАвансаCheckEdit);
            this.layoutControlRoot.Controls.Add(this.autoCompleteControl);
            this.layoutControlRoot.Controls.Add(this.распознатьBtn);
            this.layoutControlRoot.Controls.Add(this.фактическиОплаченоDecimalTextBox);
            this.layoutControlRoot.Controls.Add(this.расчетНдсControl1);
            this.layoutControlRoot.Controls.Add(this.ИнформацияОНИMemoEdit);
            this.layoutControlRoot.Controls.Add(this.примечаниеMemoEdit);
            this.layoutControlRoot.Controls.Add(this.названиеДокументаTextEdit);
            this.layoutControlRoot.Controls.Add(this.номерДокументаTextEdit);
            this.layoutControlRoot.Controls.Add(this.датаДокументаDateTimeControl);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(2, 2);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2694, 350, 699, 554);
            this.layoutControlRoot.OptionsView.DrawItemBorders = true;
            this.layoutControlRoot.Root = this.layoutControlGroup1;
            this.layoutControlRoot.Size = new System.Drawing.Size(941, 579);
            this.layoutControlRoot.TabIndex = 0;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // gridControlДетализация
            // 
            this.gridControlДетализация.Location = new System.Drawing.Point(14, 245);
            this.gridControlДетализация.MainView = this.gridViewДетализация;
            this.gridControlДетализация.MenuManager = this.barManager;
            this.gridControlДетализация.Name = "gridControlДетализация";
            this.gridControlДетализация.Size = new System.Drawing.Size(913, 147);
            this.gridControlДетализация.TabIndex = 20;
            this.gridControlДетализация.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewДетализация});
            // 
            // gridViewДетализация
            // 
            this.gridViewДетализация.GridControl = this.gridControlДетализация;
            this.gridViewДетализация.Name = "gridViewДетализация";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barДетализация});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControlДетализация);
            this.barManager.DockManager = this.dockManager1;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemУдалитьДеталь,
            this.barButtonItemКопироватьДеталь});
            this.barManager.MaxItemId = 2;
            // 
            // barДетализация
            // 
            this.barДетализация.BarName = "ДетализацияBar";
            this.barДетализация.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barДетализация.DockCol = 0;
            this.barДетализация.DockRow = 0;
            this.barДетализация.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barДетализация.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemУдалитьДеталь),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemКопироватьДеталь)});
            this.barДетализация.OptionsBar.AllowQuickCustomization = false;
            this.barДетализация.OptionsBar.DisableClose = true;
            this.barДетализация.OptionsBar.DisableCustomization = true;
            this.barДетализация.OptionsBar.DrawDragBorder = false;
            this.barДетализация.OptionsBar.UseWholeRow = true;
            this.barДетализация.StandaloneBarDockControl = this.standaloneBarDockControlДетализация;
            this.barДетализация.Text = "ДетализацияBar";
            // 
            // barButtonItemУдалитьДеталь
            // 
            this.barButtonItemУдалитьДеталь.Caption = "Удалить";
            this.barButtonItemУдалитьДеталь.Id = 0;
            this.barButtonItemУдалитьДеталь.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.delete_16_1;
            this.barButtonItemУдалитьДеталь.Name = "barButtonItemУдалитьДеталь";
            this.barButtonItemУдалитьДеталь.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemКопироватьДеталь
            // 
            this.barButtonItemКопироватьДеталь.Caption = "Добавить копию";
            this.barButtonItemКопироватьДеталь.Id = 1;
            this.barButtonItemКопироватьДеталь.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.copy_16x16;
            this.barButtonItemКопироватьДеталь.Name = "barButtonItemКопироватьДеталь";
            this.barButtonItemКопироватьДеталь.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControlДетализация
            // 
            this.standaloneBarDockControlДетализация.CausesValidation = false;
            this.standaloneBarDockControlДетализация.Location = new System.Drawing.Point(13, 214);
            this.standaloneBarDockControlДетализация.Manager = this.barManager;
            this.standaloneBarDockControlДетализация.Name = "standaloneBarDockControlДетализация";
            this.standaloneBarDockControlДетализация.Size = new System.Drawing.Size(915, 31);
            this.standaloneBarDockControlДетализация.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(964, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 628);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(964, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 628);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(964, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 628);
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.hideContainerRight.Controls.Add(this.dockPanel1);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(945, 0);
            this.hideContainerRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(19, 628);
            this.hideContainerRight.Visible = false;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Предпросмотр", true, customHeaderButtonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject1, null, -1)});
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.FloatSize = new System.Drawing.Size(296, 268);
            this.dockPanel1.ID = new System.Guid("3e0ec99f-8416-419e-8464-b1373c22f447");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(598, 200);
            this.dockPanel1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.SavedIndex = 0;
            this.dockPanel1.Size = new System.Drawing.Size(598, 473);
            this.dockPanel1.Text = "Предпросмотр";
            this.dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.filePreviewControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(5, 25);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(589, 444);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // filePreviewControl1
            // 
            this.filePreviewControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.filePreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filePreviewControl1.Location = new System.Drawing.Point(0, 0);
            this.filePreviewControl1.Name = "filePreviewControl1";
            this.filePreviewControl1.Size = new System.Drawing.Size(589, 444);
            this.filePreviewControl1.TabIndex = 0;
            // 
            // checkedComboBoxEditColumns
            // 
            this.checkedComboBoxEditColumns.Location = new System.Drawing.Point(105, 180);
            this.checkedComboBoxEditColumns.MenuManager = this.barManager;
            this.checkedComboBoxEditColumns.Name = "checkedComboBoxEditColumns";
            this.checkedComboBoxEditColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditColumns.Size = new System.Drawing.Size(509, 20);
            this.checkedComboBoxEditColumns.StyleController = this.layoutControlRoot;
            this.checkedComboBoxEditColumns.TabIndex = 18;
            // 
            // поставкиВОплатеControl
            // 
            this.поставкиВОплатеControl.Location = new System.Drawing.Point(548, 113);
            this.поставкиВОплатеControl.MaximumSize = new System.Drawing.Size(0, 20);
            this.поставкиВОплатеControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.поставкиВОплатеControl.Name = "поставкиВОплатеControl";
            this.поставкиВОплатеControl.Size = new System.Drawing.Size(372, 20);
            this.поставкиВОплатеControl.TabIndex = 16;
            // 
            // файлListBarControl
            // 
            this.файлListBarControl.CheckFileSize = false;
            this.файлListBarControl.FileTypes = null;
            this.файлListBarControl.Location = new System.Drawing.Point(14, 427);
            this.файлListBarControl.MinimumSize = new System.Drawing.Size(0, 95);
            this.файлListBarControl.Name = "файлListBarControl";
            this.файлListBarControl.Size = new System.Drawing.Size(913, 116);
            this.файлListBarControl.TabIndex = 15;
            this.файлListBarControl.ТипColumnCaption = null;
            this.файлListBarControl.ТипVisible = false;
            // 
            // оплатаАвансаCheckEdit
            // 
            this.оплатаАвансаCheckEdit.Location = new System.Drawing.Point(185, 113);
            this.оплатаАвансаCheckEdit.MenuManager = this.barManager;
            this.оплатаАвансаCheckEdit.Name = "оплатаАвансаCheckEdit";
            this.оплатаАвансаCheckEdit.Properties.Caption = "Оплата аванса";
            this.оплатаАвансаCheckEdit.Size = new System.Drawing.Size(141, 19);
            this.оплатаАвансаCheckEdit.StyleController = this.layoutControlRoot;
            this.оплатаАвансаCheckEdit.TabIndex = 13;
            // 
            // autoCompleteControl
            // 
            this.autoCompleteControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.autoCompleteControl.FormMinimumSize = new System.Drawing.Size(30, 20);
            this.autoCompleteControl.Location = new System.Drawing.Point(810, 15);
            this.autoCompleteControl.Manager = this.barManager;
            this.autoCompleteControl.MinimumSize = new System.Drawing.Size(10, 10);
            this.autoCompleteControl.Name = "autoCompleteControl";
            this.autoCompleteControl.Size = new System.Drawing.Size(30, 20);
            this.autoCompleteControl.TabIndex = 2;
            this.autoCompleteControl.Visible = false;
            // 
            // распознатьBtn
            // 
            this.распознатьBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.распознатьBtn.Appearance.Options.UseFont = true;
            this.распознатьBtn.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.recognition_image_scanner_90;
            this.распознатьBtn.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.распознатьBtn.ImageOptions.SvgImageSize = new System.Drawing.Size(70, 70);
            this.распознатьBtn.Location = new System.Drawing.Point(9, 9);
            this.распознатьBtn.Margin = new System.Windows.Forms.Padding(5, 2, 3, 2);
            this.распознатьBtn.Name = "распознатьBtn";
            this.распознатьBtn.Size = new System.Drawing.Size(160, 136);
            this.распознатьBtn.StyleController = this.layoutControlRoot;
            toolTipItem1.Text = "Загрузить отсканированный документ и считать с него данные. Документ будет добавлен в прикрепленные файлы";
            superToolTip1.Items.Add(toolTipItem1);
            this.распознатьBtn.SuperTip = superToolTip1;
            this.распознатьBtn.TabIndex = 0;
            this.распознатьBtn.Text = "Распознать платежку";
            // 
            // фактическиОплаченоDecimalTextBox
            // 
            this.фактическиОплаченоDecimalTextBox.Location = new System.Drawing.Point(310, 87);
            this.фактическиОплаченоDecimalTextBox.MenuManager = this.barManager;
            this.фактическиОплаченоDecimalTextBox.MinimumSize = new System.Drawing.Size(164, 0);
            this.фактическиОплаченоDecimalTextBox.Name = "фактическиОплаченоDecimalTextBox";
            this.фактическиОплаченоDecimalTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.фактическиОплаченоDecimalTextBox.Size = new System.Drawing.Size(227, 20);
            this.фактическиОплаченоDecimalTextBox.StyleController = this.layoutControlRoot;
            this.фактическиОплаченоDecimalTextBox.TabIndex = 4;
            // 
            // расчетНдсControl1
            // 
            this.расчетНдсControl1.Location = new System.Drawing.Point(612, 87);
            this.расчетНдсControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.расчетНдсControl1.MinimumSize = new System.Drawing.Size(0, 22);
            this.расчетНдсControl1.Name = "расчетНдсControl1";
            this.расчетНдсControl1.Size = new System.Drawing.Size(308, 22);
            this.расчетНдсControl1.TabIndex = 5;
            this.расчетНдсControl1.ЗначениеTextEditWidth = 86;
            // 
            // ИнформацияОНИMemoEdit
            // 
            this.ИнформацияОНИMemoEdit.Location = new System.Drawing.Point(9, 630);
            this.ИнформацияОНИMemoEdit.MinimumSize = new System.Drawing.Size(0, 32);
            this.ИнформацияОНИMemoEdit.Name = "ИнформацияОНИMemoEdit";
            this.ИнформацияОНИMemoEdit.Size = new System.Drawing.Size(780, 32);
            this.ИнформацияОНИMemoEdit.StyleController = this.layoutControlRoot;
            this.ИнформацияОНИMemoEdit.TabIndex = 10;
            // 
            // примечаниеMemoEdit
            // 
            this.примечаниеMemoEdit.Location = new System.Drawing.Point(9, 568);
            this.примечаниеMemoEdit.MinimumSize = new System.Drawing.Size(0, 32);
            this.примечаниеMemoEdit.Name = "примечаниеMemoEdit";
            this.примечаниеMemoEdit.Size = new System.Drawing.Size(780, 32);
            this.примечаниеMemoEdit.StyleController = this.layoutControlRoot;
            this.примечаниеMemoEdit.TabIndex = 9;
            // 
            // названиеДокументаTextEdit
            // 
            this.названиеДокументаTextEdit.Location = new System.Drawing.Point(310, 39);
            this.названиеДокументаTextEdit.Name = "названиеДокументаTextEdit";
            this.названиеДокументаTextEdit.Size = new System.Drawing.Size(610, 20);
            this.названиеДокументаTextEdit.StyleController = this.layoutControlRoot;
            this.названиеДокументаTextEdit.TabIndex = 1;
            // 
            // номерДокументаTextEdit
            // 
            this.номерДокументаTextEdit.Location = new System.Drawing.Point(310, 63);
            this.номерДокументаTextEdit.MinimumSize = new System.Drawing.Size(164, 0);
            this.номерДокументаTextEdit.Name = "номерДокументаTextEdit";
            this.номерДокументаTextEdit.Size = new System.Drawing.Size(227, 20);
            this.номерДокументаTextEdit.StyleController = this.layoutControlRoot;
            this.номерДокументаTextEdit.TabIndex = 2;
            // 
            // датаДокументаDateTimeControl
            // 
            this.датаДокументаDateTimeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаДокументаDateTimeControl.Location = new System.Drawing.Point(663, 63);
            this.датаДокументаDateTimeControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.датаДокументаDateTimeControl.MinimumSize = new System.Drawing.Size(80, 20);
            this.датаДокументаDateTimeControl.MinValue = new System.DateTime(((long)(0)));
            this.датаДокументаDateTimeControl.Name = "датаДокументаDateTimeControl";
            this.датаДокументаDateTimeControl.Size = new System.Drawing.Size(257, 20);
            this.датаДокументаDateTimeControl.TabIndex = 3;
            this.датаДокументаDateTimeControl.Value = null;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlGroup2,
            this.layoutControlGroupДополнительно,
            this.layoutControlGroupФайлы,
            this.layoutControlGroupДетализация});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(941, 579);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.распознатьBtn;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(164, 153);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(164, 133);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(164, 140);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.CustomizationFormText = "Общая информация";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.датаДокументаLayoutControlItem,
            this.layoutControlItem3,
            this.названиеДокументаLayoutControlItem,
            this.layoutControlItem1,
            this.emptySpaceItem3,
            this.layoutControlItemАванс,
            this.номерДокументаLayoutControlItem,
            this.layoutControlItemПоставки});
            this.layoutControlGroup2.Location = new System.Drawing.Point(164, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(763, 140);
            this.layoutControlGroup2.Text = "Общая информация";
            // 
            // датаДокументаLayoutControlItem
            // 
            this.датаДокументаLayoutControlItem.Control = this.датаДокументаDateTimeControl;
            this.датаДокументаLayoutControlItem.CustomizationFormText = "Дата документа:";
            this.датаДокументаLayoutControlItem.Location = new System.Drawing.Point(356, 24);
            this.датаДокументаLayoutControlItem.Name = "датаДокументаLayoutControlItem";
            this.датаДокументаLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.датаДокументаLayoutControlItem.Size = new System.Drawing.Size(383, 24);
            this.датаДокументаLayoutControlItem.Text = "Дата документа";
            this.датаДокументаLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.датаДокументаLayoutControlItem.TextSize = new System.Drawing.Size(84, 13);
            this.датаДокументаLayoutControlItem.TextToControlDistance = 20;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.фактическиОплаченоDecimalTextBox;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(356, 26);
            this.layoutControlItem3.Text = "Фактически оплачено";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // названиеДокументаLayoutControlItem
            // 
            this.названиеДокументаLayoutControlItem.Control = this.названиеДокументаTextEdit;
            this.названиеДокументаLayoutControlItem.CustomizationFormText = "Название документа:";
            this.названиеДокументаLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.названиеДокументаLayoutControlItem.Name = "названиеДокументаLayoutControlItem";
            this.названиеДокументаLayoutControlItem.Size = new System.Drawing.Size(739, 24);
            this.названиеДокументаLayoutControlItem.Text = "Название документа";
            this.названиеДокументаLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.названиеДокументаLayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            this.названиеДокументаLayoutControlItem.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.расчетНдсControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(396, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(343, 26);
            this.layoutControlItem1.Text = "НДС:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(26, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(356, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(40, 26);
            this.emptySpaceItem3.Text = "руб.";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(215, 0);
            this.emptySpaceItem3.TextVisible = true;
            // 
            // layoutControlItemАванс
            // 
            this.layoutControlItemАванс.Control = this.оплатаАвансаCheckEdit;
            this.layoutControlItemАванс.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItemАванс.MaxSize = new System.Drawing.Size(145, 24);
            this.layoutControlItemАванс.MinSize = new System.Drawing.Size(145, 24);
            this.layoutControlItemАванс.Name = "layoutControlItemАванс";
            this.layoutControlItemАванс.Size = new System.Drawing.Size(145, 24);
            this.layoutControlItemАванс.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemАванс.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАванс.TextVisible = false;
            // 
            // номерДокументаLayoutControlItem
            // 
            this.номерДокументаLayoutControlItem.Control = this.номерДокументаTextEdit;
            this.номерДокументаLayoutControlItem.CustomizationFormText = "Номер документа:";
            this.номерДокументаLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.номерДокументаLayoutControlItem.Name = "номерДокументаLayoutControlItem";
            this.номерДокументаLayoutControlItem.Size = new System.Drawing.Size(356, 24);
            this.номерДокументаLayoutControlItem.Text = "№ документа";
            this.номерДокументаLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.номерДокументаLayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            this.номерДокументаLayoutControlItem.TextToControlDistance = 5;
            // 
            // layoutControlItemПоставки
            // 
            this.layoutControlItemПоставки.Control = this.поставкиВОплатеControl;
            this.layoutControlItemПоставки.Location = new System.Drawing.Point(145, 74);
            this.layoutControlItemПоставки.Name = "layoutControlItemПоставки";
            this.layoutControlItemПоставки.Size = new System.Drawing.Size(594, 24);
            this.layoutControlItemПоставки.Text = "Оплата по поставкам";
            this.layoutControlItemПоставки.TextSize = new System.Drawing.Size(215, 13);
            // 
            // layoutControlGroupДополнительно
            // 
            this.layoutControlGroupДополнительно.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupДополнительно.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupДополнительно.ExpandButtonVisible = true;
            this.layoutControlGroupДополнительно.Expanded = false;
            this.layoutControlGroupДополнительно.ExpandOnDoubleClick = true;
            this.layoutControlGroupДополнительно.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.ИнформацияОНИlayoutControlItem});
            this.layoutControlGroupДополнительно.Location = new System.Drawing.Point(0, 543);
            this.layoutControlGroupДополнительно.Name = "layoutControlGroupДополнительно";
            this.layoutControlGroupДополнительно.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupДополнительно.Size = new System.Drawing.Size(927, 27);
            this.layoutControlGroupДополнительно.Text = "Дополнительно";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.примечаниеMemoEdit;
            this.layoutControlItem4.CustomizationFormText = "Примечание:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(784, 52);
            this.layoutControlItem4.Text = "Примечание";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(215, 13);
            // 
            // ИнформацияОНИlayoutControlItem
            // 
            this.ИнформацияОНИlayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.ИнформацияОНИlayoutControlItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ИнформацияОНИlayoutControlItem.Control = this.ИнформацияОНИMemoEdit;
            this.ИнформацияОНИlayoutControlItem.CustomizationFormText = "Информация о ненадлежащем исполнении";
            this.ИнформацияОНИlayoutControlItem.Location = new System.Drawing.Point(0, 52);
            this.ИнформацияОНИlayoutControlItem.Name = "ИнформацияОНИlayoutControlItem";
            this.ИнформацияОНИlayoutControlItem.Size = new System.Drawing.Size(784, 62);
            this.ИнформацияОНИlayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.ИнформацияОНИlayoutControlItem.Text = "Информация о ненадлежащем исполнении";
            this.ИнформацияОНИlayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.ИнформацияОНИlayoutControlItem.TextSize = new System.Drawing.Size(215, 13);
            // 
            // layoutControlGroupФайлы
            // 
            this.layoutControlGroupФайлы.AllowCustomizeChildren = false;
            this.layoutControlGroupФайлы.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupФайлы.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupФайлы.ExpandButtonVisible = true;
            this.layoutControlGroupФайлы.ExpandOnDoubleClick = true;
            this.layoutControlGroupФайлы.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroupФайлы.Location = new System.Drawing.Point(0, 395);
            this.layoutControlGroupФайлы.Name = "layoutControlGroupФайлы";
            this.layoutControlGroupФайлы.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupФайлы.Size = new System.Drawing.Size(927, 148);
            this.layoutControlGroupФайлы.Text = "Прикрепленные файлы";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.файлListBarControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(917, 120);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroupДетализация
            // 
            this.layoutControlGroupДетализация.AllowCustomizeChildren = false;
            this.layoutControlGroupДетализация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupДетализация.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupДетализация.ExpandButtonVisible = true;
            this.layoutControlGroupДетализация.ExpandOnDoubleClick = true;
            this.layoutControlGroupДетализация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemДетализацияBar,
            this.layoutControlItemДетализацияGrid,
            this.layoutControlItemColumns,
            this.emptySpaceItem1});
            this.layoutControlGroupДетализация.Location = new System.Drawing.Point(0, 140);
            this.layoutControlGroupДетализация.Name = "layoutControlGroupДетализация";
            this.layoutControlGroupДетализация.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlGroupДетализация.Size = new System.Drawing.Size(927, 255);
            this.layoutControlGroupДетализация.Text = "Детализация";
            // 
            // layoutControlItemДетализацияBar
            // 
            this.layoutControlItemДетализацияBar.Control = this.standaloneBarDockControlДетализация;
            this.layoutControlItemДетализацияBar.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemДетализацияBar.Name = "layoutControlItemДетализацияBar";
            this.layoutControlItemДетализацияBar.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 0);
            this.layoutControlItemДетализацияBar.Size = new System.Drawing.Size(917, 43);
            this.layoutControlItemДетализацияBar.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemДетализацияBar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemДетализацияBar.TextVisible = false;
            // 
            // layoutControlItemДетализацияGrid
            // 
            this.layoutControlItemДетализацияGrid.Control = this.gridControlДетализация;
            this.layoutControlItemДетализацияGrid.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItemДетализацияGrid.Name = "layoutControlItemДетализацияGrid";
            this.layoutControlItemДетализацияGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 5);
            this.layoutControlItemДетализацияGrid.Size = new System.Drawing.Size(917, 152);
            this.layoutControlItemДетализацияGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemДетализацияGrid.TextVisible = false;
            // 
            // layoutControlItemColumns
            // 
            this.layoutControlItemColumns.Control = this.checkedComboBoxEditColumns;
            this.layoutControlItemColumns.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemColumns.Name = "layoutControlItemColumns";
            this.layoutControlItemColumns.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItemColumns.Text = "Детализация по:";
            this.layoutControlItemColumns.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemColumns.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemColumns.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItemColumns.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(604, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(313, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "года";
            this.emptySpaceItem2.Location = new System.Drawing.Point(446, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 2, 2, 2);
            this.emptySpaceItem2.Size = new System.Drawing.Size(288, 24);
            this.emptySpaceItem2.Text = "года";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(140, 20);
            this.emptySpaceItem2.TextVisible = true;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "руб.";
            this.emptySpaceItem4.Location = new System.Drawing.Point(370, 98);
            this.emptySpaceItem4.Name = "emptySpaceItem3";
            this.emptySpaceItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.emptySpaceItem4.Size = new System.Drawing.Size(370, 24);
            this.emptySpaceItem4.Text = "руб.";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(140, 20);
            this.emptySpaceItem4.TextVisible = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.layoutControlRoot);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(945, 583);
            this.panelControl1.TabIndex = 7;
            // 
            // информацияОбИсполненииLookupControl
            // 
            this.информацияОбИсполненииLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.информацияОбИсполненииLookupControl.DisplayChooseButton = false;
            this.информацияОбИсполненииLookupControl.Location = new System.Drawing.Point(11, 13);
            this.информацияОбИсполненииLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.информацияОбИсполненииLookupControl.MaximumSize = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.MinimumSize = new System.Drawing.Size(360, 20);
            this.информацияОбИсполненииLookupControl.Name = "информацияОбИсполненииLookupControl";
            this.информацияОбИсполненииLookupControl.NullText = "Новое исполнение";
            this.информацияОбИсполненииLookupControl.SelectedItem = null;
            this.информацияОбИсполненииLookupControl.ShowToolTips = false;
            this.информацияОбИсполненииLookupControl.Size = new System.Drawing.Size(1013, 20);
            this.информацияОбИсполненииLookupControl.SupressChangeEventOnAssign = false;
            this.информацияОбИсполненииLookupControl.SupressRedundantEventOnSelect = false;
            this.информацияОбИсполненииLookupControl.TabIndex = 1;
            this.информацияОбИсполненииLookupControl.ToolTipController = null;
            // 
            // ОплатаViewModelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 628);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(980, 512);
            this.Name = "ОплатаViewModelView";
            this.Text = "Оплата";
            this.Title = "Оплата";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.hideContainerRight, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlДетализация)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewДетализация)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditColumns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.оплатаАвансаCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.фактическиОплаченоDecimalTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ИнформацияОНИMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеДокументаTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаДокументаLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеДокументаLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАванс)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоставки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДополнительно)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ИнформацияОНИlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupФайлы)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupДетализация)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДетализацияBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДетализацияGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container passed to the bar manager and dock manager at creation. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts the general-info group and the three collapsible groups whose expand changes the
        /// constructor handles.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MemoEdit примечаниеMemoEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.MemoEdit ИнформацияОНИMemoEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// Hidden at design time. The constructor registers it and binds it to this view's data
        /// sources.
        /// </summary>
        private Mirivex.Controls.AutoComplete.AutoCompleteControl autoCompleteControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// Its click opens openFileDialog and raises the recognise event.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton распознатьBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// Backs ФактическиОплачено. Changes here drive the detail controller's amount adjustment.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit фактическиОплаченоDecimalTextBox;
        /// <summary>
        /// Holds the VAT calculation. ResetСпособРасчетаНДС reinitialises it from the paid amount.
        /// </summary>
        private Costs.Presentation.View.Controls.РасчетНдсControl расчетНдсControl1;
        private DevExpress.XtraEditors.TextEdit названиеДокументаTextEdit;
        private DevExpress.XtraEditors.TextEdit номерДокументаTextEdit;
        private Mirivex.Controls.DateTimeControl датаДокументаDateTimeControl;
        private DevExpress.XtraLayout.LayoutControlItem датаДокументаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem названиеДокументаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem номерДокументаLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Used only by the recognise button. All selected names are forwarded in one event.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private Mirivex.Controls.FilePreviewControl filePreviewControl1;
        /// <summary>
        /// Starts hidden. Preview shows it only when the preview control can open the file.
        /// </summary>
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraEditors.CheckEdit оплатаАвансаCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemАванс;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl файлListBarControl;
        /// <summary>
        /// Passed to the file loader binding to choose where a saved attachment is written.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Also reached through поставкиCtl. SetПоставкиEnabled disables it and clears its
        /// selection.
        /// </summary>
        private ПоставкиВОплатеControl поставкиВОплатеControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПоставки;
        /// <summary>
        /// Placed in the button panel rather than the layout. It shows "Новое исполнение" when
        /// nothing is selected.
        /// </summary>
        private ИИLookupControl информацияОбИсполненииLookupControl;
        private DevExpress.XtraLayout.LayoutControlItem ИнформацияОНИlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupДополнительно;
        /// <summary>
        /// Handed to the detail controller as the picker labelled "Детализация по:".
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditColumns;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupФайлы;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlДетализация;
        private DevExpress.XtraBars.Bar barДетализация;
        /// <summary>
        /// Delete and copy buttons for detail rows. Both are passed to the detail controller, which
        /// handles them.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemУдалитьДеталь;
        private DevExpress.XtraBars.BarButtonItem barButtonItemКопироватьДеталь;
        private DevExpress.XtraGrid.GridControl gridControlДетализация;
        /// <summary>
        /// Grid view of the detail rows. The constructor passes it to ДеталиОплатыController before
        /// any data source exists.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewДетализация;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДетализацияGrid;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemColumns;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДетализацияBar;
        /// <summary>
        /// One of the three groups kept mutually exclusive. It opens by default and is the fallback
        /// when another last-open group collapses.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupДетализация;
    }
}
