/*
 * Displays a list of ОплатаНеустойки entries in a grid with amount, document name, number and date
 * columns, and hands list management to a presenter that builds ОплатаНеустойкиEditView editors
 * for entries. The presenter exists only after Init is called, and the collection data source is
 * read through it.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.FormManagers;
using Mirivex.Presentation.ListPresenters;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public partial class ОплатаНеустойкиListControl : DXValueObjectListControl<ОплатаНеустойки>, IValueObjectListView<ОплатаНеустойки>
    {
        private ОплатаНеустойкиListPresenter presenter;


        public ОплатаНеустойкиListControl()
        {
            InitializeComponent();
            // The amount format "{0:#,0.00}" groups thousands and keeps two decimals, so 1234567.5
            // shows as 1,234,567.50 under a culture that uses comma and point separators.
            InitGrid(new ColumnBuilder<ListElement<ОплатаНеустойки>>()
                .DecimalSumm("Оплата", x => x.Element.Amount, "{0:#,0.00}")
                .String("Название документа", x => x.Element.ДокументОНеустойке.DocumentName)
                .String("Номер документа", x => x.Element.ДокументОНеустойке.DocumentNum)
                .Date("Дата", x => x.Element.ДокументОНеустойке.DocumentDate)
                , true);
        }

        /// <summary>
        /// Reading this before Init has run dereferences a null presenter.
        /// </summary>
        public IDataSource<ICollection<ОплатаНеустойки>> ОплатаНеустойкиDataSource
        {
            get { return presenter.CollectionDataSource; }
        }



        internal void Init(FormManager formManager)
        {
            presenter = new ОплатаНеустойкиListPresenter(this, formManager);
        }
    }

    class ОплатаНеустойкиListPresenter : SimpleFillValueObjectListPresenter<ОплатаНеустойки>
    {
        public ОплатаНеустойкиListPresenter(IValueObjectListView<ОплатаНеустойки> view, FormManager formManager)
            : base(view, () => new ОплатаНеустойкиEditView().Presenter, true)
        {
           
        }
    }
}
