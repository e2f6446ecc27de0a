/*
 * Keeps one list of execution information records as its state. ReloadRows turns that list into
 * grid rows through the rows factory, and ApplyRows writes the grid's rows back onto the records.
 * Every add, edit, copy, delete and move therefore changes the grid first and then syncs the
 * records. Grid events are wired in the constructor, but Init must run before documents can be
 * added, opened or copied, because Init builds the rows factory and the editor creator; until then
 * no rows are built. The editors reach back into this control through lambdas for the current
 * records, the stage count and the record a new document should join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls.Config;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// The execution tab of a purchase: every document of the contract's execution information (deliveries,
    /// payments, penalties, termination, write-off, overpayments, end of obligations) in one grid grouped by its
    /// execution information. Documents are added, opened, copied, deleted and moved between execution information
    /// records here; each accepted change is written back onto the records and raises ИнформацияОбИсполненииSaved
    /// (a move raises ДокументMoved), so that the purchase card saves. ИнформацияОбИсполненииDataSource is the
    /// contract's execution information as the grid shows it.
    /// </summary>
    public class ДокументыИсполненияControl : XtraUserControl, IConfigurable
    {
        /// <summary>
        /// ApplyFromConfig reads the grid layout back from the same key that WriteToConfig writes
        /// it to.
        /// </summary>
        private const string GridConfigName = "ДокументыИсполненияGrid";

        private readonly ДокументыИсполненияGrid grid = new ДокументыИсполненияGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// ApplyRows uses it to put each row's document back onto its record.
        /// </summary>
        private readonly EntitiesExtractor entitiesExtractor = new EntitiesExtractor();
        private readonly LambdaDataSource<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDataSource;
        /// <summary>
        /// Replaced by the setter, and extended by ApplyRows and CreateNewИнформацияОбИсполнении.
        /// </summary>
        private List<ИнформацияОбИсполнении> информацияОбИсполнении = new List<ИнформацияОбИсполнении>();
        private VMEditorCreator editorCreator;
        private ДокументИсполненияRowViewModellFactory rowsFactory;
        private IMessageView messageView;
        /// <summary>
        /// Starts as an empty sequence so that stage captions work before Init.
        /// </summary>
        private Func<IEnumerable<ЭтапИсполненияВКонтракте>> этапыProvider = Enumerable.Empty<ЭтапИсполненияВКонтракте>;
        /// <summary>
        /// Changed only by Init and UpdateЭтапыCount. Stage names appear in rows once it exceeds
        /// one.
        /// </summary>
        private int этапыCount;

        public event EventHandler ИнформацияОбИсполненииSaved;
        public event EventHandler ДокументMoved;
        public event EventHandler ОтправитьClicked;

        public ДокументыИсполненияControl()
        {
            Controls.Add(grid);
            // The getter hands out this list itself, not a copy, so a reader sees later additions.
            информацияОбИсполненииDataSource = new LambdaDataSource<ICollection<ИнформацияОбИсполнении>>(() => информацияОбИсполнении, SetИнформацияОбИсполнении);

            // The grid asks GetMovePaths for the move targets of a row.
            grid.Init(GetMovePaths);
            grid.ДобавитьОплатуClicked += (s, e) => Add(EditorType.ДокументОбОплате);
            grid.ДобавитьПоставкуClicked += (s, e) => Add(EditorType.ДокументОПоставке);
            grid.ДобавитьНеустойкуClicked += (s, e) => Add(EditorType.Неустойка);
            grid.ДобавитьРасторжениеClicked += (s, e) => Add(EditorType.Расторжение);
            grid.ДобавитьСписаниеClicked += (s, e) => Add(EditorType.Списание);
            grid.ДобавитьПереплатаИВозвратПереплатыClicked += (s, e) => Add(EditorType.ПереплатаИВозвратПереплаты);
            grid.ДобавитьПрекращениеОбязательствClicked += (s, e) => Add(EditorType.ПрекращениеОбязательств);
            grid.ОткрытьClicked += (s, e) => OpenFocused();
            grid.RowDoubleClicked += (s, e) => OpenFocused();
            grid.ДобавитьКопиюClicked += (s, e) => CopyFocused();
            grid.УдалитьClicked += (s, e) => DeleteFocused();
            grid.УдалитьНесколькоClicked += (s, e) => DeleteFocusedGroup();
            // The row moves to the record of the row that represents the chosen group.
            grid.MoveDocumentClicked += (s, e) => Move(e.RowToMove, e.GroupRepresentative.ИнформацияОбИсполнении);
            grid.MoveDocumentToNewClicked += (s, e) => MoveToNew(e.RowToMove);
            grid.SelectionChanged += (s, e) => UpdateButtons();
            grid.ОтправитьClicked += (s, e) => ОтправитьClicked?.Invoke(this, e);
            // Sets the button states for the still empty grid.
            UpdateButtons();
        }

        public bool Initialized { get; private set; }

        /// <summary>
        /// The contract's execution information records with the documents the grid holds.
        /// </summary>
        public IDataSource<ICollection<ИнформацияОбИсполнении>> ИнформацияОбИсполненииDataSource => информацияОбИсполненииDataSource;

        /// <summary>
        /// Most arguments are read when an editor is opened, so the editors see the purchase as it is then.
        /// </summary>
        public void Init(Func<bool> checkFileSize, IFileService fileService, IUIFactory ui,
            IDataSource<ICollection<ПланОплатыКонтракта>> планыОплатыProvider, Func<Закон> законProvider, Func<Закупка> закупкаProvider,
            IDataSource<СпособЗакупки> способЗакупкиDataSource, Func<Контракт> контрактProvider,
            IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаDataSource, Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
            Func<IEnumerable<ЭтапИсполненияВКонтракте>> этапыProvider, FormManager formManager, OkeiService okeiService,
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider, Func<bool> суммыБудутУменьшеныНаРазмерНалогов, Func<bool> удержаниеНеустоек,
            Func<IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте>> getПлатежныеРеквизитыПоставщика,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService, Func<IList<Страна>> всеСтраныProvider, ILog log, bool оплатаPreviewOff)
        {
            // Wrapped so that a null from the provider reads as no stages.
            this.этапыProvider = () => этапыProvider() ?? Enumerable.Empty<ЭтапИсполненияВКонтракте>();
            messageView = ui.GetMessageView();
            var статьяCachedService = ui.GetСтатьяCachedService();
            rowsFactory = new ДокументИсполненияRowViewModellFactory(спецификацииProvider, типДокументаИсполненияКонтрактаService, GetЭтапCaption, статьяCachedService.GetОписание);
            // The records and the stage count are passed as lambdas, so the editors see their
            // current values rather than the ones at Init. The two callbacks let an editor create
            // a new record and find where a new document belongs.
            editorCreator = new VMEditorCreator(fileService, checkFileSize, () => информацияОбИсполнении, () => этапыCount, ui, планыОплатыProvider,
                законProvider, закупкаProvider, formManager, известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider, спецификацииProvider,
                способЗакупкиDataSource, контрактProvider, основаниеЗаключенияКонтрактаDataSource, okeiService, () => информацияОбИсполнении.ToList(),
                CreateNewИнформацияОбИсполнении, this.этапыProvider, суммыБудутУменьшеныНаРазмерНалогов, удержаниеНеустоек, getПлатежныеРеквизитыПоставщика,
                типДокументаИсполненияКонтрактаService, всеСтраныProvider, GetИнформацияОбИсполненииForNewDocument, log, оплатаPreviewOff,
                ui.ModuleSettings, статьяCachedService);
            // Counted once here; later changes come through UpdateЭтапыCount.
            этапыCount = this.этапыProvider().Count();
            Initialized = true;
            // Records set before Init were not turned into rows, because there was no factory
            // then, so the rows are built now.
            ReloadRows();
        }

        /// <summary>
        /// With more than one stage the stage is named in the rows and groups.
        /// </summary>
        public void UpdateЭтапыCount(int count)
        {
            // An unchanged count skips the rebuild.
            if (этапыCount == count)
            {
                return;
            }

            этапыCount = count;
            ReloadRows();
        }

        public ИнформацияОбИсполнении GetSelectedИИ()
        {
            // Null when no data row is focused.
            return grid.GetFocusedDataRow()?.ИнформацияОбИсполнении;
        }

        public void SetИсполнениеЕисЗагрузитьVisible(bool visible)
        {
            grid.SetИсполнениеЕисЗагрузитьVisible(visible);
        }

        public void SetИсполнениеЕисВыгрузитьVisible(bool visible)
        {
            grid.SetИсполнениеЕисВыгрузитьVisible(visible);
        }

        public void WriteToConfig(FormConfig config)
        {
            config.SetValue(GridConfigName, grid.GetSerializedConfig());
        }

        public void ApplyFromConfig(FormConfig config)
        {
            var value = config.GetValue(GridConfigName);
            // An empty or missing value leaves the grid layout as it is.
            if (!string.IsNullOrEmpty(value))
            {
                grid.ConfigureFromSerializedConfig(value);
            }
        }

        private void SetИнформацияОбИсполнении(ICollection<ИнформацияОбИсполнении> value)
        {
            // The incoming collection is copied into a new list, and null becomes an empty list.
            // The record objects are not copied, so ApplyRows changes the same objects the caller
            // passed in.
            информацияОбИсполнении = value?.ToList() ?? new List<ИнформацияОбИсполнении>();
            ReloadRows();
        }

        private void ReloadRows()
        {
            // No factory exists before Init, and Init calls this method again.
            if (rowsFactory == null)
            {
                return;
            }

            // Two or more stages give true and show stage names; one stage or none gives false.
            var многоЭтапов = этапыCount > 1;
            grid.SetItems(информацияОбИсполнении.SelectMany(ии => rowsFactory.CreateДокументИсполненияVms(многоЭтапов, ии)).ToList());
            UpdateButtons();
        }

        /// <summary>
        /// Writes the grid's documents back onto the execution information records (a record left without rows keeps
        /// no documents) and tells the listeners that the records changed.
        /// </summary>
        private void ApplyRows()
        {
            var rows = grid.GetItems();
            // Covers the known records plus any record that only a row refers to, such as the
            // target of a move to a new record. Each appears once under Distinct. ToList lets the
            // loop add to the list it was built from.
            foreach (var ии in информацияОбИсполнении.Concat(rows.Select(x => x.ИнформацияОбИсполнении)).Distinct().ToList())
            {
                // Records known only from rows are appended, which keeps the existing order.
                if (!информацияОбИсполнении.Contains(ии))
                {
                    информацияОбИсполнении.Add(ии);
                }

                // Every document slot is emptied first, so a document deleted from or moved away
                // from a record does not stay there.
                ии.ДокументыОПоставке.Clear();
                ии.ДокументыОбОплате.Clear();
                ии.Неустойки.Clear();
                ии.Расторжение = null;
                ии.СписанияНеустойкиШтрафаПени = null;
                ии.ПереплатаИВозвратПереплатыCollections.Clear();
                ии.ПрекращениеОбязательств = null;
            }

            // Runs after the clearing loop, so each record ends up with only the documents its
            // rows hold.
            entitiesExtractor.GetИнформацияОбИсполнении(new List<ИнформацияОбИсполнении>(), rows);
            // Notifies the data source's listeners; the callers raise the control's own events
            // afterwards.
            информацияОбИсполненииDataSource.FireValueChanged();
        }

        private void Add(EditorType editorType)
        {
            // No editor creator exists before Init.
            if (!Initialized)
            {
                return;
            }

            // A null original row tells Accept to append the result instead of replacing a row.
            var row = editorCreator.CreateДокументEditor(editorType).StartAdd();
            Accept(null, row);
        }

        private void OpenFocused()
        {
            var row = grid.GetFocusedDataRow();
            if (row == null || !Initialized)
            {
                return;
            }

            // The editor type is chosen from the kind of the focused row.
            var edited = editorCreator.CreateДокументEditor(editorCreator.GetEditorTypeFor(row)).StartEdit(row);
            Accept(row, edited);
        }

        private void CopyFocused()
        {
            var row = grid.GetFocusedDataRow();
            if (row == null || !Initialized)
            {
                return;
            }

            // The editor works on a copy, so the focused row is never changed, and an accepted
            // copy is appended as a new row.
            var copy = editorCreator.CreateДокументEditor(editorCreator.GetEditorTypeFor(row)).StartAddOnBase(row.CreateCopy());
            Accept(null, copy);
        }

        /// <summary>
        /// An accepted editor gives the new or edited row; a cancelled one gives null and changes nothing.
        /// </summary>
        private void Accept(ДокументИсполненияRowViewModel row, ДокументИсполненияRowViewModel edited)
        {
            if (edited == null)
            {
                return;
            }

            if (row == null)
            {
                // The grid is reset with its current items plus the new row.
                var items = grid.GetItems().ToList();
                items.Add(edited);
                grid.SetItems(items);
            }
            else
            {
                // The edited row takes the place of the original.
                grid.ReplaceItem(row, edited);
            }

            // The records are updated before the focus change and the event, so listeners already
            // see the new state.
            ApplyRows();
            grid.FocusRow(edited);
            UpdateButtons();
            ИнформацияОбИсполненииSaved?.Invoke(this, EventArgs.Empty);
        }

        private void DeleteFocused()
        {
            var row = grid.GetFocusedDataRow();
            // An explicit no is the only answer that stops the delete. With no message view the
            // result is null, which does not equal false, so the row is deleted without asking.
            if (row == null || messageView?.Question($"Удалить {row.GetTitle()}?", "Удаление документа") == false)
            {
                return;
            }

            grid.RemoveDataRow(row);
            Deleted();
        }

        private void DeleteFocusedGroup()
        {
            var rows = grid.GetRowsInFocusedGroup().ToList();
            // The prompt shows the number of rows, so a group of 3 documents asks about 3.
            if (!rows.Any() || messageView?.Question($"Удалить документы группы ({rows.Count})?", "Удаление документов") == false)
            {
                return;
            }

            rows.ForEach(x => grid.RemoveDataRow(x));
            Deleted();
        }

        private void Deleted()
        {
            ApplyRows();
            UpdateButtons();
            ИнформацияОбИсполненииSaved?.Invoke(this, EventArgs.Empty);
        }

        private void Move(ДокументИсполненияRowViewModel row, ИнформацияОбИсполнении target)
        {
            // Nothing happens when there is no target, for example when the new-record editor was
            // cancelled, or when the row already belongs to the target.
            if (row == null || target == null || ReferenceEquals(row.ИнформацияОбИсполнении, target))
            {
                return;
            }

            // Only the row's reference changes. ApplyRows then moves the document between the
            // records, and ReloadRows rebuilds the rows from the records so the new grouping
            // shows.
            row.ИнформацияОбИсполнении = target;
            ApplyRows();
            ReloadRows();
            ДокументMoved?.Invoke(this, EventArgs.Empty);
        }

        private void MoveToNew(ДокументИсполненияRowViewModel row)
        {
            // Before Init there is no editor, so the null target makes Move do nothing.
            var ии = Initialized ? CreateNewИнформацияОбИсполнении() : null;
            Move(row, ии);
        }

        /// <summary>
        /// One move target per other execution information record that has documents: the row paired with a row of that
        /// record's group.
        /// </summary>
        private List<(ДокументИсполненияRowViewModel from, ДокументИсполненияRowViewModel to)> GetMovePaths(ДокументИсполненияRowViewModel row)
        {
            // For a row of record A and rows of A, A, B and C, this gives two pairs: one with the
            // first row of B and one with the first row of C.
            return grid.GetItems()
                .Where(x => !ReferenceEquals(x.ИнформацияОбИсполнении, row.ИнформацияОбИсполнении))
                .GroupBy(x => x.ИнформацияОбИсполнении)
                .Select(g => (row, g.First()))
                .ToList();
        }

        private ИнформацияОбИсполнении CreateNewИнформацияОбИсполнении()
        {
            // The editor gives null when cancelled, and then no record is added.
            var ии = editorCreator.CreateИИEditor().StartAdd();
            if (ии != null)
            {
                информацияОбИсполнении.Add(ии);
            }

            return ии;
        }

        /// <summary>
        /// A new document goes to the record of the focused row, else to the last record; the flag tells that there is
        /// none, so the document goes to a new record (the document editors read it as "new").
        /// </summary>
        private (ИнформацияОбИсполнении, bool) GetИнформацияОбИсполненииForNewDocument()
        {
            // Without a focused data row the last record is used. The result is null only when
            // there are no records at all.
            var ии = grid.GetFocusedDataRow()?.ИнформацияОбИсполнении ?? информацияОбИсполнении.LastOrDefault();
            return (ии, ии == null);
        }

        private string GetЭтапCaption(ИнформацияОбИсполнении ии)
        {
            // Uses the first stage that IsSameЭтап accepts for the record; the caption is null
            // when no stage matches.
            return этапыProvider().FirstOrDefault(ии.IsSameЭтап)?.ToString();
        }

        private void UpdateButtons()
        {
            // Open, delete and copy need a focused document, while group delete needs a focused
            // group row.
            var rowFocused = grid.GetFocusedDataRow() != null;
            grid.EnableButtonОткрыть(rowFocused);
            grid.EnableButtonУдалить(rowFocused);
            grid.EnableButtonКопия(rowFocused);
            grid.EnableButtonУдалитьНесколько(grid.IsGroupRowFocused());
        }
    }
}
