/*
 * Editor view for a СпособЗакупки that adds DisableEdit on top of the editor and mapping views.
 */
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники
{
    public interface IСпособЗакупкиEditView : IEditorView, IСпособЗакупкиMappingView
    {
        void DisableEdit();
    }
}
