/*
 * Builds a two-column form for a simplified contract and exposes each edited field as a data
 * source for the contract editor and UI mapper. The constructor lays out caption and editor rows
 * in a table, then wraps each editor in a data source. Init must run before ValueDataSource or the
 * supplier button do anything, since both go through the editor it creates. Suppliers live in a
 * local list behind a lambda source: reads return that list, and writes go through SetПоставщики,
 * which also refreshes the supplier box text. Fields with no editor here are served by placeholder
 * sources with fixed defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Presentation;
using Costs.Presentation.Presenters.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;

namespace Costs.Forms.Закупки
{
    /// <summary>
    /// The contract page of a purchase in its simplified form (direct contracts): number, internal number, signing
    /// date, price, subject, supplier, IKZ, "closed on the procurement site" and notes are edited here. The other
    /// contract fields are kept as they were loaded and written back unchanged, so saving from this page loses
    /// nothing the full contract page holds.
    /// </summary>
    public class КонтрактУпрощенныйEditControl : XtraUserControl, IКонтрактУпрощенныйEditorView
    {
        /// <summary>
        /// Captions go in column 0 and editors in column 1; AddRow appends one row per call, and
        /// AutoScroll lets a tall form scroll inside the control.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly TextEdit номерДоговораTextEdit = new TextEdit();
        private readonly TextEdit внутреннийНомерTextEdit = new TextEdit();
        private readonly DateEdit датаЗаключенияDateEdit = new DateEdit();
        private readonly DecimalTextBox ценаКонтрактаDecimalTextBox = new DecimalTextBox();
        private readonly MemoEdit предметКонтрактаMemoEdit = new MemoEdit { Height = 60 };
        private readonly ButtonEdit поставщикButtonEdit = new ButtonEdit();
        /// <summary>
        /// Unlike the other captions, the IKZ label is kept as a field so SetИКЗVisible can hide it
        /// together with its editor.
        /// </summary>
        private readonly Label икзLabel = new Label { Text = "ИКЗ:", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly TextEdit икзTextEdit = new TextEdit();
        private readonly CheckEdit закрытНаСайтеГосЗакупокCheckEdit = new CheckEdit { Text = "Закрыт на сайте госзакупок" };
        private readonly MemoEdit примечанияMemoEdit = new MemoEdit { Height = 60 };

        /// <summary>
        /// Kept as a typed field next to the property so the button handler can set Value and fire
        /// ValueChanged on the same instance.
        /// </summary>
        private readonly LambdaDataSource<ICollection<ПоставщикВКонтракте>> поставщикиDataSource;
        /// <summary>
        /// Starts as an empty list, so the handler and SetПоставщики see no suppliers rather than
        /// null before any value is written.
        /// </summary>
        private ICollection<ПоставщикВКонтракте> поставщики = new List<ПоставщикВКонтракте>();
        /// <summary>
        /// Null until Init; the button handler returns early and SetПоставщики skips formatting
        /// while it is null.
        /// </summary>
        private КонтрактУпрощенныйEditor editor;

        public КонтрактУпрощенныйEditControl()
        {
            // The caption column is fixed at 220 pixels, and the editor column takes the rest of
            // the width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Номер договора", номерДоговораTextEdit);
            AddRow("Внутренний номер", внутреннийНомерTextEdit);
            AddRow("Дата заключения", датаЗаключенияDateEdit);
            AddRow("Цена договора", ценаКонтрактаDecimalTextBox);
            AddRow("Предмет договора", предметКонтрактаMemoEdit);
            AddRow("Поставщик", поставщикButtonEdit);
            // This overload takes the shared IKZ label instead of building a new one, so its
            // visibility can be toggled later.
            AddRow(икзLabel, икзTextEdit);
            // A null caption adds no label; the checkbox carries its own text in column 1.
            AddRow((string)null, закрытНаСайтеГосЗакупокCheckEdit);
            AddRow("Примечания", примечанияMemoEdit);
            // The table is added only after all rows are in it.
            Controls.Add(table);

            НомерДоговора = new StringDataSourceEx(номерДоговораTextEdit);
            ВнутреннийНомер = new StringDataSourceEx(внутреннийНомерTextEdit);
            // The signing date defaults to today, drops the time part and may not be empty, as on the full page.
            ДатаЗаключения = new DateTimeDataSource(датаЗаключенияDateEdit, DateTime.Today).OnlyDate().NotNull();
            ЦенаКонтракта = new DecimalDataSource(ценаКонтрактаDecimalTextBox, true, 0).NotNull(0);
            ПредметКонтракта = new StringDataSourceEx(предметКонтрактаMemoEdit);
            var икзDataSource = new StringDataSourceEx(икзTextEdit, null);
            // The IKZ source reports its visibility from the text box, so hiding the field through
            // SetИКЗVisible is reflected in the source.
            икзDataSource.SetVisibilityInfo(() => икзTextEdit.Visible);
            // Trimming comes before the regex, so surrounding spaces around 36 digits pass, while
            // 35 digits or any non-digit fail with the message shown.
            ИКЗ = икзDataSource.Trim().ValidateByRegex(@"^\d{36}$", @"ИКЗ должен состоять из 36 цифр.");
            ЗакрытНаСайтеГосЗакупок = new CheckEditDataSource(закрытНаСайтеГосЗакупокCheckEdit);
            Примечания = new StringDataSourceEx(примечанияMemoEdit);
            // The chained assignment stores one instance in both the property and the typed field;
            // reading returns the current list, and writing goes to SetПоставщики.
            Поставщики = поставщикиDataSource = new LambdaDataSource<ICollection<ПоставщикВКонтракте>>(() => поставщики, SetПоставщики);
            // A new GUID is generated once per control instance and held in a placeholder source.
            GUID = new DummyDataSource<string>(Контракт.GenerateNewGUID());

            // Typing in the supplier box is disabled, so its text changes only through the dialog
            // and SetПоставщики.
            поставщикButtonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            поставщикButtonEdit.ButtonClick += ПоставщикButtonEdit_ButtonClick;
        }

        /// <summary>
        /// The contract is edited only while the simplified contract page is shown (its visibility source).
        /// </summary>
        public void Init(IUIFactory ui, ЗакупкаEditView закупкаEditView, IObservableValueSource<bool> контрактTabVisibleValueSource,
            IDataSource<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDs)
        {
            // The mapper receives this control as its view, along with the execution info source
            // and the purchase view; the editor also receives the tab visibility source.
            editor = new КонтрактУпрощенныйEditor(ui, this, new Costs.Presentation.UIMappings.КонтрактUIMapper(this, информацияОбИсполненииDs, закупкаEditView),
                контрактTabVisibleValueSource);
        }

        /// <summary>
        /// The contract being edited; it exists from Init on.
        /// </summary>
        public IDataSource<Контракт> ValueDataSource => editor;

        /// <summary>
        /// Hides or shows the IKZ caption and editor together; because the IKZ source reads
        /// икзTextEdit.Visible, this also changes the visibility that source reports.
        /// </summary>
        public void SetИКЗVisible(bool visible)
        {
            икзLabel.Visible = visible;
            икзTextEdit.Visible = visible;
        }

        public IDataSource<string> НомерДоговора { get; }
        public IDataSource<string> ВнутреннийНомер { get; }
        public IDataSource<DateTime> ДатаЗаключения { get; }
        public IDataSource<decimal> ЦенаКонтракта { get; }
        public IDataSource<string> ПредметКонтракта { get; }
        public IDataSource<string> ИКЗ { get; }
        public IDataSource<bool> ЗакрытНаСайтеГосЗакупок { get; }
        public IDataSource<string> Примечания { get; }
        public IDataSource<ICollection<ПоставщикВКонтракте>> Поставщики { get; }
        public IDataSource<string> GUID { get; }

        // Kept as loaded: the simplified page has no editors for these.
        public IDataSource<long?> EisXmlId { get; set; } = new DummyDataSource<long?>();
        public IDataSource<string> UrlEis223 { get; set; } = new DummyDataSource<string>();
        public IDataSource<ТипКазначейскогоСопровождения?> ТипКазначейскогоСопровождения { get; } = new DummyDataSource<ТипКазначейскогоСопровождения?>();
        public IDataSource<bool> БанковскоеСопровождение { get; } = new DummyDataSource<bool>();
        /// <summary>
        /// Collection placeholders start with empty lists rather than null, so code that enumerates
        /// them gets no items.
        /// </summary>
        public IDataSource<ICollection<МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр { get; } = new DummyDataSource<ICollection<МестоПоставкиИКодКладр>>(new List<МестоПоставкиИКодКладр>());
        public IDataSource<decimal?> ЯвноУказаннаяСуммаДоДопСоглашений { get; } = new DummyDataSource<decimal?>();
        // The page takes a price and no lines: the price is the contract's sum (Контракт.GetСуммаКонтракта).
        public IDataSource<bool> НевозможноОпределитьКоличество { get; } = new LambdaDataSource<bool>(() => true);
        public IDataSource<DateTime?> ДатаПубликации { get; } = new DummyDataSource<DateTime?>();
        public IDataSource<DateTime?> УведомлятьСДаты { get; } = new DummyDataSource<DateTime?>();
        public IDataSource<string> Уведомление { get; } = new DummyDataSource<string>();
        public IDataSource<string> ОснованиеЗаключения { get; } = new DummyDataSource<string>();
        public IDataSource<bool> СуммыБудутУменьшеныНаРазмерНалогов { get; } = new DummyDataSource<bool>();
        public IDataSource<bool> УдержаниеНеустоек { get; } = new DummyDataSource<bool>();
        public IDataSource<bool> ОдностороннийОтказ { get; } = new DummyDataSource<bool>();
        public IDataSource<bool> ЗакупкаМедизделий { get; } = new DummyDataSource<bool>();
        public IDataSource<bool> БезБумажногоДоговора { get; } = new DummyDataSource<bool>();
        public IDataSource<bool> ВНацПроект { get; } = new DummyDataSource<bool>();
        public IDataSource<ICollection<СпецификацияКонтракта>> Спецификации { get; } = new DummyDataSource<ICollection<СпецификацияКонтракта>>(new List<СпецификацияКонтракта>());
        public IDataSource<ICollection<ПланОплатыКонтракта>> ПланОплаты { get; } = new DummyDataSource<ICollection<ПланОплатыКонтракта>>(new List<ПланОплатыКонтракта>());
        public IDataSource<ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте>> УниверсальныеПлатежныеРеквизитыВКонтракте { get; } = new DummyDataSource<ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте>>(new List<УниверсальныеПлатежныеРеквизитыВКонтракте>());
        public IDataSource<ICollection<ДопСоглашение>> ДопСоглашения { get; } = new DummyDataSource<ICollection<ДопСоглашение>>(new List<ДопСоглашение>());
        public IDataSource<string> ФормулаЦеныКонтракта { get; } = new DummyDataSource<string>();
        public IDataSource<ТипЦеныКонтракта?> ТипЦеныКонтракта { get; } = new DummyDataSource<ТипЦеныКонтракта?>();
        public IDataSource<ICollection<ЭтапИсполненияВКонтракте>> ЭтапыИсполненияВКонтракте { get; } = new DummyDataSource<ICollection<ЭтапИсполненияВКонтракте>>(new List<ЭтапИсполненияВКонтракте>());
        public IDataSource<БюджетныеСредстваКонтракта> БюджетныеСредства { get; } = new DummyDataSource<БюджетныеСредстваКонтракта>();
        public IDataSource<СтатусПоставщика?> СтатусПоставщика { get; } = new DummyDataSource<СтатусПоставщика?>();
        public IDataSource<decimal?> ПроцентРаботПоСубподряду { get; } = new DummyDataSource<decimal?>();
        public IDataSource<string> РеквизитыОтчета { get; } = new DummyDataSource<string>();
        public IDataSource<ВидОбеспеченияКонтракта?> ВидОбеспеченияКонтракта { get; } = new DummyDataSource<ВидОбеспеченияКонтракта?>();
        public IDataSource<string> РеестровыйНомерБанковскойГарантии { get; } = new DummyDataSource<string>();
        public IDataSource<decimal?> СуммаОбеспеченияКонтракта { get; } = new DummyDataSource<decimal?>();
        public IDataSource<decimal?> РазмерАванса { get; } = new DummyDataSource<decimal?>();
        public IDataSource<ЕдиницаИзмеренияРазмераАванса> ЕдиницаИзмеренияРазмераАвансаКонтракт { get; } = new DummyDataSource<ЕдиницаИзмеренияРазмераАванса>();
        public IDataSource<ГарантииКачестваТРУ> ГарантииКачестваТРУ { get; } = new DummyDataSource<ГарантииКачестваТРУ>();
        public IDataSource<string> НомерОборонногоКонтракта { get; } = new DummyDataSource<string>();
        public IDataSource<decimal?> СуммаОбеспеченияБанковскойГарантииКонтракта { get; } = new DummyDataSource<decimal?>();
        public IDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ { get; } = new DummyDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?>();
        public IDataSource<bool> ЕстьСубподрядчикиСМСП223ФЗ { get; } = new DummyDataSource<bool>();
        public IDataSource<string> СуммаДоговоровССубподрядчикамиСМСП223ФЗ { get; } = new DummyDataSource<string>();
        public IDataSource<КонтрактCache> КонтрактCache { get; } = new DummyDataSource<КонтрактCache>();

        /// <summary>
        /// The supplier field shows the first supplier of the contract; its button edits that supplier (or a new one)
        /// in the supplier dialog, and an accepted dialog puts the edited supplier in its place.
        /// </summary>
        private void ПоставщикButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Before Init there is no editor to open the dialog, so a click does nothing.
            if (editor == null)
            {
                return;
            }

            // Only the first supplier is edited; with an empty or null list, current is null.
            var current = поставщики?.FirstOrDefault();
            var (edited, ok) = editor.EditПоставщик(current);
            // A cancelled dialog or a null result leaves the supplier list untouched.
            if (!ok || edited == null)
            {
                return;
            }

            // Removal is by reference, so only the edited instance is dropped and an equal but
            // distinct supplier stays; for example, [A, B] with A edited into A2 becomes [A2, B],
            // and an empty list becomes [A2].
            var list = (поставщики ?? new List<ПоставщикВКонтракте>()).Where(x => !ReferenceEquals(x, current)).ToList();
            list.Insert(0, edited);
            // The assignment goes through the lambda source's setter, which is SetПоставщики, so
            // the list and box text update first; the handler then fires ValueChanged itself to
            // notify subscribers.
            поставщикиDataSource.Value = list;
            поставщикиDataSource.FireValueChanged();
        }

        private void SetПоставщики(ICollection<ПоставщикВКонтракте> value)
        {
            // Null becomes an empty list, so the FirstOrDefault calls below and the button handler
            // never see null.
            поставщики = value ?? new List<ПоставщикВКонтракте>();
            // Once Init has run, the editor formats the first supplier; before that, or when
            // formatting yields null, the supplier's ToString is used, and with no supplier the
            // box is left without text.
            поставщикButtonEdit.Text = editor?.FormatПоставщик(поставщики.FirstOrDefault()) ?? поставщики.FirstOrDefault()?.ToString();
        }

        private void AddRow(string caption, Control control)
        {
            // A caption gets a trailing colon, so "Поставщик" becomes "Поставщик:"; a null caption
            // passes a null label through.
            AddRow(caption == null ? null : new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, control);
        }

        private void AddRow(Label label, Control control)
        {
            // Each editor fills its cell in the editor column.
            control.Dock = DockStyle.Fill;
            // The postfix increment returns the old count, so the first row gets index 0 and each
            // call adds exactly one row, with a matching auto-size row style.
            var row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Without a label the caption cell of that row stays empty.
            if (label != null)
            {
                table.Controls.Add(label, 0, row);
            }

            table.Controls.Add(control, 1, row);
        }
    }
}
