/*
 * A window that lists ЗаявкаDTO rows in a grouped grid below a year-and-customer filter bar. The
 * constructor builds the layout, sets up the filter with the UI factory, defines the grid columns,
 * registers the filter for configuration and then attaches a perspective manager. Rows are then
 * added one at a time through AddЗаявкаDTO. The grid field is not declared here;
 * InitializeComponent only places and sizes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Perspectives;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Domain;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.View
{
    public class АналитикаПоЗаявкамView : АналитикаWithEditorView, IАналитикаПоЗаявкамView
    {
        private IContainer components;
        private ГодЗаказчикFilterControl годЗаказчикFilterView1;

        public АналитикаПоЗаявкамView(IUIFactory ui)
        {
            // InitializeComponent has to run first because it creates годЗаказчикFilterView1,
            // which the next calls use.
            InitializeComponent();
            годЗаказчикFilterView1.Init(ui);
            InitMirivexGroupList();
            // The filter is registered only after Init has given it the UI factory.
            ConfigurationRegistry.Register(годЗаказчикFilterView1);
            // This Guid keys the screen's saved perspectives and must stay unique among screens.
            ConfigPersister = new PerspectiveManager(this, Guid.Parse("CF86B79D-F8C2-4702-AFF8-065845FA33AF"));
        }

        /// <summary>
        /// Returns the same filter instance that the constructor initialized and registered.
        /// </summary>
        public ГодЗаказчикFilterControl ГодЗаказчикFilterView => годЗаказчикFilterView1;

        private void InitMirivexGroupList()
        {
            mirivexGroupList1.OlapMode = true;
            mirivexGroupList1.ShowColumnsSection = true;

            // A missing supplier shows an empty manager name. A missing method shows
            // Закон.НеУказан, and the cast gives both branches the type Enum. The bid count is
            // summed when rows are grouped and cannot be filtered on.
            var gridColumnBuilder =
            new ColumnBuilder<ЗаявкаDTO>()
                .Int("Идентификатор закупки", x => x.ЗакупкаId).HideByDefault()
                .String("Закупка", x => x.НазваниеЗакупки)
                .Object("Заказчик", x => x.Заказчик)
                .String("Номер закупки", x => x.НомерЗакупки)
                .String("Номер протокола", x => x.НомерПротокола)
                .Object("Ответственное лицо", x => x.ОтветственноеЛицо)
                .Decimal("Предложенная цена", x => x.Сумма, "{0:#,0.00}")
                .Date("Дата проведения торгов", x => x.ДатаПроведения).HideByDefault()
                .Date("Дата публикации закупки", x => x.ДатаПубликацииЗаказа).HideByDefault()
                .String("Участник", x => x.ОписаниеУчастников).HideByDefault()
                .Object("Поставщик", x => x.Поставщик)
                .String("Руководитель поставщика", x => x.Поставщик != null ? x.Поставщик.Руководитель : "")
                .Enum("Страна поставщика", x => x.СтранаПоставщика).HideByDefault()
                .String("Примечание", x => x.Примечание)
                .Enum("Статус заявки", x => x.СтатусЗаявки)
                .Object("Способ закупки", x => x.СпособЗакупки)
                .Enum("Закон", x => x.СпособЗакупки == null ? (Enum)Закон.НеУказан : x.СпособЗакупки.Закон).HideByDefault()
                .Int("Количество заявок", x => x.Количество).SumAggregator().NoFilter
                .Enum("Происхождение товаров и услуг", x => x.ПроисхождениеТоваровУслуг)
                ;

            // Rows are ordered by purchase number with ordinal comparison, so "10" sorts before
            // "9" because '1' is below '9'. ЗакупкаId is the item key.
            mirivexGroupList1.Init(gridColumnBuilder, (x, y) => string.Compare(x.НомерЗакупки, y.НомерЗакупки, StringComparison.Ordinal), item => item.ЗакупкаId);
        }


        /// <summary>
        /// Each call hands one row to the grid, which sorts it by purchase number and keys it by
        /// ЗакупкаId as set up in InitMirivexGroupList.
        /// </summary>
        public void AddЗаявкаDTO(ЗаявкаDTO заявка)
        {
            mirivexGroupList1.AddItem(заявка);
        }

        /// <summary>
        /// The id is the window title, so renaming Text changes it.
        /// </summary>
        public object АналитикаTypeId => Text;

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base dispose runs in every case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The filter starts at Y 25 and is 30 high, so it ends at 55, where the grid is placed.
        /// The two SetChildIndex calls leave the grid at index 0, ahead of the filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.годЗаказчикFilterView1 = new ГодЗаказчикFilterControl();
            this.SuspendLayout();
            // 
            // mirivexGroupList1
            // 
            this.mirivexGroupList1.Location = new Point(0, 55);
            this.mirivexGroupList1.Size = new Size(1029, 467);
            // 
            // годЗаказчикFilterView1
            // 
            this.годЗаказчикFilterView1.Dock = DockStyle.Top;
            this.годЗаказчикFilterView1.Location = new Point(0, 25);
            this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
            this.годЗаказчикFilterView1.Size = new Size(1029, 30);
            this.годЗаказчикFilterView1.TabIndex = 60;
            // 
            // АналитикаПоЗаявкамView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1029, 522);
            this.Controls.Add(this.годЗаказчикFilterView1);
            this.MinimumSize = new Size(1045, 560);
            this.Name = "АналитикаПоЗаявкамView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Аналитика по заявкам";
            this.Controls.SetChildIndex(this.годЗаказчикFilterView1, 0);
            this.Controls.SetChildIndex(this.mirivexGroupList1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
