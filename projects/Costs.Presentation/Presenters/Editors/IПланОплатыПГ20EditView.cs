/*
 * Combines the editor view with the ПланОплатыПГ mapping view and adds a Подразделение visibility
 * switch.
 */
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IПланОплатыПГ20EditView : IEditorView, IПланОплатыПГMappingView
    {
        void SetПодразделениеVisible(bool visible);
    }
}
