/*
 * Builds the editor window for one 223-FZ plan position in code. The "Общее" tab is a two-column
 * table of captions and editors, and the specification and payment-plan lists sit on their own
 * tabs. A validation-errors panel is docked at the bottom and a position-number label at the top.
 * Each editor is wrapped in an IDataSource property for the presenter, and the two lists are
 * wrapped around their list controls. When the form loads, the placement-method combo box is
 * filled from the purchase-method service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    /// <summary>
    /// Позиция плана закупок 223-ФЗ: предмет договора, НМЦК, сроки, способ размещения из справочника
    /// способов 223-ФЗ, признаки, спецификации и планы оплат; внизу — панель ошибок проверки.
    /// </summary>
    public class ПозицияПланаЗакупок223EditView : EditorView, IПозицияПланаЗакупок223EditView
    {
        /// <summary>
        /// May be null, in which case the placement-method list stays empty and the method can only
        /// be typed in.
        /// </summary>
        private readonly IСпособЗакупкиService _способЗакупкиService;

        private readonly LabelControl номерLabel = new LabelControl { Dock = DockStyle.Top, Height = 22 };
        private readonly SpinEdit порядковыйНомерSpinEdit = new SpinEdit();
        private readonly MemoEdit предметДоговораMemoEdit = new MemoEdit { Height = 50 };
        private readonly TextEdit нмцкTextEdit = new TextEdit();
        private readonly DateEdit периодРазмещенияDateEdit = new DateEdit();
        private readonly DateEdit срокИсполненияDateEdit = new DateEdit();
        private readonly ComboBoxEdit способРазмещенияComboBoxEdit = new ComboBoxEdit();
        private readonly TextEdit причинаИзмененияTextEdit = new TextEdit();
        private readonly CheckEdit электроннаяCheckEdit = new CheckEdit { Text = "Закупка в электронной форме" };
        private readonly CheckEdit долгосрочнаяCheckEdit = new CheckEdit { Text = "Долгосрочная позиция" };
        private readonly CheckEdit смпCheckEdit = new CheckEdit { Text = "Закупка у СМП" };
        private readonly CheckEdit неУчитываетсяCheckEdit = new CheckEdit { Text = "Не учитывается" };
        private readonly MemoEdit минимальныеТребованияMemoEdit = new MemoEdit { Height = 50 };
        private readonly ComboBoxEdit статусComboBoxEdit = new ComboBoxEdit();
        private readonly СпецификацииПозицииПланаЗакупок223ListControl спецификацииListControl = new СпецификацииПозицииПланаЗакупок223ListControl { Dock = DockStyle.Fill };
        private readonly ПланОплатыПЗ223ListControl планыОплатыListControl = new ПланОплатыПЗ223ListControl { Dock = DockStyle.Fill };
        private readonly ValidationFailsView validationFailsView = new ValidationFailsView { Dock = DockStyle.Bottom, Height = 110 };
        private readonly AutoCompleteControl autoCompleteControl = new AutoCompleteControl();

        /// <summary>
        /// Exposes the same auto-complete instance as the private field, typed as its interface.
        /// </summary>
        public readonly IAutoCompleteControl AutoCompleteControl;

        public ПозицияПланаЗакупок223EditView(IСпособЗакупкиService способЗакупкиService)
        {
            Name = "ПозицияПланаЗакупок223EditView";
            _способЗакупкиService = способЗакупкиService;
            Text = "Позиция плана закупок";
            ClientSize = new Size(900, 700);
            AutoCompleteControl = autoCompleteControl;

            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(panel, "Порядковый номер", порядковыйНомерSpinEdit);
            AddRow(panel, "Предмет договора", предметДоговораMemoEdit);
            AddRow(panel, "НМЦК", нмцкTextEdit);
            AddRow(panel, "Период размещения извещения", периодРазмещенияDateEdit);
            AddRow(panel, "Срок исполнения договора", срокИсполненияDateEdit);
            AddRow(panel, "Способ размещения", способРазмещенияComboBoxEdit);
            AddRow(panel, "Статус закупки", статусComboBoxEdit);
            AddRow(panel, "Причина изменения", причинаИзмененияTextEdit);
            // Checkboxes get an empty caption, so column 0 stays blank and the box's own text
            // serves as its label.
            AddRow(panel, "", электроннаяCheckEdit);
            AddRow(panel, "", долгосрочнаяCheckEdit);
            AddRow(panel, "", смпCheckEdit);
            AddRow(panel, "", неУчитываетсяCheckEdit);
            AddRow(panel, "Минимальные требования", минимальныеТребованияMemoEdit);

            var tabControl = new XtraTabControl { Dock = DockStyle.Fill };
            AddPage(tabControl, "Общее", panel);
            AddPage(tabControl, "Спецификации", спецификацииListControl);
            AddPage(tabControl, "Планы оплат", планыОплатыListControl);

            var content = new Panel { Dock = DockStyle.Fill };
            content.Controls.Add(tabControl);
            // Added after the Fill tab control, so in the reverse docking order the bottom error
            // panel and then the top number label are placed first and the tabs fill the middle.
            content.Controls.Add(validationFailsView);
            content.Controls.Add(номерLabel);
            Controls.Add(content);
            content.BringToFront();

            // The number label is not bound; SetНомер writes both it and this source.
            ПорядковыйНомер = new IntDataSource(порядковыйНомерSpinEdit);
            ПредметДоговора = new StringDataSourceEx(предметДоговораMemoEdit);
            НМЦК = new DecimalDataSource(нмцкTextEdit, (decimal?)null);
            ПериодРазмещенияИзвещения = new DateTimeDataSource(периодРазмещенияDateEdit);
            СрокИсполненияДоговора = new DateTimeDataSource(срокИсполненияDateEdit);
            // The method is bound as free text, so a value not in the combo's list is kept as
            // typed.
            СпособРазмещения = new StringDataSourceEx(способРазмещенияComboBoxEdit);
            // The method code comes with a position loaded from ЕИС and has no editor of its own.
            КодСпособаРазмещения = new DummyDataSource<long>();
            ПричинаИзменения = new StringDataSourceEx(причинаИзмененияTextEdit);
            ЗакупкаВЭлектроннойФорме = new CheckEditDataSource(электроннаяCheckEdit);
            ДолгосрочнаяПозиция = new CheckEditDataSource(долгосрочнаяCheckEdit);
            ЗакупкаСМП = new CheckEditDataSource(смпCheckEdit);
            НеУчитывается = new CheckEditDataSource(неУчитываетсяCheckEdit);
            МинимальныеТребования = new StringDataSourceEx(минимальныеТребованияMemoEdit);
            СтатусЗакупки = new EnumDataSource<СтатусЗакупки>(статусComboBoxEdit, default(СтатусЗакупки), false).NotNull();
            // The specification and payment-plan sets are read and written through wrappers around
            // their list controls; Спецификации and ПланыОплат return these same wrapper objects.
            СпецификацииWrapper = new DataSourceWrapperBad<ISet<СпецификацияПозицииПланаЗакупок223>, СпецификацииПозицииПланаЗакупок223ListControl>(спецификацииListControl);
            ПланыОплатыWrapper = new DataSourceWrapperBad<ISet<ПланОплатыПЗ223>, ПланОплатыПЗ223ListControl>(планыОплатыListControl);

            // The directory is read on Load rather than in the constructor, so the service is not
            // called until the form is shown.
            Load += (s, e) => FillСпособыРазмещения();
        }

        /// <summary>The methods offered are the 223-FZ purchase methods of the directory; any text may still be typed.</summary>
        private void FillСпособыРазмещения()
        {
            if (_способЗакупкиService == null)
            {
                return;
            }
            // Methods are reduced to their display strings, with duplicate names removed. They are
            // sorted with the default string comparer, which is culture-sensitive.
            var названия = _способЗакупкиService.GetAll()
                .Where(x => x.Закон == Закон.ФЗ_223)
                .Select(x => x.ToString())
                .Distinct()
                .OrderBy(x => x)
                .ToArray();
            // AddRange appends to whatever items the combo box already has; it does not clear them
            // first.
            способРазмещенияComboBoxEdit.Properties.Items.AddRange(названия);
        }

        private static void AddRow(TableLayoutPanel panel, string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            // The post-increment yields the new row's index: the first call uses row 0 and sets
            // RowCount to 1.
            var row = panel.RowCount++;
            panel.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Fill }, 0, row);
            panel.Controls.Add(control, 1, row);
        }

        private static void AddPage(XtraTabControl tabControl, string text, Control control)
        {
            // Each call appends a page, so tab order follows call order: Общее, Спецификации,
            // Планы оплат.
            var page = new XtraTabPage { Text = text };
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
        }

        protected override string EntityName => "Позиция плана закупок";

        public IValidationFailsView GetValidationFailsView() => validationFailsView;

        /// <summary>
        /// Keeps the header and the bound number in step: SetНомер(5) shows "Позиция № 5" and puts
        /// 5 into ПорядковыйНомер.
        /// </summary>
        public void SetНомер(int номер)
        {
            номерLabel.Text = "Позиция № " + номер;
            ПорядковыйНомер.Value = номер;
        }

        public DataSourceWrapperBad<ISet<СпецификацияПозицииПланаЗакупок223>, СпецификацииПозицииПланаЗакупок223ListControl> СпецификацииWrapper { get; }

        public DataSourceWrapperBad<ISet<ПланОплатыПЗ223>, ПланОплатыПЗ223ListControl> ПланыОплатыWrapper { get; }

        public IDataSource<int> ПорядковыйНомер { get; }
        public IDataSource<string> ПредметДоговора { get; }
        public IDataSource<ISet<СпецификацияПозицииПланаЗакупок223>> Спецификации => СпецификацииWrapper;
        public IDataSource<decimal?> НМЦК { get; }
        public IDataSource<DateTime?> ПериодРазмещенияИзвещения { get; }
        public IDataSource<DateTime?> СрокИсполненияДоговора { get; }
        public IDataSource<string> СпособРазмещения { get; }
        public IDataSource<string> ПричинаИзменения { get; }
        /// <summary>
        /// Backed by a dummy source with no editor, so a value set here is kept but never shown or
        /// changed on the form.
        /// </summary>
        public IDataSource<long> КодСпособаРазмещения { get; }
        public IDataSource<bool> ЗакупкаВЭлектроннойФорме { get; }
        public IDataSource<bool> ДолгосрочнаяПозиция { get; }
        public IDataSource<bool> ЗакупкаСМП { get; }
        public IDataSource<string> МинимальныеТребования { get; }
        public IDataSource<СтатусЗакупки> СтатусЗакупки { get; }
        public IDataSource<bool> НеУчитывается { get; }
        public IDataSource<ISet<ПланОплатыПЗ223>> ПланыОплат => ПланыОплатыWrapper;
    }
}
