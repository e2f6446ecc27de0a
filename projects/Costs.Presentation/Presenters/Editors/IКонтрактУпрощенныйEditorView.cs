/*
 * Extends the Контракт mapping view with one visibility toggle for ИКЗ.
 */
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IКонтрактУпрощенныйEditorView : IКонтрактMappingView
    {
        void SetИКЗVisible(bool visible);
    }
}
