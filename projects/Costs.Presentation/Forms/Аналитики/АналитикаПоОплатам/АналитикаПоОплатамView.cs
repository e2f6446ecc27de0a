/*
 * Shows payment analytics in a grouped grid, filtered by year and customer. The constructor wires
 * the designer controls, builds the columns, registers the filter with the configuration registry
 * and attaches a perspective manager that saves the grid layout. The presenter reads the filter
 * through ГодЗаказчикFilter, calls InitColumns when the user resets to defaults, and pushes rows
 * one at a time through AddОплатаDTO. Column rebuilding reuses the module settings captured here,
 * so a reset keeps the same optional columns as the first build.
 */
using System;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Аналитики.Common;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Perspectives;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Presentation.Presenters;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам
{
    public partial class АналитикаПоОплатамView : АналитикаWithEditorView, IАналитикаПоОплатамView
    {
        /// <summary>
        /// Kept so InitColumns can rebuild the columns later with the same ShowIf switches for
        /// departments, expense categories and responsible person.
        /// </summary>
        private readonly IModuleSettings moduleSettings;

        public АналитикаПоОплатамView(IModuleSettings moduleSettings, IUIFactory ui)
        {
            this.moduleSettings = moduleSettings;
            // The filter and grid need the designer controls, so InitializeComponent must run
            // first.
            InitializeComponent();
            // The filter gets the UI factory before it is registered, and before the perspective
            // manager is attached.
            годЗаказчикFilterView1.Init(ui);
            // The constructor passes its parameter and InitColumns passes the stored field, which
            // is the same instance.
            InitMirivexGroupList(moduleSettings);

            // Registering the filter lets the configuration registry include its state along with
            // the form.
            ConfigurationRegistry.Register(годЗаказчикFilterView1);
            // A fixed Guid keys the saved layout; changing it would drop the layouts users have
            // already saved.
            ConfigPersister = new PerspectiveManager(this, new Guid("2783D494-E811-472E-BBEF-9135C24A9599"));
            ShowReturnToDefaultButton();
        }

        /// <summary>
        /// The presenter sees the filter through this interface, while the next property exposes
        /// the same control as its concrete type.
        /// </summary>
        public IГодЗаказчикFilter ГодЗаказчикFilter => годЗаказчикFilterView1;
        public Costs.Presentation.View.ГодЗаказчикFilterControl ГодЗаказчикFilterView => годЗаказчикFilterView1;

        /// <summary>
        /// Rebuilds the grid columns from the module settings, discarding any column changes made
        /// by the user.
        /// </summary>
        public void InitColumns()
        {
            // Calling the shared builder again replaces the column set instead of adding to it.
            InitMirivexGroupList(moduleSettings);
        }

        /// <summary>
        /// Rows with no purchase sort as id 0 but get a null key; for example, rows with purchase
        /// ids 5, none and 3 are ordered none, 3, 5.
        /// </summary>
        private void InitMirivexGroupList(IModuleSettings moduleSettings)
        {
            // OLAP mode and the columns section are set again on every rebuild, so a reset cannot
            // leave them switched off.
            mirivexGroupList1.OlapMode = true;
            mirivexGroupList1.ShowColumnsSection = true;
            // One row per payment item of a purchase; the plan and fact sums add up in the group
            // rows.
            var columns = new ColumnBuilder<АналитикаПоОплатамRecordDto>()
                .Int("Идентификатор закупки", x => x.Закупка == null ? (int?)null : x.Закупка.Id).HideByDefault()
                .Object("Заказчик", x => x.Заказчик).HideByDefault()
                .Int("Год", x => x.Год)
                .Int("Месяц", x => x.Месяц).HideByDefault()
                .String("Закупка", x => x.НазваниеЗакупкиИлиСпецификации)
                .Object("Способ закупки", x => x.СпособЗакупки).HideByDefault()
                .Object("КБК", x => x.КБК)
                .Object("Статья", x => x.Статья).HideByDefault()
                .Object("Источник финансирования", x => x.ИсточникФинансирования).HideByDefault()
                .Int("Оплата из бюджета", x => x.ОплатаИзБюджета).HideByDefault()
                .Object("Подразделение", x => x.Подразделение).HideByDefault().ShowIf(moduleSettings.Подразделения)
                .String("Категория расходов", x => x.КатегорияРасходов).HideByDefault().ShowIf(moduleSettings.КатегорииРасходов)
                .Object("Ответственное лицо", x => x.ОтветственноеЛицо).HideByDefault().ShowIf(moduleSettings.ОтветственноеЛицо)
                .Object("Поставщик", x => x.Поставщик).HideByDefault()
                .String("ИНН поставщика", x => x.ИННПоставщика).HideByDefault()
                .String("Номер контракта", x => x.НомерДоговора)
                .String("Предмет контракта", x => x.ПредметКонтракта).HideByDefault()
                .Date("Дата заключения контракта", x => x.ДатаЗаключенияКонтракта).HideByDefault()
                .Bool("Размещается у СМП и СОНО", x => x.СМПиСОНО).HideByDefault()
                .Bool("Закупка отменена", x => x.ЗакупкаОтменена).HideByDefault()
                .Bool("Контракт закрыт в ЕИС", x => x.КонтрактЗакрытВЕИС).HideByDefault()
                .String("Основание закупки у единственного поставщика", x => x.ОснованиеУЕП).HideByDefault()
                .String("Номер документа", x => x.НомерДокумента).HideByDefault()
                .Date("Дата документа", x => x.ДатаДокумента).HideByDefault()
                .String("Примечание", x => x.Примечание).HideByDefault()
                .Date("Дата публикации в ЕИС", x => x.ДатаПубликацииВЕИС).HideByDefault()
                .String("Реестровый номер закупки", x => x.РеестровыйНомерЗакупки).HideByDefault()
                .String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта).HideByDefault()
                .DecimalSumm("НМЦК", x => x.НМЦК).HideByDefault()
                .DecimalSumm("Сумма контракта с учетом расторжения", x => x.СуммаКонтрактаСУчетомРасторжения).HideByDefault()
                .DecimalSumm("Размер аванса", x => x.РазмерАванса).HideByDefault()
                .DecimalSumm("План оплаты по извещению", x => x.ПланОплаты_Извещение)
                .DecimalSumm("План оплаты по контракту", x => x.ПланОплаты_Контракт)
                .DecimalSumm("Факт оплаты", x => x.ФактОплаты)
                .DecimalSumm("Всего надо оплатить по контракту", x => x.ВсегоНадоОплатитьПоКонтракту).HideByDefault()
                .DecimalSumm("Осталось оплатить в текущем периоде", x => x.ОсталосьОплатитьВТекущемПериоде);
            // Rows are ordered by purchase and identified by its id.
            mirivexGroupList1.Init(columns,
                (x, y) => (x.Закупка == null ? 0 : x.Закупка.Id).CompareTo(y.Закупка == null ? 0 : y.Закупка.Id),
                item => item.Закупка == null ? (int?)null : item.Закупка.Id, true);
        }

        /// <summary>
        /// Called once per record by the presenter's FillView.
        /// </summary>
        public void AddОплатаDTO(АналитикаПоОплатамRecordDto record)
        {
            // The record is only appended; grouping and the summed group rows are derived by the
            // grid from the columns defined above.
            mirivexGroupList1.AddItem(record);
        }
    }
}
