/*
 * Grid of ordinary payment plans, with the same InitColumns contract as the special-position
 * control: columns are built through the limit-element builder, and its inner Builder is passed to
 * InitGrid.
 */
using System;
using Costs.Domain.ПГ;
using Costs.Presentation.Forms.Закупки;
using Mirivex.Clr;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    public class ПланОплатыПГListControl : DXValueObjectListControl<ПланОплатыПГ>, IПлановаяОплатаListControl<ПланОплатыПГ>
    {
        private System.ComponentModel.IContainer components;

        public ПланОплатыПГListControl()
        {
            InitializeComponent();
        }

        public void InitColumns(Domain.Лимиты.IЭлементЛимитаTransformerProvider transformerProvider, Infrastructure.Настройки.IModuleSettings moduleSettings, bool неНадоПодразделений)
        {
            // Funding source and article columns start hidden, unlike in the special-position
            // grid; the department column shows only when the module enables departments and
            // неНадоПодразделений is false.
            var builder = new ЭлементЛимитаColumnBuilder<ListElement<ПланОплатыПГ>>(transformerProvider)
                .DecimalSumm("Общая сумма", x => x.Element.ОбщаяСумма)
                .Object("Источник финансирования", x => x.Element.ИсточникФинансирования).HideByDefault()
                .String("Вид расхода", x => x.Element.КБК.With(xx => xx.ВидРасхода))
                .Object("Статья", x => x.Element.Статья).HideByDefault()
                .String("КБК", x => x.Element.КБК.With(xx => xx.Код))
                .Int("Год", z => z.Element.Год)
                .Object("Подразделение", z => z.Element.Подразделение).ShowIf(moduleSettings.Подразделения && !неНадоПодразделений);

            InitGrid(builder.Builder, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup; the Name assigned differs from the class name, which matters to any code
        /// that finds the control by Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ПланОплатыПГListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ПланОплатыЗакупкиListControl";
            this.ResumeLayout(false);
        }
    }
}
