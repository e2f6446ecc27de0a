using Costs.Domain.Закупки;
using Costs.Domain.ServerInteraction;
using Mirivex.UICommon;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation
{
    /// <summary>
    /// Factory signature for procurement editors, taking modality, a predefined filter, a
    /// simplified contract panel flag, and a dictionary presenter.
    /// </summary>
    public delegate IЗакупкаEditor CreateЗакупкаEditorDelegate(bool modal, PredefinedЗакупкаDtoFilter filter, bool упрощеннаяПанельКонтракта, IDictionaryPresenter<Закупка> dictionaryPresenter);
}
