/*
 * Lists ПланОплатыПЗ223 payment-plan items in a value-object grid. The constructor only runs
 * designer setup, so the grid has no columns until the host calls InitColumns. That method builds
 * them with a transformer-aware column builder and passes the result to InitGrid.
 */
using Costs.Domain.ПЗ223;
using Costs.Domain.Лимиты;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Presentation.Forms.Закупки;
using Mirivex.Controls.DXGrid;
using System.Linq.Expressions;
using Mirivex.UICommon;
using DevExpress.Utils.Extensions;
using Costs.Infrastructure.Настройки;
using Mirivex.Controls.GroupList;
using Mirivex.Clr;

namespace Costs.Presentation.View.ListControls
{
    public class ПланОплатыПЗ223ListControl : DXValueObjectListControl<ПланОплатыПЗ223>, IПлановаяОплатаListControl<ПланОплатыПЗ223>
    {
        private IContainer components;

        public ПланОплатыПЗ223ListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Отобразить колонки
        /// </summary>
        /// <param name="transformerProvider"></param>
        /// <param name="moduleSettings"></param>
        /// <param name="неНадоПодразделений"></param>
        public void InitColumns(IЭлементЛимитаTransformerProvider transformerProvider, IModuleSettings moduleSettings, bool неНадоПодразделений)
        {
            // Defines five columns in display order: total sum, expense kind, article, КБК code
            // and year. The two КБК columns read their value through With on the КБК object.
            var builder = new ЭлементЛимитаColumnBuilder<ListElement<ПланОплатыПЗ223>>(transformerProvider)
                .DecimalSumm("Общая сумма", x => x.Element.Сумма)
                .String("Вид расхода", x => x.Element.КБК.With(xx => xx.ВидРасхода))
                .Object("Статья", x => x.Element.Статья)
                .String("КБК", x => x.Element.КБК.With(xx => xx.Код))
                .Int("Год", z => z.Element.Год);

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
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Text = "";
        }
    }
}
