namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using ClientApi.ExternalServices.Interfaces;
    using ClientApi.Interfaces;
    using Domain.ReadonlyСправочники;

    /// <summary>
    /// Presenter of the characteristic filters found for one KTRU search (the search service and
    /// its arguments are those the characteristics came from).
    /// </summary>
    public class КТРУФильтрыХарактеристикPresenter
    {
        private readonly IКтруФильтрыХарактеристикView view;

        public Guid Id { get; }
        public IПоискКТРУService ПоискКТРУ { get; }
        public ПоискХарактеристикArgs Args { get; }

        public КТРУФильтрыХарактеристикPresenter(Guid id, IКтруФильтрыХарактеристикView view, IПоискКТРУService поискКТРУ, ПоискХарактеристикArgs args)
        {
            Id = id;
            this.view = view;
            ПоискКТРУ = поискКТРУ;
            Args = args;
        }

        public void Init(IList<ХарактеристикаКТРУЭлементСправочника> kharList)
        {
            view.Init(kharList);
        }

        public IКтруФильтрыХарактеристикView GetView()
        {
            return view;
        }
    }
}
