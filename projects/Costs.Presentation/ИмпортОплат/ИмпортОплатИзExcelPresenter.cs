/*
 * Imports payment documents from a spreadsheet: the base presenter maps sheet columns onto
 * ДокументОбОплатеDto through the bindings and converters given here, and this class finds each
 * row's contract, validates rows, and saves the valid ones through IОплатаImportRemoteService. The
 * reference caches and the contract list load on a background task at construction, and file
 * loading waits for that task. A row's contract comes from a manual choice in _overrides or else
 * from a search of the cached contracts by INN, contract date and number. Validation flags for
 * each row go into _rowErrorsDictionary, which feeds the errors column. Duplicates are judged by
 * the current unique key settings, both against the payments a contract already has and among the
 * selected rows. After a save the caches are reloaded, so payments that were just saved count as
 * existing from then on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Mirivex.Clr;
using Mirivex.Clr.Collections;
using Mirivex.Clr.Standard;
using Costs.Controls;
using Mirivex.Controls.GroupList.Filters;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using Costs.Domain.Справочники;
using Costs.Models;
using Costs.Presentation.ИмпортОплат;
using Costs.Presentation.Presenters.Editors;
using Costs.Statistic;
using Costs.Domain.Закупки;
using Costs.Presentation.Events;
using Costs.Tools.Core.ИмпортОплат;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.ИмпортОплат
{
    public class ИмпортОплатИзExcelPresenter : CustomizableImportFromExcelPresenter<ДокументОбОплатеDto>,
        IИмпортОплатИзExcelPresenter
    {
        /// <summary>
        /// Besides its own events, the view supplies the grid data, the focused record, the
        /// selection and the validation panel that every handler below reads or updates.
        /// </summary>
        private readonly IИмпортОплатИзExcelView _view;
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly IEntityService<Статья> _статьяEntityService;
        private readonly IИсточникФинансированияService _источникФинансированияEntityService;
        private readonly IEntityService<Подразделение> _подразделениеEntityService;
        private readonly IОплатаImportRemoteService _оплатаImportService;
        /// <summary>
        /// Decides when two payments count as the same, for existing-payment checks, in-file
        /// duplicate checks and the save call; it starts as the default key on Дата and Номер.
        /// </summary>
        private ОплатаDtoUniqueKeySettings _оплатаDtoUniqueKeySettings = CreateDefaultUniqueKeySettings();
        /// <summary>
        /// The three search caches resolve codes typed in the sheet into reference entities for the
        /// column converters, and ResetCache refills them.
        /// </summary>
        private readonly СтатьяSearchCache _статьяCacheProvider = new СтатьяSearchCache();
        private readonly ИсточникФинансированияSearchCache _источникФинансированияSearchCache = new ИсточникФинансированияSearchCache();
        private readonly ПодразделениеSearchCache _подразделениеSearchCache = new ПодразделениеSearchCache();
        /// <summary>
        /// Contracts searched by GetКонтрактDto; ResetCache replaces it, and it is an empty list
        /// while a load has failed.
        /// </summary>
        private IList<КонтрактDto> _контрактыDtoListCache = new List<КонтрактDto>();
        /// <summary>
        /// Contracts chosen by hand, keyed by RecordIndex; they take priority over the automatic
        /// search and are cleared when a different file is loaded.
        /// </summary>
        private Dictionary<int, КонтрактDto> _overrides = new Dictionary<int, КонтрактDto>();
        /// <summary>
        /// Built from the selected rows under the current unique key; OnValidate asks it whether a
        /// row repeats another row of the file.
        /// </summary>
        private readonly DublicatesCache _dublicatesCache = new DublicatesCache();
        /// <summary>
        /// Last error flags computed for each RecordIndex; the errors column is given this same
        /// instance, so entries are only changed in place.
        /// </summary>
        private Dictionary<int, Errors> _rowErrorsDictionary = new Dictionary<int, Errors>();
        /// <summary>
        /// True while the last contract list load returned null; the contract search and the
        /// choose-contract dialog refuse to work in that state.
        /// </summary>
        private bool _cacheResetError;
        /// <summary>
        /// Lets OnFileLoaded tell a newly chosen file from a reload of the same one.
        /// </summary>
        private string _lastFileName;
        private Task asyncResetCacheTask;
        private readonly IEventBus eventBus;
        private readonly ILog log;
        private const string StatisticsCategory = "NewImportOplat";

        public ИмпортОплатИзExcelPresenter(IИмпортОплатИзExcelView view, 
            IMessageView messageView, Func<IЗакупкаEditor> закупкаEditorProvider,
            IEntityService<Статья> статьяEntityService,
            IИсточникФинансированияService источникФинансированияEntityService,
            IEntityService<Подразделение> подразделениеEntityService,
            IОплатаImportRemoteService оплатаImportService,
            IEventBus eventBus,
            ILog log) : base(view, messageView)
        {
            this.eventBus = eventBus;
            this.log = log;
            _view = view;
            // Each event may also receive a statistics handler from SubscribeStatistics; the two
            // subscriptions are independent.
            _view.FocusedRecordChanged += FocusedRecordChanged;
            _view.ResetCache += ViewOnResetCache;
            _view.Save1CTemplate += Save1CTemplate;
            _view.SaveExcelExampleClick += ViewOnSaveExcelExampleClick;
            _view.Open1CHelp += (s, a) => _view.Set1CHelpVisible(true);
            _view.Close1CHelp += (s, a) => _view.Set1CHelpVisible(false);
            _view.ChangeUniqueKeySettings += ValidationControlOnНастроитьУникальныйКлюч;
            // A change of column binding or of row selection changes which rows and values take
            // part in the in-file duplicate check, so the cache is rebuilt.
            _view.BindingChanged += (s, a) => ResetDublicatesCacheAndUpdateView();
            _view.SelectionChanged += (s, a) => ResetDublicatesCacheAndUpdateView();
            _view.ValidationControl.ВыбратьКонтракт += ViewOnChooseКонтракт;
            _view.ValidationControl.НайтиКонтракт += ValidationControlOnНайтиКонтракт;
            _view.ValidationControl.СнятьОтметкуСДубликатов += ValidationControlOnСнятьОтметкуСДубликатов;
            _view.ValidationControl.НастроитьУникальныйКлюч += ValidationControlOnНастроитьУникальныйКлюч;
            _view.ValidationControl.PageChanged += ValidationControlOnPageChanged;
            _view.ValidationControl.ОбновитьВсеОшибки += ValidationControlOnОбновитьВсеОшибки;
            _закупкаEditorProvider = закупкаEditorProvider;
            _статьяEntityService = статьяEntityService;
            _источникФинансированияEntityService = источникФинансированияEntityService;
            _подразделениеEntityService = подразделениеEntityService;
            _оплатаImportService = оплатаImportService;
            // Loads the reference caches and the contract list off the UI thread; BeforeLoadData
            // waits on this task before the first validation, so nothing reads an unfilled cache.
            asyncResetCacheTask = Task.Factory.StartNew(ResetCache);
            // Subscribed after the working handlers, so for each event the statistics record is
            // sent after the work is done.
            SubscribeStatistics();
        }

        /// <summary>
        /// The key compares payments on Дата and Номер; the settings dialog handler compares
        /// against a fresh copy of this key to tell whether the user has changed it.
        /// </summary>
        private static ОплатаDtoUniqueKeySettings CreateDefaultUniqueKeySettings()
        {
            return new ОплатаDtoUniqueKeySettingsBuilder()
                .AddMember(x => x.Дата, NullTreatment.Valuable)
                .AddMember(x => x.Номер, NullTreatment.Valuable)
                .Build();
        }

        /// <summary>
        /// Each handler only records that the event happened, with the page or template value where
        /// the arguments carry one; none of them affects the import.
        /// </summary>
        private void SubscribeStatistics()
        {
            _view.Close1CHelp += (sender, args) => Statistics.Event(StatisticsCategory, "_view.Close1CHelp");
            _view.Open1CHelp += (sender, args) => Statistics.Event(StatisticsCategory, "_view.Open1CHelp");
            _view.ResetCache += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ResetCache");
            _view.Save1CTemplate += (sender, args) => Statistics.Event(StatisticsCategory, "_view.Save1CTemplate", args.Value.ToString("G"));
            _view.FileChosen += (sender, args) => Statistics.Event(StatisticsCategory, "_view.FileChosen");
            _view.FocusedRecordChanged += (sender, args) => Statistics.Event(StatisticsCategory, "_view.FocusedRecordChanged");
            _view.ЗагрузитьClick += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ЗагрузитьClick");
            _view.BindingChanged += (sender, args) => Statistics.Event(StatisticsCategory, "_view.BindingChanged", args.ToString());
            _view.ValidationControl.ВыбратьКонтракт += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ValidationControl.ChooseКонтракт");
            _view.ValidationControl.НайтиКонтракт += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ValidationControl.НайтиКонтракт");
            _view.ValidationControl.СнятьОтметкуСДубликатов += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ValidationControl.СнятьОтметкуСДубликатов");
            _view.ValidationControl.PageChanged += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ValidationControl.PageChanged", args.Value.ToString("G"));
            _view.ValidationControl.ОбновитьВсеОшибки += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ValidationControl.ОбновитьВсеОшибки");
            _view.ValidationControl.НастроитьУникальныйКлюч += (sender, args) => Statistics.Event(StatisticsCategory, "_view.ValidationControl.НастроитьУникальныйКлюч");
        }

        /// <summary>
        /// Counts valid and invalid rows among the selected data and sends the counts as compact
        /// JSON. Any exception is swallowed so that statistics never disturb file loading.
        /// </summary>
        private void SendErrorsStatistics()
        {
            try
            {
                var validationFailsResult = GetValidationFailsResult();
                // A dynamic JObject lets Valid and Invalid be set as properties, which become JSON
                // fields.
                dynamic s = new Newtonsoft.Json.Linq.JObject();
                s.Valid = validationFailsResult.EntitiesValidationResults
                    .Count(x => !x.ValidationResult.HasErrors());
                s.Invalid = validationFailsResult.EntitiesValidationResults
                    .Count(x => x.ValidationResult.HasErrors());
                Statistics.Event(StatisticsCategory, "fileLoaded.ErrorStatistics",
                    ((string) s.ToString(Newtonsoft.Json.Formatting.None)));
            }
            catch
            {
            }
        }

        protected override void BeforeLoadData(RangeData rangeData)
        {
            // The grid validates the rows as Setup fills it (contracts, reference caches), and OnFileLoaded touches the
            // manual choices the load rebinds: the background cache load must end before either.
            asyncResetCacheTask.Wait();
        }

        /// <summary>
        /// Runs after each load; the check on the name keeps manual choices when the same file is
        /// loaded again.
        /// </summary>
        protected override void OnFileLoaded(string fileName, RangeData rangeData)
        {
            _view.SetValidationPanelVisible(true);
            if (_lastFileName != fileName)
            {
                _lastFileName = fileName;
                // Manual choices are keyed by row index, and in a different file those indices
                // belong to other payments, so they are dropped.
                _overrides.Clear();
                SendErrorsStatistics();
            }
        }

        /// <summary>
        /// Saves the valid rows, shows failures, deselects the rows that were saved, then reloads
        /// the caches so those payments now show up as existing on their contracts.
        /// </summary>
        protected override void ViewOnЗагрузитьClick(object sender, EventArgs eventArgs)
        {
            var result = ProgressForm.Wait(() =>
            {
                // ToList forces the lazy AssignКонтракт, so every row carries its resolved
                // contract before Save receives the list.
                var list = AssignКонтракт(_view.GetValidData<ДокументОбОплатеDto>()).ToList();
                var saveResultList = _оплатаImportService.Save(list, _оплатаDtoUniqueKeySettings);
                var errorsCount = saveResultList.Count(x => x.Failed);
                // The save log page is shown only when at least one row failed, and hidden
                // otherwise.
                _view.ValidationControl.SetPageVisible(ИмпортОплатValidationResultControlPage.SaveLog, errorsCount > 0);
                if (errorsCount > 0)
                {
                    _view.ValidationControl.SetSaveLog(saveResultList.Where(x => x.Failed));
                    _view.ValidationControl.ActivatePage(ИмпортОплатValidationResultControlPage.SaveLog);
                }
                // Successful rows are matched back to grid rows by RecordIndex. Deselecting them
                // keeps a second click from sending them again.
                var saved = saveResultList.Where(x => !x.Failed).Select(x => x.ДокументОбОплатеDto.RecordIndex).ToSet();
                _view.Select<ДокументОбОплатеDto>(x => { if (saved.Contains(x.Record.RecordIndex)) x.Selected = false; });
                // Reloading here brings the new payments into each contract's Оплаты, so
                // OnValidate flags those rows with ОплатаУжеСуществует.
                ResetCache();
                _view.InvalidateGrid();
                UpdateFocusedRecordValidation();
                return saveResultList;
            }, _view);
            // The result list returned by the wait call gives the counts; for example 8 saved and
            // 2 failed yields the message with 8 and 2.
            var counter = new {Загружено = result.Count(x => !x.Failed), НеЗагружено = result.Count(x => x.Failed)};
            messageView.Info(string.Format("Успешно загружено: {0}. Не загружено: {1}",
                counter.Загружено, counter.НеЗагружено));
            Statistics.Event(StatisticsCategory, "СтатистикаЗагрузки", counter);
            // The event carries the contract Id of every saved row. Several rows of one contract
            // give repeated Ids.
            eventBus.Raise(new КонтрактChangedBusEvent()
            {
                КонтрактIds = result.Where(x => !x.Failed).Select(x => x.ДокументОбОплатеDto.Контракт.Id).ToList()
            });
        }

        /// <summary>
        /// Copies a stored report template, chosen by the enum value in args, to a location the
        /// user picks. A missing template gives a warning and no dialog, and any exception gives a
        /// generic warning.
        /// </summary>
        private void Save1CTemplate(object sender, ObjectEventArgs<БГУ1С> args)
        {
            try
            {
                using (var dialog = new SaveFileDialog
                {
                    DefaultExt = "erf",
                    Filter = "erf|*.erf",
                    FileName = "Шаблон отчета 1С (импорт оплат).erf"
                })
                {
                    var presenter = new FilePresenter(dialog);
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        "Solteno\\Эконом Эксперт. Договоры\\Интеграция\\оплаты",
                        args.Value == БГУ1С._1 ? "ОплатыВыгрузкаNew 1.0.erf" : "ОплатыВыгрузкаNew 2.0.erf");
                    if (!File.Exists(path))
                    {
                        messageView.Warning("Файлы erf станут доступны в следующих версиях программы");
                        return;
                    }
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        // The file dialog and the copy of the stream to the chosen path are left
                        // to FilePresenter.
                        presenter.СохранитьПотокКак(stream);
                    }
                }
            }
            catch
            {
                messageView.Warning("Не удалось сохранить файл");
            }
        }

        /// <summary>
        /// Works like Save1CTemplate but offers the stored example spreadsheet. A missing file and
        /// a failed copy each give their own warning.
        /// </summary>
        private void ViewOnSaveExcelExampleClick(object sender, EventArgs args)
        {
            try
            {
                using (var dialog = new SaveFileDialog
                {
                    DefaultExt = "xls",
                    Filter = "xls|*.xls",
                    FileName = "Импорт оплат (шаблон).xls"
                })
                {
                    var presenter = new FilePresenter(dialog);
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        "Solteno\\Эконом Эксперт. Договоры\\Интеграция\\оплаты",
                        "ОплатыNew.xls");
                    if (!File.Exists(path))
                    {
                        messageView.Warning("Файл с примером не найден. Возможно он был случайно удален");
                        return;
                    }
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        presenter.СохранитьПотокКак(stream);
                    }
                }
            }
            catch
            {
                messageView.Warning("Не удалось сохранить файл");
            }
        }

        /// <summary>
        /// A user-requested reload: after the caches are refreshed, the grid is redrawn and the
        /// focused row revalidated, because contract matches may have changed.
        /// </summary>
        private void ViewOnResetCache(object sender, EventArgs eventArgs)
        {
            ProgressForm.Wait(() =>
            {
                ResetCache();
                _view.InvalidateGrid();
                UpdateFocusedRecordValidation();
            }, _view);
        }

        /// <summary>
        /// Opens the contract picker for the focused row and stores the choice as a manual
        /// override. With no focused row nothing happens, and after a failed contract load only an
        /// error message is shown.
        /// </summary>
        private void ViewOnChooseКонтракт(object sender, EventArgs eventArgs)
        {
            var focusedRecord = _view.GetFocusedRecord<ДокументОбОплатеDto>();
            if (focusedRecord == null) return;
            if (_cacheResetError)
            {
                messageView.Error("Произошла ошибка чтения из базы данных ЭЭ");
                return;
            }
            var result = new ВыборКонтрактаPresenter().Выбрать(focusedRecord, _контрактыDtoListCache, _view);
            if (result.Выбрано)
            {
                IEnumerable<ДокументОбОплатеDto> records;
                // "Apply to similar" gives the chosen contract to the focused row and to every row
                // that has no manual choice yet and matches the focused row on each search field
                // the focused row has filled. If the focused row has no search fields, this covers
                // all rows that have no choice.
                if (result.ПрименитьКПохожим)
                {
                    records = _view.GetAllData<ДокументОбОплатеDto>()
                        .Where(x => x.RecordIndex == focusedRecord.RecordIndex || !_overrides.ContainsKey(x.RecordIndex));
                    if (!focusedRecord.ИннПоставщика.IsNullOrEmpty())
                        records = records.Where(x => x.ИннПоставщикаCorrected == focusedRecord.ИннПоставщикаCorrected);
                    if (focusedRecord.ДатаЗаключенияКонтракта.HasValue)
                        records = records.Where(x => x.ДатаЗаключенияКонтракта == focusedRecord.ДатаЗаключенияКонтракта);
                    if (!focusedRecord.НомерКонтракта.IsNullOrEmpty())
                        records = records.Where(x => x.НомерКонтракта == focusedRecord.НомерКонтракта);
                }
                else
                {
                    records = focusedRecord.AsEnumerable();
                }
                // Each affected row is invalidated so its contract and error cells are redrawn
                // from the new override.
                foreach (var x in records)
                {
                    _overrides[x.RecordIndex] = result.КонтрактDto;
                    _view.InvalidateRecord(x.RecordIndex);
                }
                UpdateFocusedRecordValidation();
            }
        }

        /// <summary>
        /// A newly focused row gets fresh validation, and the panel switches to the page for that
        /// row.
        /// </summary>
        private void FocusedRecordChanged(object sender, EventArgs e)
        {
            UpdateFocusedRecordValidation();
            _view.ValidationControl.ActivatePage(ИмпортОплатValidationResultControlPage.FocusedRecord);
        }

        /// <summary>
        /// The all-errors page validates every selected row, so it is computed only when that page
        /// is opened or a refresh is requested.
        /// </summary>
        private void ValidationControlOnPageChanged(object sender, ObjectEventArgs<ИмпортОплатValidationResultControlPage> args)
        {
            if (args.Value == ИмпортОплатValidationResultControlPage.All)
            {
                RefreshAllErrorsPage();
            }
        }

        private void ValidationControlOnОбновитьВсеОшибки(object o, EventArgs eventArgs)
        {
            RefreshAllErrorsPage();
        }

        /// <summary>
        /// Resolves the focused row's contract, from an override or the search, and opens its
        /// purchase in the editor; when no single contract is found, nothing opens.
        /// </summary>
        private void ValidationControlOnНайтиКонтракт(object sender, EventArgs eventArgs)
        {
            var focusedRecord = _view.GetFocusedRecord<ДокументОбОплатеDto>();
            if (focusedRecord == null) return;
            var value = AssignКонтракт(focusedRecord).Контракт;
            if (value == null) return;
            var editor = _закупкаEditorProvider();
            editor.StartEdit(value.ЗакупкаId);
        }

        /// <summary>
        /// Deselects every other row whose payment equals the focused one under the current key.
        /// Rows that don't match keep their selection, because the null falls back to
        /// args.Selected, and the focused row stays as it was.
        /// </summary>
        private void ValidationControlOnСнятьОтметкуСДубликатов(object o, EventArgs eventArgs)
        {
            var focusedRecord = _view.GetFocusedRecord<ДокументОбОплатеDto>();
            if (focusedRecord == null) return;
            var focusedRecordDto = new ОплатаDto(focusedRecord);
            // The Select callback runs once for each grid row and may change that row's Selected
            // flag.
            _view.Select<ДокументОбОплатеDto>(args =>
            {
                args.Selected = (args.Record.RecordIndex != focusedRecord.RecordIndex &&
                                _оплатаDtoUniqueKeySettings.Equals(focusedRecordDto, new ОплатаDto(args.Record))
                                    ? (bool?)false
                                    : null) ?? args.Selected;
            });
            UpdateFocusedRecordValidation();
        }

        /// <summary>
        /// A null result means the dialog was cancelled. Otherwise the new key rebuilds the
        /// duplicate cache, the key indicator is shown only when the key differs from the default,
        /// and the grid is revalidated.
        /// </summary>
        private void ValidationControlOnНастроитьУникальныйКлюч(object o, EventArgs eventArgs)
        {
            var settings = UniqueKeySettingsDialog.ShowDialog(_оплатаDtoUniqueKeySettings, _view);
            if (settings == null) return;
            _оплатаDtoUniqueKeySettings = settings;
            ResetDublicatesCache();
            _view.SetUniqueKeySettingVisible(!Equals(_оплатаDtoUniqueKeySettings, CreateDefaultUniqueKeySettings()));
            _view.InvalidateGrid();
            UpdateFocusedRecordValidation();
            Statistics.Event(StatisticsCategory, "НастройкаКлюча",
                new ОплатаDtoUniqueKeySettingsDto(_оплатаDtoUniqueKeySettings));
        }

        /// <summary>
        /// Runs on the background task at construction and on the UI side after a save or a reload
        /// request. The reference caches are refreshed first, and then the contract list.
        /// </summary>
        private void ResetCache()
        {
            _статьяCacheProvider.Refresh(_статьяEntityService.GetAll());
            _источникФинансированияSearchCache.Refresh(_источникФинансированияEntityService.GetAll());
            _подразделениеSearchCache.Refresh(_подразделениеEntityService.GetAll());
            _контрактыDtoListCache = _оплатаImportService.GetКонтрактDtoList();
            // A null list marks the load as failed; an empty list is put in so readers never meet
            // null, and overrides are left untouched.
            if (_контрактыDtoListCache == null)
            {
                _cacheResetError = true;
                _контрактыDtoListCache = new List<КонтрактDto>();
                log.Error("Ошибка GetКонтрактDtoList");
                return;
            }
            _cacheResetError = false;
            // Each manual override is re-pointed at the reloaded contract with the same Id, so its
            // Оплаты reflect the latest data. An override whose contract is null looks up -1, and
            // entries with no contract found in the index are dropped.
            var index = _контрактыDtoListCache.ToAutoDictionary(x => x.Id);
            _overrides = _overrides.Select(x => new {x.Key, КонтрактDto = index[x.Value.WithStruct(xx => xx.Id).GetValueOrDefault(-1)]})
                .Where(x => x.КонтрактDto != null)
                .ToDictionary(x => x.Key, x => x.КонтрактDto);
        }

        /// <summary>
        /// The duplicate check covers only the selected rows and uses the key as it stands at this
        /// call, so a later key or selection change needs another call.
        /// </summary>
        private void ResetDublicatesCache()
        {
            _dublicatesCache.Update(() => _view.GetSelectedData<ДокументОбОплатеDto>(), _оплатаDtoUniqueKeySettings);
        }

        /// <summary>
        /// Counts errors by code across the selected rows; for example, three rows without a date
        /// and one without an amount give {НетДатыОплаты, 3} and {НетСуммыОплаты, 1}.
        /// </summary>
        private void RefreshAllErrorsPage()
        {
            var errorStatistics = GetValidationFailsResult().With(x => x.EntitiesValidationResults)
                .With(x => x.Select(xx => xx.ValidationResult))
                .WithEnumerable()
                .SelectMany(x => x.Errors)
                .GroupBy(x => x.ErrorCode)
                .Select(x => new ErrorsStatistics {Error = (Errors) x.Key, Count = x.Count()});
            _view.ValidationControl.SetAllRecordValidation(errorStatistics);
            Statistics.Event(StatisticsCategory, "СтатистикаОшибок", errorStatistics);
        }

        /// <summary>
        /// Gives each selected row its contract first, because OnValidate relies on that contract,
        /// then collects one validation result per row. As a side effect, _rowErrorsDictionary is
        /// updated for every selected row.
        /// </summary>
        private ValidationFailsResult GetValidationFailsResult()
        {
            var validationFailsResult = new ValidationFailsResult();
            foreach (var x in AssignКонтракт(_view.GetSelectedData<ДокументОбОплатеDto>()))
            {
                var validationResult = new ValidationResult();
                OnValidate(x, validationResult);
                validationFailsResult.AddFromAnotherValidationResult(x, validationResult, "");
            }
            return validationFailsResult;
        }

        /// <summary>
        /// With no focused row, an empty result is passed with the null record so the panel is
        /// cleared.
        /// </summary>
        private void UpdateFocusedRecordValidation()
        {
            var focusedRecord = _view.GetFocusedRecord<ДокументОбОплатеDto>();
            var validationResult = new ValidationResult();
            if (focusedRecord != null)
            {
                OnValidate(focusedRecord, validationResult);
            }
            _view.ValidationControl.SetRecordValidation(focusedRecord, validationResult);
        }

        private void ResetDublicatesCacheAndUpdateView()
        {
            ResetDublicatesCache();
            UpdateFocusedRecordValidation();
            _view.InvalidateGrid();
        }

        /// <summary>
        /// Set to true so that OnValidate runs on whole rows and can check fields together, such as
        /// the contract search values.
        /// </summary>
        protected override bool UseFullRowValidation => true;

        /// <summary>
        /// Builds a flag set for the row: a missing date, a missing amount or one that is too
        /// large, a contract that is not found or is ambiguous, an existing payment on the
        /// contract, or a duplicate in the file. The set becomes validation errors along with the
        /// key's own checks. For example, a row with no date or amount gets НетДатыОплаты |
        /// НетСуммыОплаты, which is two errors.
        /// </summary>
        protected override void OnValidate(ДокументОбОплатеDto entity, ValidationResult validationResult)
        {
            var errors = Errors.Нет;
            if (entity.Дата == null) errors |= Errors.НетДатыОплаты;
            if (entity.ФактическиОплачено == null)
            {
                errors |= Errors.НетСуммыОплаты;
            }
            else
            {
                // Amounts at or above this limit are flagged but still validated further; a
                // missing amount is flagged separately.
                if (entity.ФактическиОплачено.Value >= 100000000000000) errors |= Errors.СуммаОплатыПревышаетДопустимую;
            }
            var контрактDto = GetКонтрактDto(entity, ref errors);
            if (контрактDto != null)
            {
                var оплатаDto = new ОплатаDto(entity);
                // The contract's current payments are compared under the same unique key that Save
                // receives.
                if (контрактDto.Оплаты.WithEnumerable().Contains(оплатаDto, _оплатаDtoUniqueKeySettings))
                {
                    errors |= Errors.ОплатаУжеСуществует;
                }
                // The key's own check on the payment is added only when a contract was resolved.
                validationResult.AddFromAnotherValidationResult(_оплатаDtoUniqueKeySettings.Check(оплатаDto));
            }
            if (_dublicatesCache.IsDuplicate(entity))
            {
                errors |= Errors.ОплатаУжеСуществуетВФайле;
            }
            validationResult.AddFromAnotherValidationResult(ErrorsToValidationResult(errors));
            Errors existErrors;
            // The grid is refreshed only when the row's flags differ from the stored ones, so
            // repeated validation of unchanged rows causes no redraw.
            if (!_rowErrorsDictionary.TryGetValue(entity.RecordIndex, out existErrors) || existErrors != errors)
            {
                _rowErrorsDictionary[entity.RecordIndex] = errors;
                _view.RefreshGridAndFitColumns();
            }
        }

        /// <summary>
        /// Adds one error per set flag, with the flag's numeric value as the code and its
        /// description as the text. The zero value Нет is left out, so a clean row gives an empty
        /// result.
        /// </summary>
        private ValidationResult ErrorsToValidationResult(Errors errors)
        {
            var validationResult = new ValidationResult();
            foreach (var x in EnumHelper<Errors>.EnumerateFlags(errors).Except(((Errors) 0).AsEnumerable()))
            {
                validationResult.AddError((int) x, x.GetDescription());
            }
            return validationResult;
        }

        /// <summary>
        /// A manual override wins even when the contract load failed. Otherwise each filled search
        /// field narrows the list, and exactly one match is required. For example, an INN with
        /// number "A-1" and no date filters on INN and on the number without regard to case; two
        /// matches add НайденоБольше1Контракта and return null.
        /// </summary>
        private КонтрактDto GetКонтрактDto(ДокументОбОплатеDto entity, ref Errors errors)
        {
            if (_overrides.ContainsKey(entity.RecordIndex)) return _overrides[entity.RecordIndex];
            var wasFounded = false;
            if (_cacheResetError)
            {
                // Throwing stops validation instead of reporting every row as not found against an
                // empty list.
                throw new Exception("Произошла ошибка чтения из базы данных ЭЭ");
            }
            IEnumerable<КонтрактDto> items = _контрактыDtoListCache;
            if (!entity.ИннПоставщика.IsNullOrEmpty())
            {
                wasFounded = true;
                items = items.Where(x => x.ИннПоставщиков.Contains(entity.ИннПоставщикаCorrected));
            }
            if (entity.ДатаЗаключенияКонтракта != null)
            {
                wasFounded = true;
                items = items.Where(x => x.ДатаЗаключения == entity.ДатаЗаключенияКонтракта);
            }
            // Only null counts as absent here, so an empty number is still used as a search field,
            // unlike the INN, where emptiness is tested.
            if (entity.НомерКонтракта != null)
            {
                wasFounded = true;
                items = items.Where(x => x.НомерДоговора.NullAsEmpty().ToLowerInvariant() == entity.НомерКонтракта.ToLowerInvariant());
            }
            if (wasFounded)
            {
                var list = items.ToList();
                switch (list.Count)
                {
                    case 0:
                        errors |= Errors.КонтрактНеНайден;
                        break;
                    case 1:
                        return list[0];
                    default:
                        errors |= Errors.НайденоБольше1Контракта;
                        break;
                }
            }
            else
            {
                // With no search field filled, the row can't be matched and only a manual choice
                // can give it a contract.
                errors |= Errors.НеЗаданаПривязкаДляПоискаКонтракта;
            }
            return null;
        }

        /// <summary>
        /// The iterator is lazy, so each row receives its contract only when enumeration reaches
        /// it.
        /// </summary>
        private IEnumerable<ДокументОбОплатеDto> AssignКонтракт(IEnumerable<ДокументОбОплатеDto> list)
        {
            foreach (var x in list)
            {
                yield return AssignКонтракт(x);
            }
        }

        /// <summary>
        /// Search errors are discarded here; callers only need the contract, and OnValidate reports
        /// the errors itself.
        /// </summary>
        private ДокументОбОплатеDto AssignКонтракт(ДокументОбОплатеDto item)
        {
            Errors errors = Errors.Нет;
            item.Контракт = GetКонтрактDto(item, ref errors);
            return item;
        }

        /// <summary>
        /// No column-mapping check is made here, so any mapping is accepted and problems surface in
        /// row validation.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }

        /// <summary>
        /// Each binding names a target property, a converter or parsing rule, and the regex rules
        /// used to guess its column from the sheet. The descriptions that start with "[Поиск
        /// контракта]" mark the three fields GetКонтрактDto searches by. The two BindEmpty entries
        /// bind no property; their rules match the row-number and link headers.
        /// </summary>
        protected override PropertyInfoList GetPropertyInfoList()
        {
            return new PropertyInfoListBuilder<ДокументОбОплатеDto>()
                .BindNullableDate(x => x.Дата).Description("Дата оплаты")
                .RegexGuessRule("дата.*документ", SearchLocation.Header)
                .BindNullableDecimal(x => x.ФактическиОплачено).Description("Фактически оплачено")
                .RegexGuessRule("Фактически оплачено", SearchLocation.Header)
                .RegexGuessRule("сумма", SearchLocation.Header)
                .BindStringTrimmed(x => x.НомерДокумента).Description("Номер документа")
                .RegexGuessRule("номер.*документ", SearchLocation.Header)
                .BindStringTrimmed(x => x.Примечание)
                .RegexGuessRule("примечание", SearchLocation.Header)
                .BindStringTrimmed(x => x.НазваниеДокумента).Description("Название документа")
                .RegexGuessRule("Название документа", 1)
                .RegexGuessRule("назначение платежа", 0.5m)
                .BindStringTrimmed(x => x.ОбъемПоставленногоТовара).Description("Объем поставленного товара")
                .RegexGuessRule("объем", SearchLocation.Header)
                .BindNullableDecimal(x => x.ЗначениеНДС).Description("Значение НДС")
                .RegexGuessRule("ндс", SearchLocation.Header)
                .BindStringTrimmed(x => x.ИнформацияОНенадлежащемИсполнении).Description("Информация о ненадлежащем исполнении")
                .RegexGuessRule("ненадлеж", SearchLocation.Header)
                .BindNullableDate(x => x.ДатаЗаключенияКонтракта).Description("   [Поиск контракта]: Дата заключения")
                .RegexGuessRule("дата договора", SearchLocation.Header)
                .RegexGuessRule("дата.*контракт", SearchLocation.Header)
                .BindStringTrimmed(x => x.НомерКонтракта).Description("   [Поиск контракта]: Номер")
                .RegexGuessRule("номер договора", SearchLocation.Header)
                .RegexGuessRule("номер.*контракт", SearchLocation.Header)
                .BindStringTrimmed(x => x.ИннПоставщика).Description("   [Поиск контракта]: ИНН поставщика")
                .RegexGuessRule("ИНН получателя", SearchLocation.Header)
                .RegexGuessRule("ИНН поставщик", SearchLocation.Header)
                .RegexGuessRule("Контрагент\\.ИНН", SearchLocation.Header)
                .Bind(x => x.КБК).ConvertFunc(ConvertКБК).Description("КБК")
                .RegexGuessRule("КБК(\\s|$)", SearchLocation.Header) //Ищем только КБК в заголовке, а не везде, так как это поле похоже на статью (начинается с 2)
                .Bind(x => x.Статья).ConvertFunc(ConvertСтатья).Description("Статья")
                .RegexGuessRule("КЭК", SearchLocation.Header)
                .RegexGuessRule("Статья", SearchLocation.Header)
                .Bind(x => x.ИсточникФинансирования).ConvertFunc(ConvertИсточникФинансирования).Description("Источник финансирования")
                .RegexGuessRule("бюджет", SearchLocation.Header)
                .RegexGuessRule("ИФО", SearchLocation.Header)
                .RegexGuessRule("финансир", SearchLocation.Header)
                .Bind(x => x.Подразделение).ConvertFunc(ConvertПодразделение).Description("Подразделение")
                .RegexGuessRule("подразделен", SearchLocation.Header)
                .BindEmpty()
                .RegexGuessRule("№ п/п", SearchLocation.Header)
                .BindEmpty()
                .RegexGuessRule("ссылка", SearchLocation.Header)
                .InfoList;
        }

        /// <summary>
        /// Two unbound columns are added to the grid: the error list of each row and the contract
        /// choice button.
        /// </summary>
        protected override FixedColumns GetFixedColumns()
        {
            return new FixedColumns(
                CreateErrorsColumn(),
                CreateContractColumn()
            );
        }

        /// <summary>
        /// Cells show each row's flags from _rowErrorsDictionary joined by ";", and the filter
        /// splits on the same separator, so rows can be filtered by single errors.
        /// </summary>
        private FixedColumn CreateErrorsColumn()
        {
            var gridColumn = CreateGridColumn();
            gridColumn.Caption = "Ошибки";
            gridColumn.FieldName = "Ошибки";
            return new FixedColumn(gridColumn,
                new RowErrorsDictionaryValueProvider(_rowErrorsDictionary, ";"),
                new SeparatedTextColumnFilter(";"));
        }

        private FixedColumn CreateContractColumn()
        {
            var buttonColumn = CreateGridColumn();
            buttonColumn.Caption = "Контракт";
            buttonColumn.FieldName = "Контракт";
            // This column re-enables editing, which CreateGridColumn turns off, so the button can
            // be clicked; the disabled text editor keeps the cell from being typed into.
            buttonColumn.OptionsColumn.AllowEdit = true;

            var buttonEdit = new RepositoryItemButtonEdit();
            buttonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            buttonEdit.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            buttonEdit.Buttons[0].Caption = "Выбрать контракт";
            // The click goes through the same path as the toolbar command, acting on the focused
            // row.
            buttonEdit.Buttons[0].Click += (s, e) => ViewOnChooseКонтракт(null, null);

            buttonColumn.ColumnEdit = buttonEdit;

            return new FixedColumn(buttonColumn);
        }

        /// <summary>
        /// Shared settings for the fixed columns: unbound object values, read-only, not sortable
        /// and not hideable.
        /// </summary>
        private GridColumn CreateGridColumn()
        {
            GridColumn gridColumn = new GridColumn();
            gridColumn.OptionsColumn.TabStop = true;
            gridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            gridColumn.OptionsColumn.ReadOnly = true;
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumn.OptionsColumn.AllowShowHide = false;
            gridColumn.Visible = true;
            return gridColumn;
        }

        /// <summary>
        /// Empty cells convert to null without error, and a code the cache can't find fails with
        /// the code in the message. The other reference converters follow the same pattern.
        /// </summary>
        private ConvertResult ConvertПодразделение(object obj)
        {
            var value = ConvertHelper.ObjectToString(obj).Trim();
            if (value.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            var entity = _подразделениеSearchCache.Search(value);
            if (entity == null)
            {
                return ConvertResult.Fail(obj, $"Не удалось найти подразделение с кодом: {value}");
            }
            return ConvertResult.Success(entity, obj);
        }

        private ConvertResult ConvertИсточникФинансирования(object obj)
        {
            var value = ConvertHelper.ObjectToString(obj).Trim();
            if (value.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            var entity = _источникФинансированияSearchCache.Search(value);
            if (entity == null)
            {
                return ConvertResult.Fail(obj, $"Не удалось найти источник финансирования с кодом: {value}");
            }
            return ConvertResult.Success(entity, obj);
        }

        private ConvertResult ConvertСтатья(object obj)
        {
            var value = ConvertHelper.ObjectToString(obj).Trim();
            if (value.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            var entity = _статьяCacheProvider.Search(value);
            if (entity == null)
            {
                return ConvertResult.Fail(obj, $"Не удалось найти статью с кодом: {value}");
            }
            return ConvertResult.Success(entity, obj);
        }

        /// <summary>
        /// All whitespace is removed, not just trimmed. The code must first pass the format check,
        /// then the КБК built with ТипКБК.После2016 must validate, and its errors become the
        /// failure text.
        /// </summary>
        private ConvertResult ConvertКБК(object obj)
        {
            var value = Regex.Replace(ConvertHelper.ObjectToString(obj), @"\s", "");
            if (value.IsNullOrEmpty())
            {
                return ConvertResult.Success(null, obj);
            }
            if (!КБК.IsКодValid(value))
            {
                return ConvertResult.Fail(obj, "Не КБК");
            }
            var kbk = new КБК(value) {ТипКБК = ТипКБК.После2016};
            var validationResult = kbk.Validate();
            if (validationResult.HasErrors())
            {
                return ConvertResult.Fail(obj, validationResult.ErrorsToString());
            }
            return ConvertResult.Success(kbk, obj);
        }

        /// <summary>
        /// Delegates to the base import run and returns its list of rows.
        /// </summary>
        public override IList<ДокументОбОплатеDto> Run()
        {
            return base.Run();
        }

        /// <summary>
        /// The explicit interface implementation only shows the view as an MDI child and returns
        /// nothing.
        /// </summary>
        void IRunable.Run()
        {
            _view.ShowMdi();
        }
    }
}
