/*
 * Runs the ПВХ item search as a lookup, optionally preselecting one ВидМедИзделия, and reports the
 * choice as a list.
 */
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх
{
    public interface IПоискИзделийПвхPresenter
    {
        event ObjectHandler<List<ВидМедИзделия>> ЭлементChosen;
        /// <summary>
        /// The parameter defaults to null, so the lookup can be opened with nothing preselected.
        /// </summary>
        void RunAsLookup(ВидМедИзделия selected = null);
    }
}
