/*
 * A WinForms dialog that raises events for a presenter and exposes its fields as data sources. The
 * presenter reads and writes those sources and switches panels on and off. On the left sit the
 * file buttons, the grid of executions and an image preview; the right side is a scrollable
 * column, with validation and the Save, Send and Close buttons along the bottom. The fields
 * режимБезФайла and исполнениеБезФайла decide whether executions come from the grid or from one
 * execution made by hand. The nested payment and delivery panels embed the form's wrapper views,
 * so the constructor must build the wrappers before the panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.ВводИсполнения.Альтернативный;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    /// <summary>
    /// Quick entry of contract executions: the executions read from files (grid and preview of the
    /// chosen file), the purchase they belong to, the document fields, and the payment or the delivery
    /// part depending on the execution kind. Without files (БезФайла) there is one execution, entered by
    /// hand, and the file list and preview are hidden.
    /// </summary>
    public class ВводИсполненияLightView : XtraForm, IВводИсполненияLightView
    {
        private readonly IUIFactory ui;

        /// <summary>
        /// Sits inside gridPanel; GetGridView digs its GridView out to read the focused row and to
        /// wire SelectionChanged.
        /// </summary>
        private readonly ИсполненияИзФайловEditableGrid исполненияGrid = new ИсполненияИзФайловEditableGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// The form owns the Image held here. Preview disposes the previous one before loading, and
        /// GetPreviewScreenshot hands out copies only.
        /// </summary>
        private readonly PictureBox previewBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly Panel filesPanel = new Panel { Dock = DockStyle.Left, Width = 460 };
        /// <summary>
        /// Toggled together with the wait cursor by ShowИдетРаспознавание.
        /// </summary>
        private readonly LabelControl распознаваниеLabel = new LabelControl { Text = "Идет распознавание...", Dock = DockStyle.Top, Visible = false };

        private readonly Panel контрактPanel = new Panel { Dock = DockStyle.Top, Height = 48 };
        private readonly DialogDataSourceView закупкаView = new DialogDataSourceView { Dock = DockStyle.Top };

        private readonly Panel документPanel = new Panel { Dock = DockStyle.Top, Height = 130 };
        private readonly ComboBoxEdit типИсполненияCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly TextEdit номерДокументаEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly DateEdit датаEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly CheckEdit закрытьВЕисCheck = new CheckEdit { Text = "Закрыть исполнение в ЕИС", Dock = DockStyle.Top };
        /// <summary>
        /// Its ValueChanged is re-raised as SelectedRowТипИсполненияChanged, so the presenter hears
        /// about changes whether the user or code set the value.
        /// </summary>
        private readonly EnumDataSource<ТипДокументаОбИсполнении> типИсполненияDataSource;

        /// <summary>
        /// Both panels read the wrapper properties in their constructors, so they are created only
        /// after every wrapper is assigned.
        /// </summary>
        private readonly ОплатаPanel оплатаPanel;
        private readonly ПоставкаPanel поставкаPanel;

        /// <summary>
        /// Shows the text of the last ValidationResult; validationFailsView below is a separate
        /// list shown on demand.
        /// </summary>
        private readonly LabelControl validationLabel = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, ForeColor = Color.Red, Visible = false };
        private readonly ValidationFailsView validationFailsView = new ValidationFailsView { Dock = DockStyle.Bottom, Height = 120, Visible = false };

        /// <summary>
        /// Kept as a field so that SetSendToEisEnabled can toggle it after construction.
        /// </summary>
        private readonly SimpleButton sendToEisButton = new SimpleButton { Text = "Отправить в ЕИС", Size = new Size(130, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private readonly Panel fileButtons = new Panel { Dock = DockStyle.Top, Height = 30 };

        /// <summary>
        /// Set only by SetРежимБезФайла. GetИсполнение and GetВсеИсполнения read it, while
        /// GetSelectedИсполнение uses its own parameter of the same name.
        /// </summary>
        private bool режимБезФайла;
        /// <summary>
        /// Built lazily by GetSelectedИсполнение(true) and cleared by SetРежимБезФайла; until it is
        /// built, GetИсполнение returns null in the no-file mode.
        /// </summary>
        private ИсполнениеИзФайла исполнениеБезФайла;

        public event EventHandler OkClick;
        public event CancelEventHandler CloseClick;
        public event EventHandler SendToEisClick;
        public event EventHandler ScanPageClick;
        public event SelectFilesEventHandler AddFileFromDisk;
        public event FocusedRowChangedEventHandler SelectionChanged;
        public event EventHandler SelectedRowТипИсполненияChanged;
        public event EventHandler DeleteFromTableClicked;
        public event EventHandler DeleteSeveralFromTableClicked;
        public event EventHandler NeedRefresh;
        public event EventHandler ПолнаяПоставкаClick;

        /// <summary>
        /// WinForms docks controls added later nearer to the edge. So each container adds its Fill
        /// control first and its outermost Top or Left control last, and the order of the Add calls
        /// below sets the layout.
        /// </summary>
        public ВводИсполненияLightView(IUIFactory ui)
        {
            this.ui = ui;
            Text = "Ввод исполнения";
            ClientSize = new Size(1100, 720);
            StartPosition = FormStartPosition.CenterParent;

            // Files: buttons, grid of executions and the preview of the chosen file.
            var addFilesButton = new SimpleButton { Text = "Добавить файлы", Dock = DockStyle.Left, Width = 120 };
            // With Dock Left the last added button ends up leftmost, so the row reads Добавить,
            // Сканировать, Удалить, Удалить отмеченные.
            var scanButton = new SimpleButton { Text = "Сканировать", Dock = DockStyle.Left, Width = 100 };
            var deleteButton = new SimpleButton { Text = "Удалить", Dock = DockStyle.Left, Width = 80 };
            var deleteSeveralButton = new SimpleButton { Text = "Удалить отмеченные", Dock = DockStyle.Left, Width = 140 };
            addFilesButton.Click += (s, e) => ВыбратьФайлы();
            scanButton.Click += (s, e) => ScanPageClick?.Invoke(this, EventArgs.Empty);
            deleteButton.Click += (s, e) => DeleteFromTableClicked?.Invoke(this, EventArgs.Empty);
            deleteSeveralButton.Click += (s, e) => DeleteSeveralFromTableClicked?.Invoke(this, EventArgs.Empty);
            fileButtons.Controls.Add(deleteSeveralButton);
            fileButtons.Controls.Add(deleteButton);
            fileButtons.Controls.Add(scanButton);
            fileButtons.Controls.Add(addFilesButton);
            // Fixed height keeps the grid above the preview; previewBox is added first with Fill,
            // so it takes whatever height is left below the label.
            var gridPanel = new Panel { Dock = DockStyle.Top, Height = 260 };
            gridPanel.Controls.Add(исполненияGrid);
            filesPanel.Controls.Add(previewBox);
            filesPanel.Controls.Add(распознаваниеLabel);
            filesPanel.Controls.Add(gridPanel);
            filesPanel.Controls.Add(fileButtons);

            // Purchase (contract) the executions belong to.
            контрактPanel.Controls.Add(закупкаView);
            контрактPanel.Controls.Add(new LabelControl { Text = "Контракт", Dock = DockStyle.Top });

            // Document fields shared by payments and deliveries.
            AddField(документPanel, "Тип исполнения", типИсполненияCombo);
            // Added in reverse of screen order, so from the top the panel shows the number, then
            // the date, the checkbox and the execution type.
            документPanel.Controls.Add(закрытьВЕисCheck);
            AddField(документPanel, "Дата документа", датаEdit);
            AddField(документPanel, "Номер документа", номерДокументаEdit);

            // Lets the user push the edited fields into the selected execution through the
            // presenter's NeedRefresh handler.
            var refreshButton = new SimpleButton { Text = "Применить к исполнению", Dock = DockStyle.Top };
            refreshButton.Click += (s, e) => NeedRefresh?.Invoke(this, EventArgs.Empty);

            // Wrappers the factory fills with lookups and data sources.
            ЗакупкаWrapper = new DataSourceWrapperBad<Закупка, DialogDataSourceView>(закупкаView);
            // Wraps the grid itself, so the Исполнения source reads and writes the grid's records.
            ИсполненияWrapper = new DataSourceWrapperBad<ICollection<ИсполнениеИзФайла>, ИсполненияИзФайловEditableGrid>(исполненияGrid);
            КБКWrapper = new DataSourceWrapperBad<КБК, DXLookupControlКБК>(new DXLookupControlКБК { Dock = DockStyle.Top });
            СтатьяWrapper = new DataSourceWrapperBad<Статья, DXLookupControlСтатья>(new DXLookupControlСтатья { Dock = DockStyle.Top });
            ПодразделениеWrapper = new DataSourceWrapperBad<Domain.Справочники.Подразделение, ПодразделениеLookupControl>(new ПодразделениеLookupControl { Dock = DockStyle.Top });
            ИсточникФинансированияWrapper = new DataSourceWrapperBad<ИсточникФинансирования, ИсточникФинансированияLookupControl>(new ИсточникФинансированияLookupControl { Dock = DockStyle.Top });
            НДСWrapper = new DataSourceWrapperBad<НДС, РасчетНдсControl>(new РасчетНдсControl { Dock = DockStyle.Top });
            ОбъемПоставленногоТовараDataSourceWrapper = new DataSourceWrapperBad<ICollection<ОбъемПоставленногоТовараLight>, ОбъемПоставленногоТовараEditableListControlLite>(
                new ОбъемПоставленногоТовараEditableListControlLite { Dock = DockStyle.Fill });

            // The panel receives the form and pulls the lookup views out of the wrappers created
            // just above.
            оплатаPanel = new ОплатаPanel(this) { Dock = DockStyle.Top };
            // The delivery-document type list is loaded once here from the service the factory
            // returns.
            поставкаPanel = new ПоставкаPanel(this, ui.GetТипДокументаИсполненияКонтрактаService()) { Dock = DockStyle.Fill };

            var okButton = new SimpleButton { Text = "Сохранить", Size = new Size(100, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var closeButton = new SimpleButton { Text = "Закрыть", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // The panel width is set to the client width so the button positions computed below
            // are correct before docking resizes it.
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // Positions run right to left from the 1100 px client width: Close at 1100-90-12=998,
            // Save at 998-100-8=890, Send at 890-130-8=752. The Right anchor keeps them at the
            // edge on resize.
            closeButton.Location = new Point(ClientSize.Width - closeButton.Width - 12, 7);
            okButton.Location = new Point(closeButton.Left - okButton.Width - 8, 7);
            sendToEisButton.Location = new Point(okButton.Left - sendToEisButton.Width - 8, 7);
            buttons.Controls.Add(sendToEisButton);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(closeButton);
            okButton.Click += (s, e) => OkClick?.Invoke(this, EventArgs.Empty);
            sendToEisButton.Click += (s, e) => SendToEisClick?.Invoke(this, EventArgs.Empty);
            // Goes through FormClosing like the window's own close box, so the CloseClick question
            // applies here too.
            closeButton.Click += (s, e) => Close();

            // Filled with поставкаPanel first, so the delivery part takes the remaining height and
            // the other sections stack above it, with the contract panel on top.
            var right = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            right.Controls.Add(поставкаPanel);
            right.Controls.Add(оплатаPanel);
            right.Controls.Add(refreshButton);
            right.Controls.Add(validationLabel);
            right.Controls.Add(документPanel);
            right.Controls.Add(контрактPanel);

            // right, which uses Fill, is added first so it gets the space left after the splitter,
            // the file panel and the two bottom panels.
            Controls.Add(right);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(filesPanel);
            Controls.Add(validationFailsView);
            Controls.Add(buttons);

            ЗакрытьВЕис = new CheckEditDataSource(закрытьВЕисCheck);
            Дата = new DateTimeDataSource(датаEdit);
            НомерДокумента = new StringDataSourceEx(номерДокументаEdit);
            типИсполненияDataSource = new EnumDataSource<ТипДокументаОбИсполнении>(типИсполненияCombo, true);
            типИсполненияDataSource.ValueChanged += (s, e) => SelectedRowТипИсполненияChanged?.Invoke(this, EventArgs.Empty);

            // Null only if the grid has no GridControl child. The handler is attached once, here,
            // and passes the grid's own event args through.
            var gridView = GetGridView();
            if (gridView != null)
            {
                gridView.FocusedRowChanged += (s, e) => SelectionChanged?.Invoke(this, e);
            }

            FormClosing += (s, e) =>
            {
                // Closes started from code, from Windows shutdown, or after the dialog result was
                // set to OK pass straight through.
                if (e.CloseReason != CloseReason.UserClosing || DialogResult == DialogResult.OK) // a save closes without the leave-without-saving question
                {
                    return;
                }
                // The presenter's handler may set Cancel to keep the dialog open; with no handler,
                // Cancel stays false and the form closes.
                var args = new CancelEventArgs();
                CloseClick?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
        }

        /// <summary>
        /// The label is added after the editor so that it docks above it.
        /// </summary>
        private static void AddField(Control parent, string caption, Control editor)
        {
            parent.Controls.Add(editor);
            parent.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Top });
        }

        /// <summary>The grid view inside the executions grid (its only grid control).</summary>
        private GridView GetGridView()
        {
            // Takes the first GridControl among the grid's children and its MainView. It returns
            // null if there is no such control or if that view is not a GridView.
            return исполненияGrid.Controls.OfType<GridControl>().FirstOrDefault()?.MainView as GridView;
        }

        private void ВыбратьФайлы()
        {
            // The using disposes the dialog after the call, whether or not the user confirmed.
            using (var dialog = new OpenFileDialog
            {
                Multiselect = true,
                Filter = "Документы (*.pdf;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.bmp)|*.pdf;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.bmp|Все файлы (*.*)|*.*"
            })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Passes full paths. Nothing is raised when the user cancels, so handlers
                    // never see an empty pick from a cancelled dialog.
                    AddFileFromDisk?.Invoke(this, new SelectFilesEventArgs(dialog.FileNames));
                }
            }
        }

        #region Wrappers

        /// <summary>
        /// Public so the factory can fill the lookups; the panels and the form place each wrapper's
        /// View control on screen.
        /// </summary>
        public DataSourceWrapperBad<Закупка, DialogDataSourceView> ЗакупкаWrapper { get; }
        public DataSourceWrapperBad<ICollection<ИсполнениеИзФайла>, ИсполненияИзФайловEditableGrid> ИсполненияWrapper { get; }
        public DataSourceWrapperBad<КБК, DXLookupControlКБК> КБКWrapper { get; }
        public DataSourceWrapperBad<Статья, DXLookupControlСтатья> СтатьяWrapper { get; }
        public DataSourceWrapperBad<Domain.Справочники.Подразделение, ПодразделениеLookupControl> ПодразделениеWrapper { get; }
        public DataSourceWrapperBad<ИсточникФинансирования, ИсточникФинансированияLookupControl> ИсточникФинансированияWrapper { get; }
        public DataSourceWrapperBad<НДС, РасчетНдсControl> НДСWrapper { get; }
        public DataSourceWrapperBad<ICollection<ОбъемПоставленногоТовараLight>, ОбъемПоставленногоТовараEditableListControlLite> ОбъемПоставленногоТовараDataSourceWrapper { get; }
        public AutoCompleteControl AutoCompleteControl { get; } = new AutoCompleteControl();

        #endregion

        public IValidationFailsView GetValidationFailsView() => validationFailsView;

        public IDataSource<Закупка> Закупка => ЗакупкаWrapper;
        public IDataSource<ICollection<ИсполнениеИзФайла>> Исполнения => ИсполненияWrapper;
        public IDataSource<bool> ЗакрытьВЕис { get; }
        public IDataSource<DateTime?> Дата { get; }
        public IDataSource<string> НомерДокумента { get; }

        public IДокументОбОплатеLightEditView ОплатаMappingView => оплатаPanel;
        public IДокументОПоставкеLightMappingView ПоставкаMappingView => поставкаPanel;

        /// <summary>
        /// The parameter shadows the field, so the caller decides the mode here. The single
        /// hand-made execution starts with an empty recognition result and the purchase if that
        /// source is valid. It is then reused even if the purchase changes later.
        /// </summary>
        public ИсполнениеИзФайла GetSelectedИсполнение(bool режимБезФайла)
        {
            if (режимБезФайла)
            {
                // Without files there is one execution, entered by hand.
                return исполнениеБезФайла ?? (исполнениеБезФайла = new ИсполнениеИзФайла(new ИсполнениеScanRecognitionResult(), Закупка.IsValid ? Закупка.Value : null, null));
            }
            // In grid mode this is the focused row, or null when nothing is focused or the grid
            // view is missing.
            return GetGridView()?.GetFocusedRow() as ИсполнениеИзФайла;
        }

        /// <summary>
        /// In the no-file mode the index is ignored. In grid mode it is passed to GetRow as a row
        /// handle, and a negative value returns null.
        /// </summary>
        public ИсполнениеИзФайла GetИсполнение(int index)
        {
            if (режимБезФайла)
            {
                return исполнениеБезФайла;
            }
            var gridView = GetGridView();
            return index < 0 || gridView == null ? null : gridView.GetRow(index) as ИсполнениеИзФайла;
        }

        /// <summary>
        /// In the no-file mode this always returns exactly one item and creates the hand-made
        /// execution if needed. Otherwise it returns a fresh copy of the grid's list, or an empty
        /// list when no value is set.
        /// </summary>
        public List<ИсполнениеИзФайла> GetВсеИсполнения()
        {
            if (режимБезФайла)
            {
                return new List<ИсполнениеИзФайла> { GetSelectedИсполнение(true) };
            }
            return (Исполнения.Value ?? new List<ИсполнениеИзФайла>()).ToList();
        }

        public List<ИсполнениеИзФайла> GetВсеОтмеченныеДляУдаленияИсполнения()
        {
            // Выбрано is the editable tick column of the grid; null entries are skipped.
            return GetВсеИсполнения().Where(x => x != null && x.Выбрано).ToList();
        }

        /// <summary>
        /// Focuses the grid row that holds the given execution. It does nothing if the grid view or
        /// its records are missing, or if the execution is not in the list.
        /// </summary>
        public void SelectИсполнение(ИсполнениеИзФайла исполнение)
        {
            var gridView = GetGridView();
            var records = исполненияGrid.GetRecords()?.ToList();
            if (gridView == null || records == null)
            {
                return;
            }
            // The record is looked up by position in the grid's data source; GetRowHandle below
            // maps that position to the handle the view uses.
            var index = records.IndexOf(исполнение);
            if (index < 0)
            {
                return;
            }
            var handle = gridView.GetRowHandle(index);
            // Setting the same handle again raises no FocusedRowChanged, so the else branch raises
            // SelectionChanged itself.
            if (gridView.FocusedRowHandle != handle)
            {
                gridView.FocusedRowHandle = handle;
            }
            else // the list was replaced under the same row number: the form shows the record now there
            {
                // The old handle is given as InvalidRowHandle so handlers treat this as a fresh
                // selection, for example when a new record now sits at index 0 and row 0 was
                // already focused.
                SelectionChanged?.Invoke(this, new FocusedRowChangedEventArgs(GridControl.InvalidRowHandle, handle));
            }
        }

        public void ShowИдетРаспознавание(bool идет)
        {
            распознаваниеLabel.Visible = идет;
            // The wait cursor covers the whole form while recognition runs.
            UseWaitCursor = идет;
        }

        public void SetСвойстваОплатыVisible(bool visible) => оплатаPanel.Visible = visible;

        public void SetСвойстваПоставкиVisible(bool visible) => поставкаPanel.Visible = visible;

        public void SetКонтрактVisible(bool visible) => контрактPanel.Visible = visible;

        public void SetДокументVisible(bool visible) => документPanel.Visible = visible;

        public void SetУказатьПолнуюПоставкуVisible(bool visible) => поставкаPanel.ПолнаяПоставкаVisible = visible;

        public void SetSendToEisEnabled(bool enabled) => sendToEisButton.Enabled = enabled;

        /// <summary>
        /// Resets the hand-made execution so the next GetSelectedИсполнение(true) builds a fresh
        /// one with the current purchase. Hiding the file panel lets the right side take the full
        /// width.
        /// </summary>
        public void SetРежимБезФайла(bool безФайла)
        {
            режимБезФайла = безФайла;
            исполнениеБезФайла = null;
            filesPanel.Visible = !безФайла;
        }

        public void ResetСпособРасчетаНДС()
        {
            // Puts the VAT control back to entering VAT in roubles.
            НДСWrapper.View.СпособРасчетаНДС.Value = СпособРасчетаНДС.Рубли;
        }

        /// <summary>Shows an image file; other files (and no file) clear the preview and return false.</summary>
        public bool Preview(string fileName)
        {
            // The old image is released first, so a failed load still leaves the preview empty and
            // not showing a stale file.
            var old = previewBox.Image;
            previewBox.Image = null;
            old?.Dispose();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            try
            {
                // Image.FromStream needs its stream open for the life of the image, so the image
                // is copied into a new Bitmap and both the stream and the image are released.
                using (var stream = File.OpenRead(fileName))
                using (var image = Image.FromStream(stream))
                {
                    previewBox.Image = new Bitmap(image);
                }
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (OutOfMemoryException)
            {
                // GDI+ reports a format it cannot read this way.
                return false;
            }
        }

        /// <summary>
        /// Returns a copy the caller owns and must dispose; the preview keeps its own image.
        /// </summary>
        public Image GetPreviewScreenshot()
        {
            return previewBox.Image == null ? null : new Bitmap(previewBox.Image);
        }

        public void RefreshGrid()
        {
            GetGridView()?.RefreshData();
        }

        public void ShowValidationOnForm(ValidationResult validation)
        {
            // An empty or null result hides the label and does not show a blank red line.
            validationLabel.Text = validation?.ToString() ?? "";
            validationLabel.Visible = !string.IsNullOrEmpty(validationLabel.Text);
        }

        public void HideValidationOnForm()
        {
            validationLabel.Visible = false;
            validationFailsView.Visible = false;
        }

        public void ShowValidationPanel()
        {
            validationFailsView.Visible = true;
        }

        public bool IsContinueBecauseWarnings()
        {
            // Only Yes continues; No or closing the box counts as stopping.
            return XtraMessageBox.Show(this, "Есть предупреждения. Продолжить?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        public ТипДокументаОбИсполнении? SelectedТипИсполнения
        {
            get => типИсполненияDataSource.Value;
            set => типИсполненияDataSource.Value = value;
        }

        /// <summary>
        /// Setting the result first makes FormClosing skip the CloseClick question when the result
        /// is OK. Any other result still goes through it.
        /// </summary>
        public void Close(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
            Close();
        }

        /// <summary>
        /// The payment part: the amount paid with its VAT, the document name, the delivery it pays for,
        /// a note and the financing fields (the lookups are the wrappers of the form).
        /// </summary>
        private class ОплатаPanel : XtraUserControl, IДокументОбОплатеLightEditView
        {
            /// <summary>
            /// Lets the panel expose the form's wrappers as its own data sources, so the payment
            /// mapping and the form share the same lookup controls.
            /// </summary>
            private readonly ВводИсполненияLightView owner;
            private readonly ComboDataSource<ПоставкаИсполнениеPair> оплатаЗаПоставкуDataSource;

            public ОплатаPanel(ВводИсполненияLightView owner)
            {
                this.owner = owner;
                // Fixed height because the panel docks Top inside the scrolling right column.
                Height = 420;
                var фактическиОплаченоEdit = new TextEdit { Dock = DockStyle.Top };
                var названиеДокументаEdit = new TextEdit { Dock = DockStyle.Top };
                var оплатаЗаПоставкуCombo = new ComboBoxEdit { Dock = DockStyle.Top };
                var примечаниеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 50 };

                // Fields are added bottom-up, so on screen the amount paid comes first and
                // Подразделение is last.
                AddField(this, "Подразделение", owner.ПодразделениеWrapper.View);
                AddField(this, "Источник финансирования", owner.ИсточникФинансированияWrapper.View);
                AddField(this, "Статья", owner.СтатьяWrapper.View);
                AddField(this, "КБК", owner.КБКWrapper.View);
                AddField(this, "Примечание", примечаниеEdit);
                AddField(this, "Оплата за поставку", оплатаЗаПоставкуCombo);
                AddField(this, "Название документа", названиеДокументаEdit);
                AddField(this, "НДС", owner.НДСWrapper.View);
                AddField(this, "Фактически оплачено, р.", фактическиОплаченоEdit);

                // An empty amount field reads as 0; writing a decimal shows it as is. A blank box
                // therefore maps to 0m and never to null.
                ФактическиОплачено = new DataSourceAdapter<decimal?, decimal>(new DecimalDataSource(фактическиОплаченоEdit, (decimal?)null), x => x ?? 0m, x => x);
                НазваниеДокумента = new StringDataSourceEx(названиеДокументаEdit);
                Примечание = new StringDataSourceEx(примечаниеEdit);
                оплатаЗаПоставкуDataSource = new ComboDataSource<ПоставкаИсполнениеPair>(оплатаЗаПоставкуCombo);
                // The VAT control gets the amount source so that it can compute VAT from the
                // amount paid.
                owner.НДСWrapper.View.Init(ФактическиОплачено);
            }

            public IDataSource<decimal> ФактическиОплачено { get; }
            public IDataSource<НДС> НДС => owner.НДСWrapper;
            public IDataSource<string> НазваниеДокумента { get; }
            public IDataSource<ПоставкаИсполнениеPair> ОплатаЗаПоставку => оплатаЗаПоставкуDataSource;
            public IDataSource<string> Примечание { get; }
            public IDataSource<КБК> КБК => owner.КБКWrapper;
            public IDataSource<Статья> Статья => owner.СтатьяWrapper;
            public IDataSource<ИсточникФинансирования> ИсточникФинансирования => owner.ИсточникФинансированияWrapper;
            public IDataSource<Domain.Справочники.Подразделение> Подразделение => owner.ПодразделениеWrapper;

            public void FillПоставки(IEnumerable<ПоставкаИсполнениеPair> поставки)
            {
                // A null list clears the combo; otherwise the items are copied, so later changes
                // to the caller's sequence do not show up.
                оплатаЗаПоставкуDataSource.Items = (поставки ?? Enumerable.Empty<ПоставкаИсполнениеPair>()).ToList();
            }

            /// <summary>The VAT shown follows the amount paid; this re-announces it after the amount was set from code.</summary>
            public void RefreshНдс()
            {
                // Re-raises ValueChanged on the VAT wrapper without changing its value.
                owner.НДСWrapper.FireValueChanged();
            }
        }

        /// <summary>
        /// The delivery part: the kind of the delivery document, its signing date and the delivered
        /// quantities per specification.
        /// </summary>
        private class ПоставкаPanel : XtraUserControl, IДокументОПоставкеLightMappingView
        {
            /// <summary>
            /// Used to re-raise the full-delivery click as the form's ПолнаяПоставкаClick event,
            /// with the form as sender.
            /// </summary>
            private readonly ВводИсполненияLightView owner;
            private readonly SimpleButton полнаяПоставкаButton = new SimpleButton { Text = "Указать полную поставку", Dock = DockStyle.Top };

            public ПоставкаPanel(ВводИсполненияLightView owner, ТипДокументаИсполненияКонтрактаService типДокументаService)
            {
                this.owner = owner;
                var типДокументаCombo = new ComboBoxEdit { Dock = DockStyle.Top };
                var датаПодписанияEdit = new DateEdit { Dock = DockStyle.Top };

                // The volume list is added first with Fill, so it takes the space under the button
                // and the two fields.
                Controls.Add(owner.ОбъемПоставленногоТовараDataSourceWrapper.View);
                Controls.Add(полнаяПоставкаButton);
                AddField(this, "Дата подписания", датаПодписанияEdit);
                AddField(this, "Тип документа", типДокументаCombo);

                var типДокументаDataSource = new ComboDataSource<ТипДокументаИсполненияКонтракта>(типДокументаCombo);
                // A null service leaves the type list empty; the list is read once and is not
                // refreshed later.
                типДокументаDataSource.Items = типДокументаService?.GetList().ToList() ?? new List<ТипДокументаИсполненияКонтракта>();
                ТипДокумента = типДокументаDataSource;
                ДатаПодписанияПоставки = new DateTimeDataSource(датаПодписанияEdit);
                полнаяПоставкаButton.Click += (s, e) => owner.ПолнаяПоставкаClick?.Invoke(owner, EventArgs.Empty);
            }

            /// <summary>
            /// Shows or hides only the full-delivery button; the presenter drives it through
            /// SetУказатьПолнуюПоставкуVisible.
            /// </summary>
            public bool ПолнаяПоставкаVisible
            {
                get => полнаяПоставкаButton.Visible;
                set => полнаяПоставкаButton.Visible = value;
            }

            public IDataSource<ТипДокументаИсполненияКонтракта> ТипДокумента { get; }
            public IDataSource<DateTime?> ДатаПодписанияПоставки { get; }
            public IDataSource<ICollection<ОбъемПоставленногоТовараLight>> ОбъемПоставленногоТовара => owner.ОбъемПоставленногоТовараDataSourceWrapper;
        }
    }
}
