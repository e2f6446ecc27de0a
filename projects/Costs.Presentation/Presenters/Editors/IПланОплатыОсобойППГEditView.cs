using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Payment plan of a special schedule purchase; unlike IПланОплатыОсобойЗакупкиEditView it has
    /// no department visibility switch.
    /// </summary>
    public interface IПланОплатыОсобойППГEditView : IEditorView, IПланОплатыОсобойППГMappingView
    {
    }
}
