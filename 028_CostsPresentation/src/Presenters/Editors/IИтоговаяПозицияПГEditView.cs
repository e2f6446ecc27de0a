using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Editor window of a summary position of the plan-schedule (its IKZ, numbers and payment plan).
    /// </summary>
    public interface IИтоговаяПозицияПГEditView : IEditorView, IИтоговаяПозицияПГMappingView
    {
    }
}
