/*
 * Grid list of payment details whose columns come from CreateColumnBuilder. InitializeComponent
 * only sets the sizes, caption and name of the controls inherited from the base grid view.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
    /// <summary>
    /// List of the customers' payment details: customer, account type and numbers, bank.
    /// </summary>
    public class ПлатежныеРеквизитыЗаказчикаDictionaryView : SimpleDxGridDictionaryView<ПлатежныеРеквизитыЗаказчика>
    {
        private System.ComponentModel.IContainer components;

        public ПлатежныеРеквизитыЗаказчикаDictionaryView()
        {
            InitializeComponent();
        }

        protected sealed override ColumnBuilder<ПлатежныеРеквизитыЗаказчика> CreateColumnBuilder()
        {
            // The columns appear in this order. The account type is shown by its description text,
            // and the customer as an object column.
            return new ColumnBuilder<ПлатежныеРеквизитыЗаказчика>()
                .Object("Заказчик", x => x.Заказчик)
                .Object("Тип лицевого счета", x => x.ТипЛицевогоСчета.GetDescription())
                .String("Номер лицевого счета", x => x.НомерЛицевогоСчета)
                .String("Номер расчетного счета", x => x.НомерРасчетногоСчета)
                .String("БИК", x => x.БИК)
                .String("Корреспондентский счет", x => x.КорреспондентскийСчет)
                .String("Наименование контрагента", x => x.НаименованиеКонтрагента);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each size change is wrapped in BeginInit/EndInit and Suspend/ResumeLayout on the
        /// inherited controls, so the layout is applied once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();

            pGridView.Size = new System.Drawing.Size(741, 358);

            panelControl1.Size = new System.Drawing.Size(745, 362);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(749, 429);
            MinimumSize = new System.Drawing.Size(565, 468);
            Name = "ПлатежныеРеквизитыЗаказчикаDictionaryView";
            Text = "Платежные реквизиты заказчиков";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }
}
