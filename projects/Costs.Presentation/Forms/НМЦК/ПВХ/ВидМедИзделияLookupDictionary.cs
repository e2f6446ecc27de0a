using System;
using System.Linq;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
    /// <summary>
    /// Chooses a medical-device kind through the kind search window. Each choice opens a new
    /// search window; the first chosen kind is the result, and closing the window without a
    /// choice gives null.
    /// </summary>
    public class ВидМедИзделияLookupDictionary : ILookupDictionary<ВидМедИзделия>
    {
        private readonly Func<IПоискИзделийПвхPresenter> поискPresenterProvider;

        public ВидМедИзделияLookupDictionary(Func<IПоискИзделийПвхPresenter> поискPresenterProvider)
        {
            this.поискPresenterProvider = поискPresenterProvider;
        }

        public ВидМедИзделия RunChoose(ВидМедИзделия defaultChoosedEntity = null)
        {
            ВидМедИзделия chosen = null;
            var presenter = поискPresenterProvider();
            ObjectHandler<System.Collections.Generic.List<ВидМедИзделия>> handler = (s, e) => chosen = e.Value?.FirstOrDefault();
            presenter.ЭлементChosen += handler;
            try
            {
                // The search window is modal, so the choice is known when this returns.
                presenter.RunAsLookup(defaultChoosedEntity);
            }
            finally
            {
                presenter.ЭлементChosen -= handler;
            }
            return chosen;
        }

        public void Dispose()
        {
        }
    }
}
