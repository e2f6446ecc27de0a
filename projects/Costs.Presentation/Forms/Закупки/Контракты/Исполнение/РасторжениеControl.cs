/*
 * A DevExpress user control that lays out the fields for terminating a contract in a two-column
 * caption/editor table and exposes each field as a data source for the mapping view. The
 * constructor builds the rows, loads the termination reasons from embedded reference data and
 * binds every editor. Until Init runs, the paid-amount calculation returns 0 and the file list is
 * an empty placeholder. Choosing a reason rebuilds the document list, so the reason code has to be
 * set before the document code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Контракты;
using Costs.Presentation.FormsCommonControls.ФайлControls;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;
using ФайлControlAdapter = Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControlAdapter<Costs.Domain.Контракты.ПрикрепленныйФайлВРасторжении>;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Termination of a contract: the amount the customer actually paid (offered from the contract's payments), the
    /// termination date, its reason and the document of the reason (both from the EIS reference of termination
    /// reasons, bound as codes), the document's date and number, the decision date, notes and the attached files.
    /// </summary>
    public class РасторжениеControl : XtraUserControl, IРасторжениеMappingView
    {
        /// <summary>
        /// Rows are appended one at a time by AddRow, which also grows RowCount.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly TextEdit фактическиОплаченоTextEdit = new TextEdit();
        private readonly SimpleButton рассчитатьОплатуButton = new SimpleButton { Text = "По документам об оплате", Width = 180 };
        private readonly DateEdit датаРасторженияDateEdit = new DateEdit();
        private readonly ComboBox причинаComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox документComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DateEdit датаДокументаDateEdit = new DateEdit();
        private readonly TextEdit номерДокументаTextEdit = new TextEdit();
        private readonly DateEdit датаРешенияDateEdit = new DateEdit();
        private readonly MemoEdit допТекстMemoEdit = new MemoEdit { Height = 60 };
        private readonly ФайлListBarControl файлListBarControl = new ФайлListBarControl { Height = 200 };
        private readonly SaveFileDialog saveFileDialog = new SaveFileDialog();

        /// <summary>
        /// Kept as a separate field because the button and OnShown write its Value directly, while
        /// the interface property exposes the same object.
        /// </summary>
        private readonly DecimalDataSource фактическиОплаченоDataSource;
        /// <summary>
        /// Holds only the actual reasons, sorted by name. SetПричинаCode searches this list, so a
        /// stored code for a non-actual reason selects nothing.
        /// </summary>
        private readonly List<ПричинаРасторженияКонтракта> причины;
        private ФайлControlAdapter файлListControlAdapter;
        /// <summary>
        /// Starts as a placeholder over an empty list and is replaced in Init. Callers that read
        /// Файлы before Init get this placeholder.
        /// </summary>
        private IDataSource<ICollection<ПрикрепленныйФайлВРасторжении>> файлыDataSource = new DummyDataSource<ICollection<ПрикрепленныйФайлВРасторжении>>(new List<ПрикрепленныйФайлВРасторжении>());
        private IFileService fileService;
        /// <summary>
        /// Returns 0 until Init supplies the real calculation.
        /// </summary>
        private Func<decimal> вычислитьФактическуюОплату = () => 0;

        public РасторжениеControl()
        {
            // The caption column is fixed at 250 px, and the editor column takes all remaining
            // width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var оплатаPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            фактическиОплаченоTextEdit.Width = 160;
            оплатаPanel.Controls.Add(фактическиОплаченоTextEdit);
            оплатаPanel.Controls.Add(рассчитатьОплатуButton);
            AddRow("Фактически оплачено заказчиком", оплатаPanel);
            AddRow("Дата расторжения контракта", датаРасторженияDateEdit);
            AddRow("Основание расторжения", причинаComboBox);
            AddRow("Документ-основание", документComboBox);
            AddRow("Дата документа", датаДокументаDateEdit);
            AddRow("Номер документа", номерДокументаTextEdit);
            AddRow("Дата решения", датаРешенияDateEdit);
            AddRow("Дополнительная информация", допТекстMemoEdit);
            AddRow("Файлы", файлListBarControl);
            Controls.Add(table);

            причины = new EmbeddedDataReader().ReadПричинаРасторженияКонтракта().Where(x => x.Actual).OrderBy(x => x.Name).ToList();
            причинаComboBox.Items.AddRange(причины.Cast<object>().ToArray());
            // Any change of reason rebuilds the document list with no code. Only actual documents
            // remain, and none is selected.
            причинаComboBox.SelectedIndexChanged += (s, e) => FillДокументы(null);

            ФактическиОплаченоЗаказчиком = фактическиОплаченоDataSource = new DecimalDataSource(фактическиОплаченоTextEdit, null);
            ДатаРасторженияКонтракта = new DateTimeDataSource(датаРасторженияDateEdit, DateTime.Today).OnlyDate().NotNull();
            // The getter yields null when no reason is selected. The setter selects the reason
            // whose code matches.
            ПричинаРасторженияКонтрактаCode = new LambdaDataSource<string>(() => (причинаComboBox.SelectedItem as ПричинаРасторженияКонтракта)?.Code, SetПричинаCode);
            // The setter rebuilds the list for the currently selected reason and then selects the
            // code. If the reason were set afterwards, its SelectedIndexChanged handler would
            // rebuild the list with null and drop this choice.
            ПричинаРасторженияКонтрактаДокументCode = new LambdaDataSource<string>(() => (документComboBox.SelectedItem as ДокументItem)?.Документ.Code, FillДокументы);
            ДатаДокумента = new DateTimeDataSource(датаДокументаDateEdit, DateTime.Today).OnlyDate().NotNull();
            НомерДокумента = new StringDataSourceEx(номерДокументаTextEdit);
            ДатаРешения = new DateTimeDataSource(датаРешенияDateEdit).OnlyDate();
            ПричинаРасторженияКонтрактаДопТекст = new StringDataSourceEx(допТекстMemoEdit);

            // The button overwrites whatever amount the user typed.
            рассчитатьОплатуButton.Click += (s, e) => фактическиОплаченоDataSource.Value = вычислитьФактическуюОплату();
        }

        /// <summary>
        /// The files are loaded and opened through the file service; their size is checked when checkFileSize is set.
        /// </summary>
        public void Init(IFileService fileService, bool checkFileSize, Func<decimal> вычислитьФактическуюОплату)
        {
            this.fileService = fileService;
            this.вычислитьФактическуюОплату = вычислитьФактическуюОплату;

            файлListBarControl.ТипVisible = false;
            файлListBarControl.SaveFileVisible = true;
            файлListBarControl.ViewFileVisible = true;
            файлListBarControl.CheckFileSize = checkFileSize;
            // Called once the visibility and size-check flags are set.
            файлListBarControl.Configure();

            var fileLoader = new ПрикрепленныйДокументFileLoader(fileService);
            // Each row's Tag holds its entity, so converting a view model back to a file is just a
            // cast. Edits to a row only copy its description back to the entity.
            файлListControlAdapter = new ФайлControlAdapter(
                файлListBarControl,
                x => new ФайлListControl.RowViewModel { Description = x.Description, Name = x.Name, SizeBytes = x.Size, Tag = x },
                pair =>
                {
                    var loaded = fileLoader.LoadFile(pair.Item1.Path, pair.Item1.Description, pair.Item2, 0);
                    // The loaded file and its description become a new attachment of the
                    // termination.
                    return new ПрикрепленныйФайлВРасторжении(loaded.file, loaded.описание);
                },
                vm => (ПрикрепленныйФайлВРасторжении)vm.Tag,
                (f, vm) => f.Description = vm.Description,
                GetFileData);
            // From this point, reads and writes of Файлы go through the adapter's current rows.
            файлыDataSource = new LambdaDataSource<ICollection<ПрикрепленныйФайлВРасторжении>>(файлListControlAdapter.GetФайлы, файлListControlAdapter.SetФайлы);
            файлListControlAdapter.BindFileClicks(fileLoader, saveFileDialog);
        }

        /// <summary>
        /// An empty paid amount is offered from the contract's payment documents when the window opens.
        /// </summary>
        public void OnShown()
        {
            // Only a null amount is filled. A zero or a typed value is kept.
            if (фактическиОплаченоDataSource.Value == null)
            {
                фактическиОплаченоDataSource.Value = вычислитьФактическуюОплату();
            }
        }

        public IDataSource<decimal?> ФактическиОплаченоЗаказчиком { get; }
        public IDataSource<DateTime> ДатаРасторженияКонтракта { get; }
        public IDataSource<string> ПричинаРасторженияКонтрактаДопТекст { get; }
        public IDataSource<string> ПричинаРасторженияКонтрактаCode { get; }
        public IDataSource<string> ПричинаРасторженияКонтрактаДокументCode { get; }
        public IDataSource<DateTime> ДатаДокумента { get; }
        public IDataSource<string> НомерДокумента { get; }
        public IDataSource<DateTime?> ДатаРешения { get; }
        public IDataSource<ICollection<ПрикрепленныйФайлВРасторжении>> Файлы => файлыDataSource;

        private byte[] GetFileData(ПрикрепленныйФайлВРасторжении файл)
        {
            // A file without a hash gets no service call and yields null. Otherwise its bytes are
            // fetched by owner type and id, which needs the service set in Init.
            return string.IsNullOrEmpty(файл.FileInfo?.Hash) ? null : fileService.GetFileByOwner(файл.OwnerType, файл.Id);
        }

        private void SetПричинаCode(string code)
        {
            // If the code is null or unknown, SelectedItem becomes null and the reason is cleared.
            // That change of index empties the document list through the SelectionChanged handler.
            причинаComboBox.SelectedItem = причины.FirstOrDefault(x => x.Code == code);
        }

        /// <summary>
        /// The documents of the chosen reason (its reparation documents too); the given code is chosen among them.
        /// </summary>
        private void FillДокументы(string code)
        {
            var причина = причинаComboBox.SelectedItem as ПричинаРасторженияКонтракта;
            // Documents and reparation documents are merged, and Distinct drops repeats that
            // appear in both. A non-actual document is kept only when its code is the one being
            // selected. For example, with code "X" pointing to a retired document, the list holds
            // all actual documents plus X, so a stored value still shows.
            var документы = причина == null
                ? new List<ПричинаРасторженияКонтрактаДокумент>()
                : причина.Documents.Concat(причина.ReparationsDocuments).Where(x => x.Actual || x.Code == code).Distinct().ToList();
            документComboBox.Items.Clear();
            документComboBox.Items.AddRange(документы.Select(x => (object)new ДокументItem(x)).ToArray());
            // With no match, including a null code, nothing is selected.
            документComboBox.SelectedItem = документComboBox.Items.Cast<ДокументItem>().FirstOrDefault(x => x.Документ.Code == code);
        }

        private void AddRow(string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            // The post-increment returns the old count as the index. The first call fills row 0
            // and leaves RowCount at 1.
            var row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// Wraps a reason document so the combo box shows its Name while SelectedItem still gives
        /// access to its Code.
        /// </summary>
        private sealed class ДокументItem
        {
            public ДокументItem(ПричинаРасторженияКонтрактаДокумент документ)
            {
                Документ = документ;
            }

            public ПричинаРасторженияКонтрактаДокумент Документ { get; }

            public override string ToString() => Документ.Name;
        }
    }
}
