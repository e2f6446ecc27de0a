/*
 * Shows the server's connection list and related server details in a view. The data is loaded
 * before the view is shown, either modelessly or as a dialog, and is loaded again whenever the
 * view raises its refresh event.
 */
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.NetUtils;
using Costs.Presentation.Extensions;
using Mirivex.Presentation;

namespace Costs.Presentation.Presenters.Presenters
{
	public class ConnectionsPresenter : IRunable
	{
		private readonly IConnectionsView _view;
		private readonly IConnectionsRemoteService _remoteService;
		private readonly IUtilityService _utilityService;

		public ConnectionsPresenter(IConnectionsView view, IConnectionsRemoteService remoteService, IUtilityService utilityService)
		{
			_view = view;
			_remoteService = remoteService;
			_utilityService = utilityService;
			// The subscription lives for as long as the view does, so each refresh click runs the
			// same load that Run and RunDialog do.
			_view.RefreshClick += (sender, args) => this.Refresh();
		}

		private void Refresh()
		{
			_view.Fill(_remoteService.GetConnections());
			_view.SetServerInfo(_remoteService.GetServerInfo());
			_view.SetServiceUrl(ApplicationsConstants.ServerConnectonSetting.ServiceUrl.ToString());
			// If there is no license info, or no License inside it, null is passed rather than
			// throwing.
			_view.SetMaxWorkPlaces(_utilityService.GetLicenseInfo()?.License?.MaxWorkPlaces);
		}

		public void Run()
		{
			Refresh();
			_view.Show();
		}
		public void RunDialog()
		{
			Refresh();
			_view.ShowDialog();
		}
	}
}
