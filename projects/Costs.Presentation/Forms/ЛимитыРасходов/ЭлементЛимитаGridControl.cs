/*
 * A user control that shows limit items in an editable grid. The constructor hides the grid's top
 * bar and row indicator and registers a period column and an amount column on the grid presenter.
 * Init then wraps that presenter in a decorator that takes a transformer provider, and Лимиты
 * exposes the decorator as the data source. Init must run before Лимиты is read.
 */
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.Clr.Standard;
using Costs.Presentation.Presenters;
using Costs.Domain.Лимиты;

namespace Costs.Presentation.Forms.ЛимитыРасходов
{
    public partial class ЭлементЛимитаGridControl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly EditableObjectListPresenter<ЭлементЛимита> gridPresenter;
        /// <summary>
        /// Stays null until Init runs, and Лимиты returns this field directly, so reading Лимиты
        /// earlier gives null.
        /// </summary>
        private ЭлементЛимитаListDataSourceDecorator элементЛимитаDecorator;

        public IDataSource<ICollection<ЭлементЛимита>> Лимиты => элементЛимитаDecorator;

        public ЭлементЛимитаGridControl()
        {
            InitializeComponent();

            this.editableDXGridViewЛимиты.TopBarVisible = false;
            this.editableDXGridViewЛимиты.SetupDevexpressGridView(g =>
            {
                g.OptionsView.ShowIndicator = false;
            });

            gridPresenter = new EditableObjectListPresenter<ЭлементЛимита>(this.editableDXGridViewЛимиты,
              x => x.ЧастьГода);

            gridPresenter
                .Enum<Mirivex.Domain.Standard.Периоды.ЧастьГода>("Период", x => x.ЧастьГода)
                .WidthByDefault(100)
                .ReadOnly()
                .Decimal("Сумма", x => x.Сумма);
        }

        public void Init(IЭлементЛимитаTransformerProvider transformerProvider)
        {
            // Calling Init again replaces the decorator, so Лимиты then returns a new object
            // around the same presenter.
            элементЛимитаDecorator = new ЭлементЛимитаListDataSourceDecorator(gridPresenter, transformerProvider);
        }
    }
}
