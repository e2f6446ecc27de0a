/*
 * Grid control for a procurement's payment plans, plus the presenter that backs it with modal
 * editing. Init must run before anything else. It stores the stage lookup, creates the presenter
 * and hooks its data-source changes to ПланSaved, records whether the stage column is shown, and
 * then builds the columns. The columns come from a limit-element builder, and the stage and
 * department columns appear only under conditions fixed when the columns are built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Лимиты;
using Costs.Domain.ПланыОплат;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Domain;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки
{
    public class ПланОплатыЗакупкиListControl : DXValueObjectListControl<ПланОплатыЗакупки>,
        IПлановаяОплатаListControl<ПланОплатыЗакупки>
    {
        private ПланОплатыЗакупкиListPresenter _планОплатыЗакупкиListPresenter;
        private bool _этапИсполненияVisible;
        private System.ComponentModel.IContainer components = null;

        public ПланОплатыЗакупкиListControl()
        {
            InitializeComponent();
        }

        public IDataSource<ICollection<ПланОплатыЗакупки>> ПланыОплаты
        {
            // Valid only after Init has created the presenter; it exposes the presenter's
            // collection data source.
            get { return _планОплатыЗакупкиListPresenter.CollectionDataSource; }
        }

        public event EventHandler ПланSaved;
        private Func<string, ЭтапИсполненияЗакупки> _findЭтап;

        internal void Init(
            Func<IModalExtendedEditor<ПланОплатыЗакупки>> editorProvider,
            IЭлементЛимитаTransformerProvider элементЛимитаTransformerProvider,
            IModuleSettings moduleSettings,
            bool этапИсполненияVisible,
            Func<string, ЭтапИсполненияЗакупки> findЭтап
        )
        {
            _findЭтап = findЭтап;
            _планОплатыЗакупкиListPresenter = new ПланОплатыЗакупкиListPresenter(this, editorProvider);
            // Every change of the data source's value is reported to subscribers as ПланSaved,
            // with null event arguments.
            _планОплатыЗакупкиListPresenter.DataSource.ValueChanged +=
                (s, e) => { ПланSaved.InvokeHandler(this, null); };
            // Assigned before InitColumns because the stage column's ShowIf reads this field while
            // the columns are being built.
            _этапИсполненияVisible = этапИсполненияVisible;
            InitColumns(элементЛимитаTransformerProvider, moduleSettings);
        }

        /// <summary>
        /// Can be called again to rebuild the grid. Passing неНадоПодразделений as true hides the
        /// department column even when the module settings enable departments.
        /// </summary>
        public void InitColumns(
            IЭлементЛимитаTransformerProvider transformerProvider,
            IModuleSettings moduleSettings,
            bool неНадоПодразделений = false
        )
        {
            // The stage cell resolves each row's ЭтапCode through the lookup given to Init. Each
            // ShowIf follows the column it governs, so the department column appears only when
            // module departments are enabled and неНадоПодразделений is false.
            var columnsBuilder = new ЭлементЛимитаColumnBuilder<ListElement<ПланОплатыЗакупки>>(transformerProvider)
                .DecimalSumm("Общая сумма", x => x.Element.ОбщаяСумма)
                .Object("Источник финансирования", x => x.Element.ИсточникФинансирования)
                .Object("Этап", z => FindЭтап(z.Element.ЭтапCode))
                .ShowIf(_этапИсполненияVisible)
                .String("Вид расхода", x => x.Element.КБК.With(y => y.ВидРасхода))
                .Int("Оплата из бюджета", x => x.Element.ОплатаИзБюджетаНаГод)
                .Object("Статья", x => x.Element.Статья)
                .String("КБК", x => x.Element.КБК.With(y => y.Код))
                .Int("Год", z => z.Element.Год)
                .Object("Подразделение", z => z.Element.Подразделение)
                .ShowIf(moduleSettings.Подразделения && !неНадоПодразделений)
                .ЭлементЛимита((x, y) => x.Element.СуммаЗаПериодГода(y))
            ;
            InitGrid(columnsBuilder.Builder);
        }

        private ЭтапИсполненияЗакупки FindЭтап(string этапCode)
        {
            return _findЭтап(этапCode);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ПланОплатыЗакупкиListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ПланОплатыЗакупкиListControl";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Rows are ordered and compared for equality by the default entity comparer, and editing
    /// existing rows is allowed.
    /// </summary>
    class ПланОплатыЗакупкиListPresenter : SimpleFillValueObjectListPresenter<ПланОплатыЗакупки>
    {
        public ПланОплатыЗакупкиListPresenter(
            IПлановаяОплатаListControl<ПланОплатыЗакупки> view, Func<IModalExtendedEditor<ПланОплатыЗакупки>> editorProvider
        ) : base(view, editorProvider, true)
        {
            Comparer = EntityComparer<ПланОплатыЗакупки>.Default;
            EqualityComparer = EntityComparer<ПланОплатыЗакупки>.Default;
            AllowUpdate = true;
        }
    }

    public class ИсполнениеFieldsVisibility
    {
        public bool РеестровыйНомерИсполнения;
    }
}
