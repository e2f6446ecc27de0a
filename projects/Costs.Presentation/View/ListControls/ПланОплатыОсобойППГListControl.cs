/*
 * Grid of payment plans for a special position. InitColumns must be called before the grid is
 * shown: it lays out columns for sum, funding source, expense type, article, КБК code, year and
 * department through the limit-element builder, then passes that builder's inner Builder to
 * InitGrid.
 */
using System;
using Costs.Domain.ПГ;
using Costs.Presentation.Forms.Закупки;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    // ReSharper disable once InconsistentNaming
    public class ПланОплатыОсобойППГListControl : DXValueObjectListControl<ПланОплатыОсобойППГ>, IПлановаяОплатаListControl<ПланОплатыОсобойППГ>
    {
        private System.ComponentModel.IContainer components;

        public ПланОплатыОсобойППГListControl()
        {
            InitializeComponent();
        }

        public void InitColumns(Domain.Лимиты.IЭлементЛимитаTransformerProvider transformerProvider, Infrastructure.Настройки.IModuleSettings moduleSettings, bool неНадоПодразделений)
        {
            // Every column is visible here, and the expense type, КБК and year columns get fixed
            // widths; the department column appears only when the module enables departments and
            // неНадоПодразделений is false.
            var builder = new ЭлементЛимитаColumnBuilder<ListElement<ПланОплатыОсобойППГ>>(transformerProvider)
                .DecimalSumm("Общая сумма", x => x.Element.ОбщаяСумма)
                .Object("Источник финансирования", x => x.Element.ИсточникФинансирования)
                .String("Вид расхода", x => x.Element.КБК.ВидРасхода).Width(60)
                .Object("Статья", x => x.Element.Статья)
                .String("КБК", x => x.Element.КБК.Код).Width(150)
                .Int("Год", z => z.Element.Год).Width(50)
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
