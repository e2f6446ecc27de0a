/*
 * Prepares a view. The constructor fetches license info from the utility service, shows its
 * License text and hides the progress bar, and Show then displays the view.
 */
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Presentation.Rebranding.SplashScreen;

namespace Costs.Presentation.Presenters
{
	public class ИнформацияОПрограммеPresenter
	{
		private readonly IИнформацияОПрограммеView view;

		public ИнформацияОПрограммеPresenter(IИнформацияОПрограммеView view, IUtilityService utilityService)
		{
			this.view = view;
			view.ShowLicense(utilityService.GetLicenseInfo().License);
			view.HideProgressBar();
		}

		public void Show()
		{
			 view.ShowView();
		}
	}
}
