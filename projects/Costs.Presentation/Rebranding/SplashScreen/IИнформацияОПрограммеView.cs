/*
 * View that can show a License, hide its progress bar and show itself.
 */
using Costs.Licensing;

namespace Costs.Presentation.Rebranding.SplashScreen
{
    public interface IИнформацияОПрограммеView
    {
        void ShowLicense(License license);

        void HideProgressBar();

        void ShowView();
    }
}
