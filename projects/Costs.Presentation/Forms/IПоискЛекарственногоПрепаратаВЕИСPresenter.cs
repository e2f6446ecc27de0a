/*
 * Declares a presenter that runs either as a dialog returning the chosen ЛекарственныйПрепаратDto
 * items or as an MDI child, plus НастроитьВыводЭквивалентов.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Forms
{
    public interface IПоискЛекарственногоПрепаратаВЕИСPresenter
    {
        /// <summary>
        /// multiselect and initialShowТн must always be passed, and initialSearch is null when
        /// omitted.
        /// </summary>
        IList<Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепаратDto> RunDialog(bool multiselect, bool initialShowТн, string initialSearch = null);
        void RunMdi();
        void НастроитьВыводЭквивалентов();
    }
}
