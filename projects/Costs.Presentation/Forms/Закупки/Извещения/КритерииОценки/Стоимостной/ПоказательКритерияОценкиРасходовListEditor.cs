/*
 * Presenter for a list of ПоказательКритерияОценкиРасходов values, bound to its grid control. The
 * factory builds a new ПоказательКритерияОценкиРасходовForm on each call.
 */
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Стоимостной
{
    internal class ПоказательКритерияОценкиРасходовListEditor : SimpleFillValueObjectListPresenter<ПоказательКритерияОценкиРасходов>
    {
        private readonly ПоказательКритерияОценкиРасходовListControl control;
    
        public ПоказательКритерияОценкиРасходовListEditor(ПоказательКритерияОценкиРасходовListControl listControl) : base(listControl, () => new ПоказательКритерияОценкиРасходовForm(), true)
        {
            control = listControl;
        }
    }
}
