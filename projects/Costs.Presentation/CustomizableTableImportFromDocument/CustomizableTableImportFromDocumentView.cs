/*
 * Runs a dialog that imports procurement objects from a table in a document. The user picks a
 * file, and the reader that accepts it loads the first table into a drag-and-drop grid, where
 * columns are mapped to configured captions. ParseTopTable turns that table into a
 * TableParseResult, with optional post-processing. A background worker then builds ОбъектЗакупки
 * rows from it and shows them in an editable unbound grid. Saving runs on a second worker and
 * either updates the rows' domain models or fills СпецификацииЗакупки, then closes the form.
 * Fields such as _tableParseResult, _объектыЗакупки and _едизмSeparators pass data between UI
 * handlers and worker threads, so the steps go load, parse, process, save, and each step's buttons
 * are enabled only when the previous one succeeds.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.NetUtils;
using DevExpress.Data;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Domain;
using Mirivex.Presentation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// The mode depends on whether a specification is passed to the constructor. Without one, the
    /// caller reads СпецификацииЗакупки after the form closes. With one, rows call
    /// UpdateDomainModel and that list stays empty.
    /// </summary>
    public class CustomizableTableImportFromDocumentView : BaseView
    {
        /// <summary>
        /// A single parser instance is reused for every ParseTopTable call.
        /// </summary>
        private TableParser _tableParser = new TableParser();
        /// <summary>
        /// This list is replaced as a whole, never mutated here: ProcessData assigns a new list on
        /// the worker and ResetProcessedData assigns an empty one. Each assignment is followed by
        /// SetDataSource, so the grid and this field point at the same list.
        /// </summary>
        private IReadOnlyList<ОбъектЗакупки> _объектыЗакупки = new List<ОбъектЗакупки>();
        /// <summary>
        /// Filled by ValidateDocumentReaders: nulls are removed, one reader is kept per concrete
        /// type, and each file extension belongs to exactly one reader.
        /// </summary>
        private DocumentReader[] _documentReaders;
        /// <summary>
        /// Stays null until the user picks a file. ParseTopTable treats null as "no file loaded",
        /// and the completion handlers use ?. when logging its path.
        /// </summary>
        private DocumentReader _neededDocumentReader;
        /// <summary>
        /// One params object is shared by every read. UpdateDocumentReaderParams copies the
        /// web-document checkbox into it before each read and each parse.
        /// </summary>
        private DocumentReaderParams _documentReaderParams = new DocumentReaderParams();
        /// <summary>
        /// SetTablePostProcessor rebuilds this list on every parse, and ParseTopTable runs its
        /// items in list order.
        /// </summary>
        private List<ITablePostProcessor> _tablePostProcessorList = new List<ITablePostProcessor>();
        /// <summary>
        /// Its caption settings feed both grid views and the draggable headers. In specification
        /// mode the constructor narrows the collection to characteristic cells.
        /// </summary>
        private TableImportConfig _tableImportConfig = new TableImportConfig();
        /// <summary>
        /// DoWork runs ProcessData and completion runs ProcessDataCompleted. Callers check IsBusy
        /// before starting it, so only one run is active at a time.
        /// </summary>
        private BackgroundWorker _processDataBackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// DoWork runs SaveData and completion runs SaveDataCompleted. StartSaveData returns early
        /// while it is busy.
        /// </summary>
        private BackgroundWorker _saveDataBackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Null selects the general mode. Non-null selects specification mode, which filters the
        /// column settings, passes the specification to row creation and updates rows instead of
        /// converting them.
        /// </summary>
        private readonly Domain.Закупки.СпецификацияЗакупки _спецификацияЗакупки;
        private readonly string _saveFileFilterFormat = "{0} files (*.{1})|*.{1}";
        private readonly string _saveFileNameFormat = "Описание объекта закупки.{0}";
        /// <summary>
        /// Set by ParseTopTable on the UI thread and read by ProcessData on the worker. It is null
        /// after a reset, when no file is loaded, or when no column is mapped.
        /// </summary>
        private TableParseResult _tableParseResult;
        /// <summary>
        /// Unit-of-measure view models built from okeiService. The same list is given to both grid
        /// view builders and to _поискЕдизм.
        /// </summary>
        private readonly List<Controls.ИдизмLookupRepos.ЕдиницаИзмеренияVm> ЕдизмElements;
        private ClientApi.Interfaces.IПоискКТРУService _поискКТРУService;
        private IОкпд2Service _окпд2Service;
        private IПП1875Service _пп1875Service;
        private IEntityService<КатегорияРасходов> _категорияРасходовEntityService;
        private readonly IПодразделениеService _подразделениеService;
        private readonly ILog _log;
        private readonly IMessageView _messageView;
        /// <summary>
        /// Enumerated once in the constructor with ToList, so later lookups reuse this in-memory
        /// list.
        /// </summary>
        private readonly IReadOnlyList<ClassifikatorsRuOkeiЕдизм> _classifikatorsRuOkeiЕдизмList;
        private readonly ПоискЕдизм _поискЕдизм;
        /// <summary>
        /// A copy of the separators text box, taken on the UI thread just before the processing
        /// worker starts.
        /// </summary>
        private string _едизмSeparators;

        private IContainer components;
        private DevExpress.XtraEditors.TextEdit fileNameTextEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton chooseFileButton;
        private DevExpress.XtraLayout.LayoutControlGroup rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem chooseFileLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.SimpleButton checkTopTableButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton processDataButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DragAndDropColumnsGridControl dragAndDropColumnsGridControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton updateBottomTableButton;
        private DevExpress.XtraEditors.MemoEdit messageMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private UnboundGridControl объектыЗакупкиUnboundGridControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup messageLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup loadedTableLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup processedTableLayoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton restoreHeadersButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.HyperlinkLabelControl примерDocxHyperlinkLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private SaveFileDialog saveFileDialog;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraEditors.HyperlinkLabelControl примерXlsxHyperlinkLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditПоказатьСначалаНеСправочные;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit checkEditПрочитатьООЗИзВеба;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEditЕдизмSeparators;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.HyperlinkLabelControl инструкцияHyperlinkLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// Filled only by SaveData in the general mode, and empty in specification mode. The
        /// private setter means only this form replaces the list.
        /// </summary>
        public IList<Domain.Закупки.СпецификацияЗакупки> СпецификацииЗакупки
        {
            get;
            private set;
        } = new List<Domain.Закупки.СпецификацияЗакупки>();

        public CustomizableTableImportFromDocumentView(
            DocumentReader[] documentReaders,
            Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки,
            OkeiService okeiService,
            ClassifikatorsRuOkeiService classifikatorsRuOkeiService,
            Func<КлассификаторPresenter> поискКТРУPresenterProvider,
            ClientApi.Interfaces.IПоискКТРУService поискКТРУService,
            Func<КлассификаторPresenter> окпдPresenterProvider,
            IОкпд2Service окпд2Service,
            IПП1875Service пп1875Service,
            IEntityService<КатегорияРасходов> категорияРасходовEntityService,
            IПодразделениеService подразделениеService,
            IMessageView messageView,
            ILog log)
        {
            // Must run first: every later step reads or configures the controls it creates.
            InitializeComponent();

            RegisterSizeConfigurator();
            RegisterFormLocationAndSizeConfigurator();

            // Runs before SetChooseFileText and the dialog filter, because both read
            // _documentReaders. A duplicated extension throws here, so the form is never
            // constructed.
            ValidateDocumentReaders(documentReaders);
            SetChooseFileText();

            _спецификацияЗакупки = спецификацияЗакупки;
            _поискКТРУService = поискКТРУService;
            _окпд2Service = окпд2Service;
            _пп1875Service = пп1875Service;
            _категорияРасходовEntityService = категорияРасходовEntityService;
            _подразделениеService = подразделениеService;
            _log = log;
            _messageView = messageView;
            _classifikatorsRuOkeiЕдизмList = classifikatorsRuOkeiService.GetЕдиницаИзмеренияList().ToList();

            // GridLocalizer.Active is a static DevExpress setting, so this localizer applies to
            // every grid in the process, not just this form.
            GridLocalizer.Active = new CustomGridLocalizer();
            ConfigurationRegistry.Register(_tableImportConfig);

            // Built before ПоискЕдизм and the grid views, which all take this same list.
            ЕдизмElements = new Controls.ИдизмLookupRepos.ЕдиницаИзмеренияVmProvider(okeiService)
                .GetЕдизмElements().ToList();
            _поискЕдизм = new ПоискЕдизм(ЕдизмElements, _classifikatorsRuOkeiЕдизмList);

            ValuableColumnCaptionParseSettings[] common = _tableImportConfig.ValuableColumnCaptionParseSettingsCollection;
            // Tells the objects view whether it is shown for an existing specification.
            bool forSpec = _спецификацияЗакупки !=null;
            // UpdateBottomTable is passed as a callback, so the view can trigger the same
            // commit-and-recount refresh as the update button.
            объектыЗакупкиUnboundGridControl.SetMainView(
                BuildersHelper.BuildОбъектЗакупкиTableView(
                    common, ЕдизмElements, 
                    поискКТРУPresenterProvider, окпдPresenterProvider,
                    _пп1875Service, forSpec,
                    UpdateBottomTable));

            // Adds the characteristics level under the object rows. ПоказатьСначалаНеСправочные
            // later sorts a column of this detail view.
            объектыЗакупкиUnboundGridControl.AddLevelView(
                BuildersHelper.BuildХарактеристикаОбъектаЗакупкиTableView(
                    common, ЕдизмElements, 
                    UpdateBottomTable));

            // With a procurement specification supplied, only characteristic-cell settings are
            // kept, so the draggable headers and the parser see just characteristic columns. The
            // two grid views above were built from the unfiltered array captured in common before
            // this step, so they still get every setting.
            if (_спецификацияЗакупки != null)
            {
                _tableImportConfig.ValuableColumnCaptionParseSettingsCollection = _tableImportConfig.ValuableColumnCaptionParseSettingsCollection
                    .Where(c => c.ТипЯчейки == ТипЯчейки.ХарактеристикаОбъектаЗакупки)
                    .ToArray();
            }

            // Settings are grouped by ТипЯчейки, so the header panel receives draggable headers
            // per cell type. In specification mode only the characteristic group remains.
            IEnumerable<IGrouping<ТипЯчейки, ValuableColumnCaptionParseSettings>> settingsCollection =
                _tableImportConfig.ValuableColumnCaptionParseSettingsCollection
                .GroupBy(c => c.ТипЯчейки);
            dragAndDropColumnsGridControl.SetDraggableHeaders(settingsCollection);

            // Every reader's extensions go under one "All files" entry. Because of this,
            // OnFileChoosing expects exactly one reader to accept the chosen path.
            openFileDialog.Filter = DocumentReader.OpenFileDialogFilter("All files",
                _documentReaders.SelectMany(c => c.FileExtensions));
            // The save dialog for sample files restores the working directory after it closes, as
            // the open dialog does in InitializeComponent.
            saveFileDialog.RestoreDirectory = true;

            // The DoWork lambdas ignore the worker arguments: ProcessData and SaveData read only
            // fields. Any exception they throw reaches the completed handler through args.Error,
            // not the UI thread.
            _processDataBackgroundWorker.DoWork +=
                (sender, args) => ProcessData();
            _processDataBackgroundWorker.RunWorkerCompleted +=
                ProcessDataCompleted;

            _saveDataBackgroundWorker.DoWork +=
                (sender, args) => SaveData();
            _saveDataBackgroundWorker.RunWorkerCompleted +=
                SaveDataCompleted;

            chooseFileButton.Click +=
                (sender, args) => OnFileChoosing();
            // A double-click on the file box opens the same chooser, so both routes pass the same
            // busy check.
            fileNameTextEdit.DoubleClick +=
                (sender, args) => OnFileChoosing();
            restoreHeadersButton.Click +=
                (sender, args) => RestoreHeaders();
            // The check button parses with showErrors true, so it always writes either a no-errors
            // line or the error list. Processing parses silently.
            checkTopTableButton.Click +=
                (sender, args) => ParseTopTable(showErrors: true);
            processDataButton.Click +=
                (sender, args) => StartProcessData();
            updateBottomTableButton.Click +=
                (sender, args) => UpdateBottomTable();
            saveButton.Click +=
                (sender, args) => StartSaveData();
            примерDocxHyperlinkLabelControl.Click +=
                (sender, args) => СкачатьПример("Docx");
            примерXlsxHyperlinkLabelControl.Click +=
                (sender, args) => СкачатьПример("Xlsx");
            инструкцияHyperlinkLabelControl.Click +=
                (sender, args) => ПосмотретьИнструцию();
            // Toggling the checkbox re-sorts the detail view right away, without reprocessing.
            checkEditПоказатьСначалаНеСправочные.CheckedChanged +=
                (sender, args) => ПоказатьСначалаНеСправочные();

            // These stay disabled until a table is loaded, and the processed-table buttons stay
            // disabled until processing finishes.
            restoreHeadersButton.Enabled = false;
            checkTopTableButton.Enabled = false;
            processDataButton.Enabled = false;

            // Both groups start collapsed. Messages expand on errors, and the processed group
            // expands when processing starts.
            messageLayoutControlGroup.Expanded = false;
            processedTableLayoutControlGroup.Expanded = false;

            updateBottomTableButton.Enabled = false;
            saveButton.Enabled = false;
        }

        /// <summary>
        /// Nulls are dropped and only the first reader of each concrete type is kept. Each file
        /// extension must then belong to exactly one reader, or this throws, because a file path is
        /// routed to a single reader. Distinct within a reader means a reader listing the same
        /// extension twice is not counted as a clash.
        /// </summary>
        private void ValidateDocumentReaders(DocumentReader[] documentReaders)
        {
            // GroupBy keeps groups in the order their keys first appear, so the surviving readers
            // keep the caller's order.
            _documentReaders = documentReaders
                .Where(c => c != null)
                .GroupBy(c => c.GetType())
                .Select(g => g.First()).ToArray();

            // Extensions are deduplicated per reader before they are pooled. For example, readers
            // with [docx, docx] and [xlsx] pass, but [docx] and [doc, docx] produce a "docx" group
            // of count 2.
            var reps = _documentReaders
                .Select(c => c.FileExtensions.Distinct())
                .SelectMany(c => c)
                .GroupBy(c => c)
                .FirstOrDefault(c => c.Count() > 1);

            // Only the first clashing extension found is named in the exception.
            if (reps != null && reps.Any())
                throw new Exception($"Расширение '{reps.Key}' существует более чем в одном ридере!");
        }

        private void SetChooseFileText()
        {
            // Extensions are listed as the readers report them, so readers giving docx and xlsx
            // produce a label ending in [docx, xlsx].
            IEnumerable<string> docSupportedFiles = _documentReaders.SelectMany(c => c.FileExtensions);
            chooseFileLayoutControlItem.Text = $"Доступные типы файлов [{string.Join(", ", docSupportedFiles)}]";
        }

        /// <summary>
        /// Changing the file while a worker runs is refused because both workers read fields that
        /// loading a new file resets.
        /// </summary>
        private void OnFileChoosing()
        {
            // A running worker blocks file changes and shows an error instead of queuing the
            // change.
            if (_processDataBackgroundWorker.IsBusy || _saveDataBackgroundWorker.IsBusy)
            {
                _messageView.Error("Дождитесь завершения текущей операции.", null);
                return;
            }

            // Cancelling leaves the current file, reader and loaded table unchanged.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                fileNameTextEdit.Text = openFileDialog.FileName;
                // First throws if no reader accepts the path. The dialog filter is built from the
                // same extensions, so a chosen file normally matches one reader.
                _neededDocumentReader = _documentReaders
                    .First(c => c.TrySetFilePath(openFileDialog.FileName));
                // The reader is set before loading, because TryLoadTables reads
                // _neededDocumentReader.
                TryLoadTables();
            }
        }

        /// <summary>
        /// Resets the processed grid and disables the table buttons before reading, so a failed
        /// read leaves nothing from the previous file active.
        /// </summary>
        private void TryLoadTables()
        {
            messageMemoEdit.ResetText();
            ResetProcessedData();
            restoreHeadersButton.Enabled = false;
            checkTopTableButton.Enabled = false;
            processDataButton.Enabled = false;
            dragAndDropColumnsGridControl.SetDataSource(Enumerable.Empty<RawTableRowObject>());

            try
            {
                // Params are refreshed first, so the current state of the web-document checkbox
                // applies to this read.
                UpdateDocumentReaderParams();
                // Reader failures can arrive in the result as HasError, or as a thrown exception.
                // Both end in ShowReadTablesException, except IOException.
                ReadTablesResult readTablesResult = _neededDocumentReader.ReadTables(_documentReaderParams);
                if (readTablesResult.HasError)
                {
                    ShowReadTablesException(readTablesResult.Exception);
                    return;
                }
                if (!readTablesResult.Tables.Any())
                {
                    ShowReadTablesException(new Exception("В документе не найдено ни одной таблицы."));
                    return;
                }

                // Only the first table in the document is used; any further tables are ignored.
                ITable table = readTablesResult.Tables[0];
                // ParseTopTable later unwraps this RawTableGridObject with GetDataSource to get
                // the same ITable back.
                dragAndDropColumnsGridControl.SetDataSource(new RawTableGridObject(table));

                restoreHeadersButton.Enabled = true;
                checkTopTableButton.Enabled = true;
                processDataButton.Enabled = true;
            }
            catch (IOException ex)
            {
                // An IOException only opens the error dialog. It is not written to the memo, and
                // the messages group stays as it is.
                _messageView.Error(ex.Message, null);
            }
            catch (Exception ex)
            {
                ShowReadTablesException(ex);
            }
        }

        private void ShowReadTablesException(Exception exception)
        {
            // The text is written to the memo and shown in a dialog. The group is expanded so the
            // memo line can be seen.
            LogMessage(exception.Message);
            messageLayoutControlGroup.Expanded = true;
            _messageView.Error(exception.Message, null);
        }

        private void RestoreHeaders()
        {
            dragAndDropColumnsGridControl.RestoreHeadersToColumns();
        }

        /// <summary>
        /// Returns false only when no file is loaded or no column has been mapped. Parse errors
        /// still return true; they are written to the message box only when showErrors is set. The
        /// result is cleared first so a failed call never leaves an older parse in place.
        /// </summary>
        private bool ParseTopTable(bool showErrors)
        {
            _tableParseResult = null;

            if (_neededDocumentReader == null)
                return false;

            // Params are refreshed before post-processors are chosen, because
            // SetTablePostProcessor reads ReadWebDoc from them.
            UpdateDocumentReaderParams();
            SetTablePostProcessor();
            // Clearing the memo here means each check shows only its own messages.
            messageMemoEdit.ResetText();

            // With no mapped columns, _tableParseResult stays null and the memo explains why,
            // whatever showErrors is.
            if (dragAndDropColumnsGridControl.IsNoColumnsAdded())
            {
                LogMessage("Не добавлено ни одной колонки!");
                messageLayoutControlGroup.Expanded = true;
                return false;
            }

            // Parses the table held by the upper grid, not a fresh read of the file, so header
            // mapping done in the grid is what counts.
            ITable table = dragAndDropColumnsGridControl.GetDataSource<RawTableGridObject>().Table;
            // Unused headers are reset before parsing, so only mapped columns reach the parser.
            dragAndDropColumnsGridControl.ResetUnusedHeaders();
            _tableParseResult = _tableParser.ParseTable(table, _tableImportConfig.ValuableColumnCaptionParseSettingsCollection);

            // Post-processors run in list order on the parsed result, after parsing and before any
            // errors are shown.
            foreach (ITablePostProcessor tablePostProcessor in _tablePostProcessorList)
            {
                tablePostProcessor.PostProcess(_tableParseResult);
            }

            if (showErrors)
            {
                if (_tableParseResult.LogList.Count == 0)
                {
                    LogMessage("Ошибок не обнаружено!");
                }
                else
                {
                    LogErrors(_tableParseResult.LogList);
                    messageLayoutControlGroup.Expanded = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Commits open cell editors first, so status recomputation uses the edited values.
        /// </summary>
        private void UpdateBottomTable()
        {
            // Commit comes first. Without it, a value still in an editor would not affect the
            // recounted statuses.
            объектыЗакупкиUnboundGridControl.CommitActiveEditors();
            UpdateRowsStatus();
            // Redraws the grid so changed statuses and the header icon show up.
            объектыЗакупкиUnboundGridControl.UpdateView();
        }

        private void StartProcessData()
        {
            // A second click while processing runs is ignored silently.
            if (_processDataBackgroundWorker.IsBusy)
            {
                return;
            }

            // A false result (no file, or no mapped column) stops here, before any layout or
            // button changes. Parse errors do not stop processing.
            if (!ParseTopTable(showErrors: false))
            {
                return;
            }

            // Parsing runs synchronously here on the UI thread; only object creation is moved to
            // the worker.
            messageLayoutControlGroup.Expanded = false;
            processedTableLayoutControlGroup.Expanded = true;
            updateBottomTableButton.Enabled = false;
            saveButton.Enabled = false;

            // Shrinks the loaded-table group to a fixed height of 300 to make room for the
            // processed grid.
            loadedTableLayoutControlGroup.Height = 300;
            // The separator text is read here on the UI thread because ProcessData runs on the
            // worker thread and reads only this field, not the control.
            _едизмSeparators = textEditЕдизмSeparators.Text;
            // The loading panel stays visible until ProcessDataCompleted binds the rows or, on
            // error, ResetProcessedData hides it.
            объектыЗакупкиUnboundGridControl.ShowLoadingPanel(true);
            _processDataBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the background worker thread, so it must not touch controls. It replaces
        /// _объектыЗакупки as a whole, and ProcessDataCompleted binds that list to the grid on the
        /// UI thread. With a specification the rows are built against it and fewer services are
        /// passed.
        /// </summary>
        private void ProcessData()
        {
            // The two СоздатьОбъектыЗакупки overloads differ in what they receive. The general
            // mode passes all lookup services; specification mode passes the specification and
            // only the КТРУ service.
            if (_спецификацияЗакупки == null)
            {
                _объектыЗакупки = _tableParseResult.СоздатьОбъектыЗакупки(
                _поискЕдизм,
                _едизмSeparators,
                _поискКТРУService,
                _окпд2Service,
                _пп1875Service, 
                _категорияРасходовEntityService,
                _подразделениеService);
            }
            else
            {
                _объектыЗакупки = _tableParseResult.СоздатьОбъектыЗакупки(
                _поискЕдизм,
                _едизмSeparators,
                _спецификацияЗакупки,
                _поискКТРУService);
            }

            // Logs the file path and the number of created objects from the worker thread, before
            // any binding.
            _log.Debug($"файл: '{_neededDocumentReader.FilePath}', обработано объектов закупки: {_объектыЗакупки.Count}");
        }

        /// <summary>
        /// On error, the processed data is cleared, which also hides the loading panel, and the
        /// saved and update buttons are disabled again.
        /// </summary>
        private void ProcessDataCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                // The reset clears _tableParseResult too, so the user must parse again before
                // retrying processing.
                ResetProcessedData();
                _log.Debug("при обработке файла: '" + _neededDocumentReader?.FilePath + "', возникла ошибка: " + args.Error.Message + "\n" + args.Error.StackTrace);
                _messageView.Error(args.Error.Message, null);
                return;
            }

            // The loading panel is hidden only after binding, select-all and best-fit have
            // finished, and the status icon is refreshed for the new rows.
            объектыЗакупкиUnboundGridControl.SetDataSource(_объектыЗакупки);
            // All rows start selected, so every row counts toward the header icon and the save
            // check until the user deselects some.
            объектыЗакупкиUnboundGridControl.SelectAllRows();
            объектыЗакупкиUnboundGridControl.BestFitColumns();
            объектыЗакупкиUnboundGridControl.ShowLoadingPanel(false);
            // Status is counted after binding, because UpdateRowsStatus walks the grid view, not
            // the list.
            UpdateRowsStatus();
            updateBottomTableButton.Enabled = true;
            saveButton.Enabled = true;
            // The logged row count comes from the main view after binding, for comparison with the
            // worker's object count.
            _log.Debug($"строк в обработанной таблице: {объектыЗакупкиUnboundGridControl.MainView.RowCount}");
        }

        /// <summary>
        /// Pending edits are committed and statuses recomputed before the error check, so the check
        /// sees the values currently typed in the grid.
        /// </summary>
        private void StartSaveData()
        {
            if (_saveDataBackgroundWorker.IsBusy)
            {
                return;
            }

            // The panel shows during the pre-save check and is hidden again if errors block
            // saving.
            объектыЗакупкиUnboundGridControl.ShowLoadingPanel(true);
            объектыЗакупкиUnboundGridControl.CommitActiveEditors();
            UpdateRowsStatus();
            объектыЗакупкиUnboundGridControl.UpdateView();

            // Only selected rows with an error status block saving. Warnings and unselected rows
            // never block it.
            if (HasSelectedRowsWithErrors())
            {
                объектыЗакупкиUnboundGridControl.ShowLoadingPanel(false);
                _messageView.Error("Невозможно сохранить данные, пока в обработанной таблице есть ошибки.", null);
                return;
            }

            // Both buttons stay disabled while saving. SaveDataCompleted re-enables them only on
            // failure and otherwise closes the dialog.
            updateBottomTableButton.Enabled = false;
            saveButton.Enabled = false;
            _saveDataBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Checks the bound list directly, unlike UpdateRowsStatus, which walks grid row handles.
        /// </summary>
        private bool HasSelectedRowsWithErrors()
        {
            // Example: two selected rows, one with an error status, return true and saving is
            // refused. An unselected row with an error is ignored.
            return _объектыЗакупки.Any(c => c.Selected && c.Статус.IsОшибка());
        }

        /// <summary>
        /// Runs on the worker thread. In specification mode every row updates its existing domain
        /// model, whether selected or not. Otherwise rows are converted and any null result is
        /// dropped.
        /// </summary>
        private void SaveData()
        {
            if (_спецификацияЗакупки != null)
            {
                // Every row in the list is updated, selected or not.
                foreach (ОбъектЗакупки objectЗакупки in _объектыЗакупки)
                {
                    objectЗакупки.UpdateDomainModel();
                }
            }
            else
            {
                СпецификацииЗакупки = _объектыЗакупки
                    .Select(c => c.ConvertToDomainModel())
                    .Where(c => c != null).ToList();
                // If any specification has Order 0, all of them are renumbered 1..n in list order.
                // For example, orders 5, 0, 7 become 1, 2, 3; if none is 0, the orders are left
                // unchanged.
                if (СпецификацииЗакупки.Any(c => c.Order == 0))
                {
                    for (var i = 0; i < СпецификацииЗакупки.Count; i++)
                    {
                        СпецификацииЗакупки[i].Order = i + 1;
                    }
                }
            }
        }

        private void SaveDataCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Hidden on both outcomes, before the error branch.
            объектыЗакупкиUnboundGridControl.ShowLoadingPanel(false);

            if (args.Error != null)
            {
                // On failure the buttons come back so the user can edit and try again. On success
                // they stay disabled until the form closes.
                updateBottomTableButton.Enabled = true;
                saveButton.Enabled = true;
                _log.Debug("при сохранении файла: '" + _neededDocumentReader?.FilePath + "', возникла ошибка: " + args.Error.Message + "\n" + args.Error.StackTrace);
                _messageView.Error(args.Error.Message, null);
                return;
            }

            // On success the dialog closes. In the non-specification case, the result is left in
            // СпецификацииЗакупки.
            Close();
        }

        private void СкачатьПример(string type)
        {
            // For "Docx" the default name is "Описание объекта закупки.docx" and the filter is
            // "Docx files (*.docx)|*.docx". The sample is copied from the templates folder under
            // the application base directory.
            string defaultFileName = string.Format(_saveFileNameFormat, type.ToLower());
            // The path is fixed relative to the application's base directory. If the file is
            // missing, the StreamReader constructor throws inside this click handler.
            string defaultFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Отчеты\Шаблоны", defaultFileName);
            saveFileDialog.Filter = string.Format(_saveFileFilterFormat, type, type.ToLower());
            saveFileDialog.FileName = defaultFileName;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // OpenFile creates or overwrites the chosen file before the copy starts.
                using (Stream saveFileStream = saveFileDialog.OpenFile())
                {
                    if (saveFileStream != null)
                    {
                        using (StreamReader reader = new StreamReader(defaultFilePath))
                        {
                            // Copies raw bytes through BaseStream, so the binary document content
                            // is never decoded as text.
                            reader.BaseStream.CopyTo(saveFileStream);
                        }
                        saveFileStream.Close();
                    }
                }
            }
        }

        private void ПосмотретьИнструцию()
        {
            UrlHelper.OpenUrl("https://help.example/dokumentatsiya/6-1-2-zagruzka-obektov-zakupki-i-harakteristik-iz-fajla6-1-2/");
        }

        /// <summary>
        /// Sorting is applied to the detail view's column; clearing the checkbox removes the sort.
        /// </summary>
        private void ПоказатьСначалаНеСправочные()
        {
            // Ascending puts rows whose Справочная value sorts lower first. None removes the sort
            // and restores the bound order.
            ColumnSortOrder sortOrder = checkEditПоказатьСначалаНеСправочные.Checked
                ? ColumnSortOrder.Ascending
                : ColumnSortOrder.None;
            // Sorts by column name within the detail view named ХарактеристикаОбъектаЗакупки. The
            // main view's order is unchanged.
            объектыЗакупкиUnboundGridControl.SortDetailViewColumn("ХарактеристикаОбъектаЗакупки", "Справочная", sortOrder);
        }

        private void LogErrors(IEnumerable<string> errors)
        {
            foreach (string error in errors)
            {
                // Each error gets its own line prefixed with ОШИБКА and is appended after any
                // existing memo text.
                messageMemoEdit.MaskBox.AppendText($"ОШИБКА: {error}{Environment.NewLine}");
            }
        }

        private void LogMessage(string message = null)
        {
            // With no message, only a line break is appended.
            messageMemoEdit.MaskBox.AppendText($"{message}{Environment.NewLine}");
        }

        /// <summary>
        /// Counts statuses over selected rows only. The loop walks row handles from 0 and stops at
        /// the first invalid one. The header icon falls back in steps: the unchecked image by
        /// default, the checked image if any warning is found, and the grayed image if any error is
        /// found, so errors win over warnings.
        /// </summary>
        private void UpdateRowsStatus()
        {
            GridView gridView = объектыЗакупкиUnboundGridControl.MainView;
            int warningCount = 0;
            int errorCount = 0;
            int i;
            // Row handles 0, 1, 2 and so on are data rows, and the loop ends at the first handle
            // the view rejects.
            for (i = 0; gridView.IsValidRowHandle(i); i++)
            {
                ОбъектЗакупки row = gridView.GetRow(i) as ОбъектЗакупки;
                if (row.Selected)
                {
                    if (row.Статус.IsОшибка()) errorCount++;
                    // Example: selected rows with statuses error, warning and none give errorCount
                    // 1 and warningCount 1, so the grayed image ends up on the header.
                    if (row.Статус == Статус.ЕстьПредупреждения) warningCount++;
                }
            }

            // First throws if the main view has no column named Status.
            GridColumn statusColumn = gridView.Columns.First(c => c.Name == "Status");
            // The check editor's unchecked, checked and grayed images serve as a three-state
            // header indicator.
            statusColumn.ImageOptions.Image = ((statusColumn.ColumnEdit as RepositoryItemCheckEdit)).ImageOptions.GetImageUnchecked();
            if (warningCount > 0)
            {
                statusColumn.ImageOptions.Image = ((statusColumn.ColumnEdit as RepositoryItemCheckEdit)).ImageOptions.GetImageChecked();
            }
            if (errorCount > 0)
            {
                statusColumn.ImageOptions.Image = ((statusColumn.ColumnEdit as RepositoryItemCheckEdit)).ImageOptions.GetImageGrayed();
            }

            // Best-fit runs after the image changes, so the column width fits the new header
            // image.
            statusColumn.BestFit();
        }

        private void UpdateDocumentReaderParams()
        {
            // Only the web-document flag is copied. It controls how the reader reads the file and
            // which post-processors run.
            _documentReaderParams.ReadWebDoc = checkEditПрочитатьООЗИзВеба.Checked;
        }

        private void ResetProcessedData()
        {
            _tableParseResult = null;
            _объектыЗакупки = new List<ОбъектЗакупки>();
            // Binding the empty list clears the lower grid at once, so rows from an old file never
            // remain.
            объектыЗакупкиUnboundGridControl.SetDataSource(_объектыЗакупки);
            объектыЗакупкиUnboundGridControl.ShowLoadingPanel(false);
            processedTableLayoutControlGroup.Expanded = false;
            updateBottomTableButton.Enabled = false;
            saveButton.Enabled = false;
        }

        /// <summary>
        /// The list is rebuilt on every parse, so toggling the web-document option takes effect on
        /// the next check or processing run. Without that option no post-processing happens.
        /// </summary>
        private void SetTablePostProcessor()
        {
            _tablePostProcessorList.Clear();
            if (_documentReaderParams.ReadWebDoc)
            {
                // Added in this order, so ParseTopTable runs the grouping step before the
                // unit-formatting step.
                _tablePostProcessorList.Add(new СгруппироватьСтрокиПоЯчейкамОбъектаЗакупкиPostProcessor());
                _tablePostProcessorList.Add(new FormatЕдизмPostProcessor());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The root group holds the sample and instruction links, the file row, a
        /// collapsible messages group, the loaded-table group and the processed-table group, with
        /// two splitters between the three groups.
        /// </summary>
        private void InitializeComponent()
        {
            openFileDialog = new OpenFileDialog();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            инструкцияHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            textEditЕдизмSeparators = new DevExpress.XtraEditors.TextEdit();
            checkEditПрочитатьООЗИзВеба = new DevExpress.XtraEditors.CheckEdit();
            checkEditПоказатьСначалаНеСправочные = new DevExpress.XtraEditors.CheckEdit();
            примерXlsxHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            примерDocxHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            restoreHeadersButton = new DevExpress.XtraEditors.SimpleButton();
            объектыЗакупкиUnboundGridControl = new UnboundGridControl();
            updateBottomTableButton = new DevExpress.XtraEditors.SimpleButton();
            messageMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            dragAndDropColumnsGridControl = new DragAndDropColumnsGridControl();
            saveButton = new DevExpress.XtraEditors.SimpleButton();
            processDataButton = new DevExpress.XtraEditors.SimpleButton();
            checkTopTableButton = new DevExpress.XtraEditors.SimpleButton();
            chooseFileButton = new DevExpress.XtraEditors.SimpleButton();
            fileNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            chooseFileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            messageLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            loadedTableLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            processedTableLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            saveFileDialog = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEditЕдизмSeparators.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditПрочитатьООЗИзВеба.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditПоказатьСначалаНеСправочные.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(messageMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fileNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chooseFileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(messageLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(loadedTableLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(processedTableLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            SuspendLayout();
            // 
            // openFileDialog
            // 
            openFileDialog.RestoreDirectory = true;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControlMessage);
            layoutControl1.Controls.Add(инструкцияHyperlinkLabelControl);
            layoutControl1.Controls.Add(textEditЕдизмSeparators);
            layoutControl1.Controls.Add(checkEditПрочитатьООЗИзВеба);
            layoutControl1.Controls.Add(checkEditПоказатьСначалаНеСправочные);
            layoutControl1.Controls.Add(примерXlsxHyperlinkLabelControl);
            layoutControl1.Controls.Add(примерDocxHyperlinkLabelControl);
            layoutControl1.Controls.Add(restoreHeadersButton);
            layoutControl1.Controls.Add(объектыЗакупкиUnboundGridControl);
            layoutControl1.Controls.Add(updateBottomTableButton);
            layoutControl1.Controls.Add(messageMemoEdit);
            layoutControl1.Controls.Add(dragAndDropColumnsGridControl);
            layoutControl1.Controls.Add(saveButton);
            layoutControl1.Controls.Add(processDataButton);
            layoutControl1.Controls.Add(checkTopTableButton);
            layoutControl1.Controls.Add(chooseFileButton);
            layoutControl1.Controls.Add(fileNameTextEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(936, 377, 650, 400);
            layoutControl1.Root = rootLayoutControlGroup;
            layoutControl1.Size = new Size(1036, 695);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControlMessage
            // 
            labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlMessage.Location = new Point(24, 399);
            labelControlMessage.Name = "labelControlMessage";
            labelControlMessage.Size = new Size(650, 26);
            labelControlMessage.StyleController = layoutControl1;
            labelControlMessage.TabIndex = 23;
            labelControlMessage.Text = "Предупреждения только сигнализируют о том, что данные из файла некорректны, и не " +
    "являются обязательными к исправлению перед сохранением. Чтобы убрать их, щёлкните" +
    " по ним правой кнопкой мыши.";
            // 
            // инструкцияHyperlinkLabelControl
            // 
            инструкцияHyperlinkLabelControl.Cursor = Cursors.Hand;
            инструкцияHyperlinkLabelControl.Location = new Point(443, 15);
            инструкцияHyperlinkLabelControl.Name = "инструкцияHyperlinkLabelControl";
            инструкцияHyperlinkLabelControl.Size = new Size(125, 13);
            инструкцияHyperlinkLabelControl.StyleController = layoutControl1;
            инструкцияHyperlinkLabelControl.TabIndex = 22;
            инструкцияHyperlinkLabelControl.Text = "Посмотреть инструкцию";
            // 
            // textEditЕдизмSeparators
            // 
            textEditЕдизмSeparators.Location = new Point(449, 242);
            textEditЕдизмSeparators.MaximumSize = new Size(184, 0);
            textEditЕдизмSeparators.MinimumSize = new Size(184, 0);
            textEditЕдизмSeparators.Name = "textEditЕдизмSeparators";
            textEditЕдизмSeparators.Size = new Size(184, 20);
            textEditЕдизмSeparators.StyleController = layoutControl1;
            textEditЕдизмSeparators.TabIndex = 21;
            // 
            // checkEditПрочитатьООЗИзВеба
            // 
            checkEditПрочитатьООЗИзВеба.AutoSizeInLayoutControl = true;
            checkEditПрочитатьООЗИзВеба.Location = new Point(789, 12);
            checkEditПрочитатьООЗИзВеба.Name = "checkEditПрочитатьООЗИзВеба";
            checkEditПрочитатьООЗИзВеба.Properties.Caption = "Файл из раздела \"Планирование закупки\"";
            checkEditПрочитатьООЗИзВеба.Size = new Size(235, 19);
            checkEditПрочитатьООЗИзВеба.StyleController = layoutControl1;
            checkEditПрочитатьООЗИзВеба.TabIndex = 20;
            checkEditПрочитатьООЗИзВеба.ToolTip = "Включите опцию, если файл для загрузки подготовлен в веб-разделе \"Планирование закупки\"";
            // 
            // checkEditПоказатьСначалаНеСправочные
            // 
            checkEditПоказатьСначалаНеСправочные.Location = new Point(688, 402);
            checkEditПоказатьСначалаНеСправочные.MaximumSize = new Size(193, 0);
            checkEditПоказатьСначалаНеСправочные.MinimumSize = new Size(193, 0);
            checkEditПоказатьСначалаНеСправочные.Name = "checkEditПоказатьСначалаНеСправочные";
            checkEditПоказатьСначалаНеСправочные.Properties.Caption = "Показать сначала не справочные";
            checkEditПоказатьСначалаНеСправочные.Size = new Size(193, 19);
            checkEditПоказатьСначалаНеСправочные.StyleController = layoutControl1;
            checkEditПоказатьСначалаНеСправочные.TabIndex = 19;
            // 
            // примерXlsxHyperlinkLabelControl
            // 
            примерXlsxHyperlinkLabelControl.Cursor = Cursors.Hand;
            примерXlsxHyperlinkLabelControl.Location = new Point(132, 15);
            примерXlsxHyperlinkLabelControl.Name = "примерXlsxHyperlinkLabelControl";
            примерXlsxHyperlinkLabelControl.Size = new Size(112, 13);
            примерXlsxHyperlinkLabelControl.StyleController = layoutControl1;
            примерXlsxHyperlinkLabelControl.TabIndex = 18;
            примерXlsxHyperlinkLabelControl.Text = "Скачать пример (xlsx)";
            // 
            // примерDocxHyperlinkLabelControl
            // 
            примерDocxHyperlinkLabelControl.Cursor = Cursors.Hand;
            примерDocxHyperlinkLabelControl.Location = new Point(12, 15);
            примерDocxHyperlinkLabelControl.Name = "примерDocxHyperlinkLabelControl";
            примерDocxHyperlinkLabelControl.Size = new Size(116, 13);
            примерDocxHyperlinkLabelControl.StyleController = layoutControl1;
            примерDocxHyperlinkLabelControl.TabIndex = 17;
            примерDocxHyperlinkLabelControl.Text = "Скачать пример (docx)";
            // 
            // restoreHeadersButton
            // 
            restoreHeadersButton.AutoWidthInLayoutControl = true;
            restoreHeadersButton.Location = new Point(637, 242);
            restoreHeadersButton.Name = "restoreHeadersButton";
            restoreHeadersButton.Size = new Size(134, 22);
            restoreHeadersButton.StyleController = layoutControl1;
            restoreHeadersButton.TabIndex = 16;
            restoreHeadersButton.Text = "Восстановить заголовки";
            restoreHeadersButton.ToolTip = "Восстановить предыдущие заголовки в том же порядке";
            // 
            // объектыЗакупкиUnboundGridControl
            // 
            объектыЗакупкиUnboundGridControl.Location = new Point(24, 429);
            объектыЗакупкиUnboundGridControl.Name = "объектыЗакупкиUnboundGridControl";
            объектыЗакупкиUnboundGridControl.Size = new Size(988, 242);
            объектыЗакупкиUnboundGridControl.TabIndex = 15;
            // 
            // updateBottomTableButton
            // 
            updateBottomTableButton.Location = new Point(885, 401);
            updateBottomTableButton.MaximumSize = new Size(59, 0);
            updateBottomTableButton.MinimumSize = new Size(59, 0);
            updateBottomTableButton.Name = "updateBottomTableButton";
            updateBottomTableButton.Size = new Size(59, 22);
            updateBottomTableButton.StyleController = layoutControl1;
            updateBottomTableButton.TabIndex = 14;
            updateBottomTableButton.Text = "Обновить";
            // 
            // messageMemoEdit
            // 
            messageMemoEdit.Location = new Point(24, 91);
            messageMemoEdit.MaximumSize = new Size(0, 100);
            messageMemoEdit.MinimumSize = new Size(0, 100);
            messageMemoEdit.Name = "messageMemoEdit";
            messageMemoEdit.Properties.Appearance.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            messageMemoEdit.Properties.Appearance.Options.UseFont = true;
            messageMemoEdit.Size = new Size(988, 100);
            messageMemoEdit.StyleController = layoutControl1;
            messageMemoEdit.TabIndex = 13;
            // 
            // dragAndDropColumnsGridControl
            // 
            dragAndDropColumnsGridControl.Location = new Point(24, 268);
            dragAndDropColumnsGridControl.Name = "dragAndDropColumnsGridControl";
            dragAndDropColumnsGridControl.Size = new Size(988, 80);
            dragAndDropColumnsGridControl.TabIndex = 12;
            // 
            // saveButton
            // 
            saveButton.Location = new Point(948, 401);
            saveButton.MaximumSize = new Size(64, 0);
            saveButton.MinimumSize = new Size(64, 0);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(64, 22);
            saveButton.StyleController = layoutControl1;
            saveButton.TabIndex = 11;
            saveButton.Text = "Сохранить";
            // 
            // processDataButton
            // 
            processDataButton.AutoWidthInLayoutControl = true;
            processDataButton.Location = new Point(899, 242);
            processDataButton.Name = "processDataButton";
            processDataButton.Size = new Size(113, 22);
            processDataButton.StyleController = layoutControl1;
            processDataButton.TabIndex = 10;
            processDataButton.Text = "Обработать данные";
            // 
            // checkTopTableButton
            // 
            checkTopTableButton.AutoWidthInLayoutControl = true;
            checkTopTableButton.Location = new Point(775, 242);
            checkTopTableButton.Name = "checkTopTableButton";
            checkTopTableButton.Size = new Size(120, 22);
            checkTopTableButton.StyleController = layoutControl1;
            checkTopTableButton.TabIndex = 8;
            checkTopTableButton.Text = "Проверить на ошибки";
            // 
            // chooseFileButton
            // 
            chooseFileButton.Location = new Point(961, 35);
            chooseFileButton.Name = "chooseFileButton";
            chooseFileButton.Size = new Size(63, 22);
            chooseFileButton.StyleController = layoutControl1;
            chooseFileButton.TabIndex = 6;
            chooseFileButton.Text = "...";
            // 
            // fileNameTextEdit
            // 
            fileNameTextEdit.Location = new Point(155, 35);
            fileNameTextEdit.Name = "fileNameTextEdit";
            fileNameTextEdit.Size = new Size(802, 20);
            fileNameTextEdit.StyleController = layoutControl1;
            fileNameTextEdit.TabIndex = 5;
            // 
            // rootLayoutControlGroup
            // 
            rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            rootLayoutControlGroup.GroupBordersVisible = false;
            rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { chooseFileLayoutControlItem, layoutControlItem3, messageLayoutControlGroup, loadedTableLayoutControlGroup, processedTableLayoutControlGroup, splitterItem1, splitterItem2, layoutControlItem10, layoutControlItem11, emptySpaceItem2, layoutControlItem13, layoutControlItem15, emptySpaceItem3 });
            rootLayoutControlGroup.Name = "Root";
            rootLayoutControlGroup.Size = new Size(1036, 695);
            rootLayoutControlGroup.TextVisible = false;
            // 
            // chooseFileLayoutControlItem
            // 
            chooseFileLayoutControlItem.Control = fileNameTextEdit;
            chooseFileLayoutControlItem.Location = new Point(0, 23);
            chooseFileLayoutControlItem.Name = "chooseFileLayoutControlItem";
            chooseFileLayoutControlItem.Size = new Size(949, 26);
            chooseFileLayoutControlItem.TextSize = new Size(140, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = chooseFileButton;
            layoutControlItem3.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem3.Location = new Point(949, 23);
            layoutControlItem3.MaxSize = new Size(0, 26);
            layoutControlItem3.MinSize = new Size(25, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(67, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // messageLayoutControlGroup
            // 
            messageLayoutControlGroup.ExpandButtonVisible = true;
            messageLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            messageLayoutControlGroup.Location = new Point(0, 49);
            messageLayoutControlGroup.Name = "messageLayoutControlGroup";
            messageLayoutControlGroup.Size = new Size(1016, 146);
            messageLayoutControlGroup.Text = "Сообщения";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = messageMemoEdit;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(992, 104);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // loadedTableLayoutControlGroup
            // 
            loadedTableLayoutControlGroup.ExpandButtonVisible = true;
            loadedTableLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem4, emptySpaceItem1, layoutControlItem6, layoutControlItem9, layoutControlItem14 });
            loadedTableLayoutControlGroup.Location = new Point(0, 200);
            loadedTableLayoutControlGroup.Name = "loadedTableLayoutControlGroup";
            loadedTableLayoutControlGroup.Size = new Size(1016, 152);
            loadedTableLayoutControlGroup.Text = "Загруженная таблица";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = dragAndDropColumnsGridControl;
            layoutControlItem1.Location = new Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(992, 84);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = checkTopTableButton;
            layoutControlItem4.Location = new Point(751, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(124, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(315, 26);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = processDataButton;
            layoutControlItem6.Location = new Point(875, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(117, 26);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = restoreHeadersButton;
            layoutControlItem9.Location = new Point(613, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(138, 26);
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = textEditЕдизмSeparators;
            layoutControlItem14.Location = new Point(315, 0);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.OptionsToolTip.ToolTip = "Если наименования единиц измерения разделены символами (например \";\"), введите их" +
    " через пробел.";
            layoutControlItem14.Size = new Size(298, 26);
            layoutControlItem14.Text = "Разделители ед. изм.";
            layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem14.TextSize = new Size(110, 13);
            layoutControlItem14.TextToControlDistance = 0;
            // 
            // processedTableLayoutControlGroup
            // 
            processedTableLayoutControlGroup.ExpandButtonVisible = true;
            processedTableLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8, layoutControlItem7, layoutControlItem5, layoutControlItem12, layoutControlItem16, emptySpaceItem4 });
            processedTableLayoutControlGroup.Location = new Point(0, 357);
            processedTableLayoutControlGroup.Name = "processedTableLayoutControlGroup";
            processedTableLayoutControlGroup.Size = new Size(1016, 318);
            processedTableLayoutControlGroup.Text = "Обработанная таблица";
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = объектыЗакупкиUnboundGridControl;
            layoutControlItem8.Location = new Point(0, 30);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(992, 246);
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = saveButton;
            layoutControlItem7.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem7.Location = new Point(924, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(68, 30);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            layoutControlItem7.TrimClientAreaToControl = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = updateBottomTableButton;
            layoutControlItem5.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem5.Location = new Point(861, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(63, 30);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = checkEditПоказатьСначалаНеСправочные;
            layoutControlItem12.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem12.Location = new Point(664, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(197, 30);
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextVisible = false;
            layoutControlItem12.TrimClientAreaToControl = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = labelControlMessage;
            layoutControlItem16.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem16.Location = new Point(0, 0);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new Size(654, 30);
            layoutControlItem16.TextSize = new Size(0, 0);
            layoutControlItem16.TextVisible = false;
            layoutControlItem16.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new Point(654, 0);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new Size(10, 30);
            emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new Point(0, 195);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.ResizeMode = DevExpress.XtraLayout.SplitterItemResizeMode.AllSiblings;
            splitterItem1.Size = new Size(1016, 5);
            // 
            // splitterItem2
            // 
            splitterItem2.AllowHotTrack = true;
            splitterItem2.Location = new Point(0, 352);
            splitterItem2.Name = "splitterItem2";
            splitterItem2.Size = new Size(1016, 5);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = примерDocxHyperlinkLabelControl;
            layoutControlItem10.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem10.Location = new Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(120, 23);
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextVisible = false;
            layoutControlItem10.TrimClientAreaToControl = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = примерXlsxHyperlinkLabelControl;
            layoutControlItem11.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem11.Location = new Point(120, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(116, 23);
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            layoutControlItem11.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(560, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(217, 23);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = checkEditПрочитатьООЗИзВеба;
            layoutControlItem13.Location = new Point(777, 0);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new Size(239, 23);
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = инструкцияHyperlinkLabelControl;
            layoutControlItem15.ControlAlignment = ContentAlignment.MiddleCenter;
            layoutControlItem15.Location = new Point(431, 0);
            layoutControlItem15.MaxSize = new Size(129, 17);
            layoutControlItem15.MinSize = new Size(129, 17);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(129, 23);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.TextSize = new Size(0, 0);
            layoutControlItem15.TextVisible = false;
            layoutControlItem15.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(236, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(195, 23);
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // CustomizableTableImportFromDocumentView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1036, 695);
            Controls.Add(layoutControl1);
            MinimumSize = new Size(1000, 650);
            Name = "CustomizableTableImportFromDocumentView";
            Text = "Загрузка таблиц из файла";
            Title = "Загрузка таблиц из файла";
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEditЕдизмSeparators.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditПрочитатьООЗИзВеба.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditПоказатьСначалаНеСправочные.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(messageMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fileNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chooseFileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(messageLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(loadedTableLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(processedTableLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ResumeLayout(false);
        }
    }
}
