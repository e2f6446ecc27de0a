/*
 * The payment analysis screen: a year-and-customer filter docked above a grouping list of payment
 * records. The constructor builds the controls, prepares the filter and builds the columns,
 * registers the filter for saved configuration, and then attaches the perspective manager. The
 * presenter fills the list one record at a time through AddОплатаDTO. It can rebuild the columns
 * through InitColumns, which reuses the module settings stored at construction. The department and
 * responsible-person columns exist only when the matching settings are on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Аналитика;
using Mirivex.Presentation;
using Mirivex.Controls;
using Mirivex.Controls.Perspectives;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.View
{
    public partial class АналитикаПоОплатам3View : АналитикаWithEditorView, IАналитикаПоОплатам2View
    {
        private readonly IModuleSettings moduleSettings;
        private IContainer components;
        private ГодЗаказчикFilterControl годЗаказчикFilterView1;

        /// <summary>
        /// The filter gets the UI factory before it is registered, and the perspective manager is
        /// created only after that registration.
        /// </summary>
        public АналитикаПоОплатам3View(IModuleSettings moduleSettings, IUIFactory ui)
        {
            this.moduleSettings = moduleSettings;
            InitializeComponent();
            this.годЗаказчикFilterView1.Init(ui);
            // The columns are built before the filter is registered, so they are in place when the
            // perspective manager is attached.
            this.InitMirivexGroupList(moduleSettings);
            this.ConfigurationRegistry.Register(this.годЗаказчикFilterView1);
            // This Guid keys the screen's saved perspectives and differs from the bids screen's,
            // so the two keep them apart.
            this.ConfigPersister = new PerspectiveManager(this, Guid.Parse("2783D494-E811-472E-BBEF-9135C24A9599"));
            // This adds the button for returning to the default layout once the perspective
            // manager exists.
            ShowReturnToDefaultButton();
        }

        public IГодЗаказчикFilter ГодЗаказчикFilter => ГодЗаказчикFilterView;

        public ГодЗаказчикFilterControl ГодЗаказчикFilterView => годЗаказчикFilterView1;

        /// <summary>
        /// Rebuilds the columns from the settings passed to the constructor.
        /// </summary>
        public void InitColumns() => InitMirivexGroupList(moduleSettings);

        /// <summary>
        /// Each call appends one record; nothing here clears the list first.
        /// </summary>
        public void AddОплатаDTO(RecordDto record) => mirivexGroupList1.AddItem(record);

        /// <summary>
        /// The payment analysis in the grouping list: the plan at each stage (plan-schedule position,
        /// notice, contract), the payments made and what remains, summed when grouped, by budget
        /// classification, purchase, period and contract; the department and responsible-person columns
        /// follow the module settings. A row opens its purchase.
        /// </summary>
        private void InitMirivexGroupList(IModuleSettings settings)
        {
            // Both list options are set before Init receives the columns.
            mirivexGroupList1.OlapMode = true;
            mirivexGroupList1.ShowColumnsSection = true;

            // Every sum column uses "{0:#,0.00}", meaning group separators and two decimals. For
            // example, 1234567.5 shows as 1,234,567.50, with the separators of the current
            // culture.
            var columns = new ColumnBuilder<RecordDto>()
                .DecimalSumm("План оплат по позиции ПГ", x => x.ПланОплаты_ПозицияПГ, "{0:#,0.00}")
                .DecimalSumm("План оплат по извещению", x => x.ПланОплаты_Извещение, "{0:#,0.00}")
                .DecimalSumm("План оплат по контракту", x => x.ПланОплаты_Контракт, "{0:#,0.00}")
                .DecimalSumm("Фактически оплачено", x => x.ФактОплаты, "{0:#,0.00}")
                .DecimalSumm("Оплачено за предыдущие периоды", x => x.ВсегоОплаченоЗаПредыдущиеПериоды, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Всего надо оплатить по контракту", x => x.ВсегоНадоОплатитьПоКонтракту, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Осталось оплатить в текущем периоде", x => x.ОсталосьОплатитьВТекущемПериоде, "{0:#,0.00}")
                .String("КБК", x => x.КБК != null ? x.КБК.Код : null)
                .String("Вид расхода", x => x.КБК != null ? x.КБК.ВидРасхода : null).HideByDefault()
                .Object("Статья", x => x.Статья).HideByDefault()
                .Object("Источник финансирования", x => x.ИсточникФинансирования).HideByDefault()
                .Object("Закупка", x => x.Закупка)
                .Object("Позиция плана-графика", x => x.ПозицияПланГрафика).HideByDefault()
                .Int("Год", x => x.Год)
                .Object("Месяц", x => x.Месяц).HideByDefault()
                .Int("Оплата из бюджета", x => x.ОплатаИзБюджета).HideByDefault()
                .Object("Подразделение", x => x.Подразделение).ShowIf(settings.Подразделения).HideByDefault()
                .Object("Заказчик", x => x.Заказчик).HideByDefault()
                .Object("Способ закупки", x => x.СпособЗакупки).HideByDefault()
                .Object("Поставщик", x => x.Поставщик)
                .String("ИНН поставщика", x => x.ИННПоставщика).HideByDefault()
                .String("Номер контракта", x => x.НомерДоговора).HideByDefault()
                .Date("Дата заключения контракта", x => x.ДатаЗаключенияКонтракта).HideByDefault()
                .String("Реестровый номер закупки", x => x.РеестровыйНомерЗакупки).HideByDefault()
                .String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта).HideByDefault()
                .Object("Ответственное лицо", x => x.ОтветственноеЛицо).ShowIf(settings.ОтветственноеЛицо).HideByDefault()
                .String("Основание закупки у единственного поставщика", x => x.ОснованиеУЕП).HideByDefault()
                .Date("Дата документа", x => x.ДатаДокумента).HideByDefault()
                .String("Номер документа", x => x.НомерДокумента).HideByDefault()
                .String("Примечание", x => x.Примечание).HideByDefault();

            // Both the comparer and the key use the purchase Id, and a record without a purchase
            // counts as 0. Two such records therefore compare as equal and sort before a record
            // whose purchase has Id 5.
            mirivexGroupList1.Init(columns, (x, y) => (x.Закупка?.Id ?? 0).CompareTo(y.Закупка?.Id ?? 0), item => item.Закупка?.Id ?? 0);
        }

        /// <summary>
        /// The designer container is disposed only on explicit disposal; base disposal runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The filter is docked at the top with its height fixed at 30, since its minimum and
        /// maximum heights match, and the list starts at y = 31 + 30 = 61. The second SetChildIndex
        /// call moves the list to index 0, leaving the filter just behind it.
        /// </summary>
        private void InitializeComponent()
        {
            this.годЗаказчикFilterView1 = new ГодЗаказчикFilterControl();
            this.SuspendLayout();
            // 
            // mirivexGroupList1
            // 
            this.mirivexGroupList1.Location = new Point(0, 61);
            this.mirivexGroupList1.Margin = new Padding(0);
            this.mirivexGroupList1.Size = new Size(691, 533);
            // 
            // годЗаказчикFilterView1
            // 
            this.годЗаказчикFilterView1.Dock = DockStyle.Top;
            this.годЗаказчикFilterView1.Location = new Point(0, 31);
            this.годЗаказчикFilterView1.MaximumSize = new Size(99999, 30);
            this.годЗаказчикFilterView1.MinimumSize = new Size(0, 30);
            this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
            this.годЗаказчикFilterView1.Size = new Size(691, 30);
            this.годЗаказчикFilterView1.TabIndex = 0;
            // 
            // АналитикаПоОплатам3View
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(691, 594);
            this.Controls.Add(this.годЗаказчикFilterView1);
            this.Name = "АналитикаПоОплатам3View";
            this.Text = "Анализ оплат";
            this.Controls.SetChildIndex(this.годЗаказчикFilterView1, 0);
            this.Controls.SetChildIndex(this.mirivexGroupList1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
