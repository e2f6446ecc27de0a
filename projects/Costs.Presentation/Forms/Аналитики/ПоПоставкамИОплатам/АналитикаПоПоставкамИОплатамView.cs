/*
 * Shows delivery and payment analytics rows in a grouped list, with a year and customer filter
 * docked above it. The constructor keeps the module settings, builds the designer controls,
 * initializes the filter with the UI factory, sets up the list columns, registers the filter for
 * configuration and attaches a perspective manager. Rows are then added to the list one at a time
 * through AddRow, and InitColumns reruns the column setup with the settings kept at construction.
 */
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using Costs.Infrastructure.Настройки;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам
{
    /// <summary>
    /// Аналитика по поставкам и оплатам.
    /// </summary>
    public partial class АналитикаПоПоставкамИОплатамView :
        АналитикаWithEditorView, IАналитикаПоПоставкамИОплатамView
    {
        readonly IModuleSettings moduleSettings;

        /// <summary>Конструктор.</summary>
        /// <param name="moduleSettings">ModuleSettings.</param>
        /// <param name="ui">IUIFactory</param>
        public АналитикаПоПоставкамИОплатамView(IModuleSettings moduleSettings, IUIFactory ui)
        {
            this.moduleSettings = moduleSettings;
            // Must run before the filter and list are touched, because it creates
            // годЗаказчикFilterView1; calling Init earlier would dereference a null field.
            InitializeComponent();
            this.годЗаказчикFilterView1.Init(ui);
            InitMirivexGroupList(moduleSettings);
            ConfigurationRegistry.Register(годЗаказчикFilterView1);
            // The perspective manager is keyed to this view by a fixed GUID.
            ConfigPersister = new Mirivex.Controls.Perspectives.PerspectiveManager(
                this, new System.Guid("6AA984BE-0114-4E06-8081-75BDCA9C6EBA"));
            ShowReturnToDefaultButton();
        }

        /// <summary>Фильтр по году и заказчику.</summary>
        public IГодЗаказчикFilter ГодЗаказчикFilter { get { return годЗаказчикFilterView1; } }

        /// <summary>
        /// Инициализация колонок.
        /// </summary>
        public void InitColumns()
        {
            // Reruns the same setup as the constructor, using the settings stored in the field
            // rather than a new argument.
            InitMirivexGroupList(moduleSettings);
        }

        /// <summary>Инициализация списка.</summary>
        /// <param name="moduleSettings">ModuleSettings.</param>
        private void InitMirivexGroupList(IModuleSettings moduleSettings)
        {
            mirivexGroupList1.OlapMode = true;
            mirivexGroupList1.ShowColumnsSection = 
                true;
            // The type column shows "Поставка" only for the Поставка value and "Оплата" for any
            // other value; sums use two decimals with grouping, so 1234.5 appears as 1,234.50
            // under an English culture.
            var cb = new ColumnBuilder<АналитикаПоПоставкамИОплатамRow>()
                .Int("Идентификатор закупки", x => x.ЗакупкаId)
                    .HideByDefault()
                .DateFunc("Дата документа", x => x.ДатаДокумента)
                .DateFunc("Дата заключения", x => x.ДатаЗаключенияКонтракта)
                .StringFunc("ИКЗ", x => x.ИКЗ)
                .StringFunc("Номер договора", x => x.НомерДоговора)
                .StringFunc("Номер документа", x => x.НомерДокумента)
                .DecimalSummFunc("Поставлено на сумму", x => x.ПоставленоНаСумму, "{0:#,0.00}")
                .StringFunc("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта)
                .StringFunc("Тип документа", x => 
                x.ТипДокумента == АналитикаПоПоставкамИОплатамRow.ТипИсполнительногоДокумента.Поставка 
                    ? "Поставка" : "Оплата")
                .StringFunc("Этап", x => x.Этап)
                .StringFunc("Оплата за поставки", x => x.ОплатаЗаПоставки)
                .DecimalSummFunc("Оплачено на сумму", x => x.ОплаченоНаСумму, "{0:#,0.00}")
                ;
            // Rows are ordered by document number with null treated as an empty string, so a null
            // number sorts before "A1", and each row is keyed by its purchase id.
            mirivexGroupList1.Init(
                cb,
                (x, y) => (x.НомерДокумента ?? "").CompareTo(y.НомерДокумента ?? ""),
                item => item.ЗакупкаId,
                true);

        }

        /// <summary>Добавить строку в список</summary>
        /// <param name="row">Строка списка.</param>
        public void AddRow(АналитикаПоПоставкамИОплатамRow row)
        {
            // Each call appends one row to the list.
            mirivexGroupList1.AddItem(row);
        }
    }
}
