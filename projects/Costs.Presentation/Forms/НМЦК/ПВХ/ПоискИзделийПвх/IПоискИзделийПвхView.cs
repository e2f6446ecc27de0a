/*
 * Search window for ВидМедИзделия. It raises НуженПоиск, reads and writes the search text, and
 * shows results through FillData. Its ЭлементChosen has the same type as the presenter's.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх
{
    public interface IПоискИзделийПвхView : IView
    {
        event EventHandler НуженПоиск;
        event ObjectHandler<List<ВидМедИзделия>> ЭлементChosen;
        string GetПоискText();
        void SetПоискText(string text);
        /// <summary>
        /// Takes an IList, while the chosen items come back as a List in ЭлементChosen.
        /// </summary>
        void FillData(IList<ВидМедИзделия> data);
    }
}
