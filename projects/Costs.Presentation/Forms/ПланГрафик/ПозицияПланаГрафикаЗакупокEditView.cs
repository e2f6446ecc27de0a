/*
 * Edits one plan-schedule position through data sources that a presenter reads and writes, one per
 * field. Each data source is built over an editor laid out as a caption/editor row on the first
 * tab. The three yes/no/unset questions are combos with an empty item, converted by
 * GetNullableBool and SetNullableBool. The visibility or enabled state of the joint-tender
 * organizer, the authorized organization and the ЕИС discussion row is set from outside, and the
 * caption is hidden together with its editor. The ИКЗ result, the number header and the
 * notice-year default are also pushed in by callers; the default is applied when the form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;

namespace Costs.Presentation.Forms.ПланГрафик
{
    /// <summary>
    /// Позиция плана-графика: наименование, реестровый номер и ИКЗ, год размещения извещения, номер,
    /// причина и тип изменения, признаки (общественное обсуждение, строительные работы,
    /// энергосервисный контракт), совместные торги с организатором, централизованная закупка с
    /// уполномоченной организацией, коды ОКПД2 и планы оплат; внизу — панель ошибок проверки.
    /// </summary>
    public class ПозицияПланаГрафикаЗакупокEditView : EditorView, IПозицияПланаГрафикаЗакупокEditView
    {
        private readonly IDataSource<int> _годDataSource;

        private readonly LabelControl номерLabel = new LabelControl { Dock = DockStyle.Top, Height = 22 };
        private readonly MemoEdit названиеMemoEdit = new MemoEdit { Height = 50 };
        private readonly TextEdit реестровыйНомерTextEdit = new TextEdit();
        private readonly TextEdit икзTextEdit = new TextEdit();
        private readonly LabelControl результатИКЗLabel = new LabelControl { ForeColor = Color.DarkRed };
        private readonly SpinEdit годРазмещенияSpinEdit = new SpinEdit();
        private readonly SpinEdit номерSpinEdit = new SpinEdit();
        private readonly ComboBoxEdit причинаComboBoxEdit = new ComboBoxEdit();
        private readonly ComboBoxEdit типИзмененияComboBoxEdit = new ComboBoxEdit();
        private readonly ComboBoxEdit обсуждениеОбязательноComboBoxEdit = new ComboBoxEdit();
        private readonly ComboBoxEdit обсуждениеВЕИСComboBoxEdit = new ComboBoxEdit();
        private readonly ComboBoxEdit строительныеРаботыComboBoxEdit = new ComboBoxEdit();
        private readonly CheckEdit энергосервисныйCheckEdit = new CheckEdit { Text = "Энергосервисный контракт" };
        private readonly ComboBoxEdit совместныеТоргиComboBoxEdit = new ComboBoxEdit();
        private readonly DXLookupControlОрганизаторТоргов организаторLookup = new DXLookupControlОрганизаторТоргов();
        private readonly CheckEdit централизованнаяCheckEdit = new CheckEdit { Text = "Централизованная закупка" };
        private readonly DXLookupControlОрганизаторТоргов уполномоченнаяLookup = new DXLookupControlОрганизаторТоргов();
        private readonly ОКПД2ListControl окпд2ListControl = new ОКПД2ListControl { Dock = DockStyle.Fill };
        private readonly ПланОплатыПГListControl планыОплатыListControl = new ПланОплатыПГListControl { Dock = DockStyle.Fill };
        private readonly ValidationFailsView validationFailsView = new ValidationFailsView { Dock = DockStyle.Bottom, Height = 110 };
        private readonly AutoCompleteControl autoCompleteControl = new AutoCompleteControl();
        /// <summary>
        /// Captions returned by AddRow, kept so that these rows can be hidden along with their
        /// editors.
        /// </summary>
        private readonly Control организаторCaption;
        private readonly Control обсуждениеВЕИСCaption;

        /// <summary>
        /// Exposes the private control through its interface only.
        /// </summary>
        public readonly IAutoCompleteControl AutoCompleteControl;

        public ПозицияПланаГрафикаЗакупокEditView(IDataSource<int> годDataSource, ВидРасходаService видРасходаService)
        {
            Name = "ПозицияПланаГрафикаЗакупокEditView";
            _годDataSource = годDataSource;
            Text = "Позиция плана-графика";
            ClientSize = new Size(900, 720);
            AutoCompleteControl = autoCompleteControl;

            // Two columns: captions take a fixed 260 pixels and editors take the rest; AutoScroll
            // adds a scroll bar once the rows no longer fit.
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(panel, "Наименование", названиеMemoEdit);
            AddRow(panel, "Реестровый номер позиции", реестровыйНомерTextEdit);
            AddRow(panel, "ИКЗ", икзTextEdit);
            // An empty caption places the ИКЗ result directly under the ИКЗ editor.
            AddRow(panel, "", результатИКЗLabel);
            AddRow(panel, "Год размещения извещения", годРазмещенияSpinEdit);
            AddRow(panel, "Номер", номерSpinEdit);
            AddRow(panel, "Причина внесения изменений", причинаComboBoxEdit);
            AddRow(panel, "Тип изменения", типИзмененияComboBoxEdit);
            AddRow(panel, "Обязательное общественное обсуждение", обсуждениеОбязательноComboBoxEdit);
            // The returned caption lets SetОбщественноеОбсуждениеВЕИСVisible hide the whole row.
            обсуждениеВЕИСCaption = AddRow(panel, "Общественное обсуждение в ЕИС", обсуждениеВЕИСComboBoxEdit);
            AddRow(panel, "Строительные работы", строительныеРаботыComboBoxEdit);
            AddRow(panel, "", энергосервисныйCheckEdit);
            AddRow(panel, "Совместные торги", совместныеТоргиComboBoxEdit);
            организаторCaption = AddRow(panel, "Организатор совместных торгов", организаторLookup);
            AddRow(panel, "", централизованнаяCheckEdit);
            AddRow(panel, "Уполномоченная организация", уполномоченнаяLookup);

            var tabControl = new XtraTabControl { Dock = DockStyle.Fill };
            AddPage(tabControl, "Общее", panel);
            AddPage(tabControl, "ОКПД2", окпд2ListControl);
            AddPage(tabControl, "Планы оплат", планыОплатыListControl);

            // Inside content, the number label is docked first at the top and the error panel at
            // the bottom, and the tabs fill what is left between them.
            var content = new Panel { Dock = DockStyle.Fill };
            content.Controls.Add(tabControl);
            content.Controls.Add(validationFailsView);
            content.Controls.Add(номерLabel);
            Controls.Add(content);
            // BringToFront puts content first in the z-order, so it is docked last and fills
            // whatever space the form's other docked controls leave.
            content.BringToFront();

            Название = new StringDataSourceEx(названиеMemoEdit);
            РеестровыйНомерППГ = new StringDataSourceEx(реестровыйНомерTextEdit);
            Икз = new StringDataSourceEx(икзTextEdit);
            ГодРазмещенияИзвещения = new IntDataSource(годРазмещенияSpinEdit);
            Номер = new IntDataSource(номерSpinEdit);
            // Nullable enum sources: their properties below are typed as ПричинаВнесенияИзменений?
            // and ТипИзмененияПпг?.
            ПричинаВнесенияИзменений = new EnumDataSource<ПричинаВнесенияИзменений>(причинаComboBoxEdit, true);
            ТипИзменения = new EnumDataSource<ТипИзмененияПпг>(типИзмененияComboBoxEdit, true);
            // These lambdas store no state of their own; each read parses the combo's text, and
            // each write replaces it.
            ОбщественноеОбсуждениеОбязательно = new LambdaDataSource<bool?>(() => GetNullableBool(обсуждениеОбязательноComboBoxEdit), v => SetNullableBool(обсуждениеОбязательноComboBoxEdit, v));
            ОбщественноеОбсуждениеВЕИС = new LambdaDataSource<bool?>(() => GetNullableBool(обсуждениеВЕИСComboBoxEdit), v => SetNullableBool(обсуждениеВЕИСComboBoxEdit, v));
            СтроительныеРаботы = new LambdaDataSource<bool?>(() => GetNullableBool(строительныеРаботыComboBoxEdit), v => SetNullableBool(строительныеРаботыComboBoxEdit, v));
            ЭнергосервисныйКонтракт = new CheckEditDataSource(энергосервисныйCheckEdit);
            // Defaults to Нет; NotNull() yields the non-nullable IDataSource<СовместныеТорги> that
            // the property declares.
            СовместныеТорги = new EnumDataSource<СовместныеТорги>(совместныеТоргиComboBoxEdit, Domain.Закупки.СовместныеТорги.Нет, false).NotNull();
            ЦентрализованнаяЗакупка = new CheckEditDataSource(централизованнаяCheckEdit);
            // Each wrapper is exposed twice: as a typed wrapper property and, below, as an
            // IDataSource property that returns the same object.
            ОрганизаторWrapper = new DataSourceWrapperBad<ОрганизаторТоргов, DXLookupControlОрганизаторТоргов>(организаторLookup);
            УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper = new DataSourceWrapperBad<ОрганизаторТоргов, DXLookupControlОрганизаторТоргов>(уполномоченнаяLookup);
            ОКПД2Wrapper = new DataSourceWrapperBad<ISet<ОКПД2ППГ20>, ОКПД2ListControl>(окпд2ListControl);
            ПланыОплатыWrapper = new DataSourceWrapperBad<ISet<ПланОплатыПГ>, ПланОплатыПГListControl>(планыОплатыListControl);
            ГодРазмещенияИзвещенияDefaultValueProviderWrapper = new ValueProviderWrapper<int?>();

            // The empty first item is how the user selects "unset"; its text maps to null in
            // GetNullableBool.
            foreach (var combo in new[] { обсуждениеОбязательноComboBoxEdit, обсуждениеВЕИСComboBoxEdit, строительныеРаботыComboBoxEdit })
            {
                combo.Properties.Items.AddRange(new object[] { "", "Да", "Нет" });
            }

            // A new position takes the notice year from the default provider (the plan's year).
            Shown += (s, e) =>
            {
                // A year of 0 counts as unset, so a year that was loaded before the form appeared
                // is kept, and nothing changes while the provider has no value.
                if (ГодРазмещенияИзвещения.Value == 0 && ГодРазмещенияИзвещенияDefaultValueProviderWrapper.Value.HasValue)
                {
                    ГодРазмещенияИзвещения.Value = ГодРазмещенияИзвещенияDefaultValueProviderWrapper.Value.Value;
                }
            };
        }

        private static bool? GetNullableBool(ComboBoxEdit combo)
        {
            // Any text other than "Да" or "Нет", the empty item included, reads as null.
            switch (combo.Text)
            {
                case "Да": return true;
                case "Нет": return false;
                default: return null;
            }
        }

        private static void SetNullableBool(ComboBoxEdit combo, bool? value)
        {
            // Null writes the empty item's text, so a value read back after this write is null
            // again.
            combo.Text = value.HasValue ? (value.Value ? "Да" : "Нет") : "";
        }

        private static Control AddRow(TableLayoutPanel panel, string caption, Control control)
        {
            // Overrides the control's own Dock so it fills its table cell.
            control.Dock = DockStyle.Fill;
            var label = new LabelControl { Text = caption, Dock = DockStyle.Fill };
            // RowCount++ returns the old count, so each call appends a new row in call order: the
            // first row is 0, the next is 1.
            var row = panel.RowCount++;
            panel.Controls.Add(label, 0, row);
            panel.Controls.Add(control, 1, row);
            // Returns the caption so callers can hide it together with the editor.
            return label;
        }

        private static void AddPage(XtraTabControl tabControl, string text, Control control)
        {
            var page = new XtraTabPage { Text = text };
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
        }

        protected override string EntityName => "Позиция плана-графика";

        public IValidationFailsView GetValidationFailsView() => validationFailsView;

        public DataSourceWrapperBad<ОрганизаторТоргов, DXLookupControlОрганизаторТоргов> ОрганизаторWrapper { get; }

        public DataSourceWrapperBad<ОрганизаторТоргов, DXLookupControlОрганизаторТоргов> УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper { get; }

        public DataSourceWrapperBad<ISet<ОКПД2ППГ20>, ОКПД2ListControl> ОКПД2Wrapper { get; }

        public DataSourceWrapperBad<ISet<ПланОплатыПГ>, ПланОплатыПГListControl> ПланыОплатыWrapper { get; }

        public ValueProviderWrapper<int?> ГодРазмещенияИзвещенияDefaultValueProviderWrapper { get; }

        public IDataSource<string> Название { get; }
        public IDataSource<string> РеестровыйНомерППГ { get; }
        public IDataSource<string> Икз { get; }
        public IDataSource<int> ГодРазмещенияИзвещения { get; }
        public IDataSource<int> Номер { get; }
        /// <summary>
        /// These return the wrappers themselves, so the presenter and the typed wrapper properties
        /// share one object per control.
        /// </summary>
        public IDataSource<ISet<ПланОплатыПГ>> ПланОплаты => ПланыОплатыWrapper;
        public IDataSource<ISet<ОКПД2ППГ20>> ОКПД2 => ОКПД2Wrapper;
        public IDataSource<ПричинаВнесенияИзменений?> ПричинаВнесенияИзменений { get; }
        public IDataSource<ТипИзмененияПпг?> ТипИзменения { get; }
        public IDataSource<bool?> ОбщественноеОбсуждениеОбязательно { get; }
        public IDataSource<bool?> ОбщественноеОбсуждениеВЕИС { get; }
        public IDataSource<bool?> СтроительныеРаботы { get; }
        public IDataSource<bool> ЭнергосервисныйКонтракт { get; }
        public IDataSource<СовместныеТорги> СовместныеТорги { get; }
        public IDataSource<ОрганизаторТоргов> ОрганизаторТоргов => ОрганизаторWrapper;
        public IDataSource<bool> ЦентрализованнаяЗакупка { get; }
        public IDataSource<ОрганизаторТоргов> УполномоченнаяОрганизацияЦентрализованнойЗакупки => УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper;

        /// <summary>
        /// The organizer is chosen only when the customer takes part in joint tenders as a participant;
        /// the view follows later changes of the source.
        /// </summary>
        public void UpdateОрганизаторVisible(IObservableValueSource<СовместныеТорги> source)
        {
            void Apply()
            {
                // Both the lookup and its caption are shown only for Участник; any other value,
                // including Нет, hides the row.
                var visible = source.Value == Domain.Закупки.СовместныеТорги.Участник;
                организаторLookup.Visible = visible;
                организаторCaption.Visible = visible;
            }
            // Apply runs once now for the current value and again on each ValueChanged of the
            // source.
            source.ValueChanged += (s, v) => Apply();
            Apply();
        }

        public void UpdateУполномоченнаяEnabled(bool enabled)
        {
            уполномоченнаяLookup.Enabled = enabled;
        }

        /// <summary>Shows the built ИКЗ, or the reasons it could not be built.</summary>
        public void SetРезультатФормированияИКЗ(Domain.ИКЗInfo.РезультатФормированияИКЗ результатФормированияИКЗ)
        {
            if (результатФормированияИКЗ == null)
            {
                результатИКЗLabel.Text = "";
                return;
            }
            // An empty or null ИКЗ leaves the text already in the ИКЗ editor untouched.
            if (!string.IsNullOrEmpty(результатФормированияИКЗ.ИКЗ))
            {
                Икз.Value = результатФормированияИКЗ.ИКЗ;
            }
            // Without a validation result the label is cleared; otherwise the messages are joined
            // with "; ", for example "A; B".
            var ошибки = результатФормированияИКЗ.РезультатВалидации?.Items;
            результатИКЗLabel.Text = ошибки == null ? "" : string.Join("; ", ошибки.Select(x => x.Message));
        }

        public void SetНомер(int номер)
        {
            // Updates the header label and the number editor together, so both show the same
            // number.
            номерLabel.Text = "Позиция № " + номер;
            Номер.Value = номер;
        }

        public void SetОбщественноеОбсуждениеВЕИСVisible(bool visible)
        {
            обсуждениеВЕИСComboBoxEdit.Visible = visible;
            обсуждениеВЕИСCaption.Visible = visible;
        }
    }
}
