namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using ClientApi.ExternalServices.Interfaces;
    using ClientApi.Interfaces;
    using Domain.ReadonlyСправочники;

    /// <summary>
    /// Characteristic filters of one KTRU search: the view shows the characteristics found for the search; whenever
    /// the choice changes, the characteristics still possible with it are asked again of the search service (the
    /// search's own arguments with the chosen characteristics) and the view is updated with them.
    /// </summary>
    public class КТРУФильтрыХарактеристикPresenter
    {
        private readonly IКтруФильтрыХарактеристикView view;
        private readonly IПоискКТРУService поискКТРУService;
        private readonly ПоискХарактеристикArgs args;

        public КТРУФильтрыХарактеристикPresenter(Guid id, IКтруФильтрыХарактеристикView view, IПоискКТРУService поискКТРУService, ПоискХарактеристикArgs args)
        {
            Id = id;
            this.view = view;
            this.поискКТРУService = поискКТРУService;
            this.args = args;
            view.FilterChanged += View_FilterChanged;
        }

        public Guid Id { get; }

        public void Init(IList<ХарактеристикаКТРУЭлементСправочника> kharList)
        {
            view.Init(kharList);
        }

        public IКтруФильтрыХарактеристикView GetView() => view;

        private void View_FilterChanged(object sender, EventArgs e)
        {
            args.SelectedCharacterFilter = view.GetSelectedFilters();
            view.UpdateAndDisableFilters(поискКТРУService.GetCharacterFiltersForGetKtruExtRequest(args));
        }
    }
}
