/*
 * Presenter for a list of ДетализирующийПоказатель values, bound to its grid control. The factory
 * passed to the base builds a new ДетализирующийПоказательForm on each call.
 */
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    internal class ДетализирующийПоказательListEditor : SimpleFillValueObjectListPresenter<ДетализирующийПоказатель>
    {
        private readonly ДетализирующийПоказательListControl control;
    
        public ДетализирующийПоказательListEditor(ДетализирующийПоказательListControl listControl) : base(listControl, () => new ДетализирующийПоказательForm(), true)
        {
            control = listControl;
        }
    }
}
