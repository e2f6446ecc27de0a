/*
 * Customizes the main form through IMainFormCustomizer and views through an IUnityContainer. It
 * also applies look and feel and holds a settable CostsResourceManager.
 */
using Costs.Presentation.Rebranding.View;
using Unity;

namespace Costs.Presentation.Rebranding
{
    public interface IRebrandingFactory
    {
        void CustomizationMainForm(IMainFormCustomizer mainFormCustomizer);
        void CustomizationView(IUnityContainer viewContainer);
        void ApplyLookAndFeel();
        CostsResourceManager ResourceManager { get; set; }
    }
}
