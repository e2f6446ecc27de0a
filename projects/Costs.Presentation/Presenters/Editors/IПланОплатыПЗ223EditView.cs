using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Payment plan line of a 223-FZ procurement plan position.
    /// </summary>
    public interface IПланОплатыПЗ223EditView : IEditorView, IПланОплатыПЗ223MappingView
    {
    }
}
