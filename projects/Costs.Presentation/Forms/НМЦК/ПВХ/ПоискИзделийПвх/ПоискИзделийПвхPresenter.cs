/*
 * Relays a list of chosen medical-device kinds from a search view to its own subscribers: the
 * constructor hooks the view's choice event, the handler re-raises it with the presenter as
 * sender, and RunAsLookup seeds the search box and opens the view modally.
 */
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.UICommon;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх
{
    public class ПоискИзделийПвхPresenter : IПоискИзделийПвхPresenter
    {
        private readonly IПоискИзделийПвхView view;
        public event ObjectHandler<List<ВидМедИзделия>> ЭлементChosen
            = new ObjectHandler<List<ВидМедИзделия>>((a, b) => { });

        public ПоискИзделийПвхPresenter(IПоискИзделийПвхView view)
        {
            this.view = view;
            view.ЭлементChosen += View_ЭлементChosen;
        }

        private void View_ЭлементChosen(object sender, ObjectEventArgs<List<ВидМедИзделия>> e)
        {
            ЭлементChosen?.Invoke(this, e);
        }
        public void RunAsLookup(ВидМедИзделия selected)
        {
            view.SetПоискText(selected?.НаименованиеВидаМедИзделия ?? "");
            view.ShowModal(false);
        }
    }
}
