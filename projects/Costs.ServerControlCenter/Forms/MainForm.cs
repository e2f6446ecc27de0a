/*
 * Shows the state of the costs server, its two Windows services, the database and the proxy
 * settings, and lets the user start or restart those services. A one-second timer starts six
 * independent refresh tasks. Each one asks a service abstraction for data and writes the result
 * into a read-only text box, leaving the box blank when nothing comes back. The service buttons
 * disable themselves while their request runs and then re-query the service. The proxy editor is
 * kept as a single non-modal instance. The support button stays hidden until Ctrl+Shift+F7 is
 * pressed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.ServerControlCenter.Infrastructure;
using Costs.ServerControlCenter.ServiceInterfaces;
using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.ServerControlCenter.Forms
{
	public partial class MainForm : Form
	{
		private readonly ICostsServerConnectionService serverConnectionService;
		private readonly IWindowsServiceControlService serviceControlService;
		private readonly IDirectDbService directDbService;
		private readonly IDirectServerConfigsService directServerConfigsService;
		private readonly ILog log;
		private readonly IFormFactory formFactory;

		/// <summary>
		/// Holds the open proxy editor so repeated clicks reuse it. FormClosed sets it back to
		/// null, so the next click builds a fresh form.
		/// </summary>
		private ProxyForm proxyForm;

		public MainForm(
			ICostsServerConnectionService serverConnectionService,
			IWindowsServiceControlService serviceControlService,
			IDirectDbService directDbService,
			ILog log,
			IFormFactory formFactory,
			IDirectServerConfigsService directServerConfigsService)
		{
			InitializeComponent();

			// The six handlers run independently on each tick, so a slow query can overlap the
			// next tick's call. Ticks come through the message loop, so none can fire before the
			// constructor finishes assigning the fields below.
			timer1.Interval = 1000;
			timer1.Tick += async (e, p) => await RefreshServerState();
			timer1.Tick += async (e, p) => await RefreshMirivexCostsServerService();
			timer1.Tick += async (e, p) => await RefreshMirivexMySQL();
			timer1.Tick += async (e, p) => await RefreshDirectDb();
			timer1.Tick += async (e, p) => await RefreshServerNetworkStatus();
			timer1.Tick += async (e, p) => await RefreshProxy();
			timer1.Start();

			// The label is visible only when the process runs elevated.
			labelIsAdmin.Visible = WinUtils.IsAdministrator();

			this.serverConnectionService = serverConnectionService;
			this.serviceControlService = serviceControlService;
			this.directDbService = directDbService;
			this.directServerConfigsService = directServerConfigsService;
			this.log = log;
			this.formFactory = formFactory;

			buttonStartMysql.Click += async (e, p) => await StartMysql();
			buttonCostsServiceRestart.Click += async (e, p) => await RestartCostsServer();
			buttonEditProxy.Click += ButtonEditProxy_Click;
			buttonSupport.Click += ButtonSupport_Click;
			buttonActiveConnections.Click += ButtonActiveConnections_Click;

			this.Shown += (e, p) =>
			{
				// The required version is a constant written once when the form is first shown;
				// the timer never refreshes it.
				this.textBoxRequiredDBVersion.Text = 779.ToString();
			};

			// Lets the form see the hotkey before the focused control does, so it works whichever
			// box has focus.
			this.KeyPreview = true;
			this.KeyDown += (s, e) =>
			{
				if (e.Modifiers.HasFlag(Keys.Control) &&
				    e.Modifiers.HasFlag(Keys.Shift) &&
				    e.KeyCode == Keys.F7)
				{
					buttonSupport.Visible = true;
					e.Handled = true;
				}
			};
		}

		private void ButtonSupport_Click(object sender, EventArgs e)
		{
			formFactory.CreateSupportForm().ShowDialog();
		}

		private void ButtonActiveConnections_Click(object sender, EventArgs e)
		{
			formFactory.CreateConnectionsForm().ShowDialog(this);
		}

		private async void ButtonEditProxy_Click(object sender, EventArgs e)
		{
			if (proxyForm == null)
			{
				proxyForm = formFactory.CreateProxyForm();
				proxyForm.FormClosed += async (s, p) =>
				{
					// After OK the proxy text is reloaded at once instead of waiting for the next
					// tick. Any other result only clears the reference.
					if (proxyForm.DialogResult == DialogResult.OK)
					{
						proxyForm = null;
						await RefreshProxy();
					}
					proxyForm = null;
				};
			}

			// Show is non-modal; Activate brings an already open instance to the front.
			proxyForm.Show();
			proxyForm.Activate();
		}

		private async Task RefreshProxy()
		{
			var proxySettings = await serverConnectionService.GetProxySettings();
			if (proxySettings == null)
			{
				textBoxProxy.Text = "";
				return;
			}

			if (string.IsNullOrEmpty(proxySettings.Url))
			{
				textBoxProxy.Text = "Нет";
				return;
			}
			
			// Port and login are appended only when present. For example, Url "host", Port 8080
			// and Login "u" give "host:8080 login: u", while Port 0 gives just "host".
			var text = new System.Text.StringBuilder(proxySettings.Url);
			if (proxySettings.Port > 0)
				text.AppendFormat(":{0}", proxySettings.Port);
			if (!string.IsNullOrWhiteSpace(proxySettings.Login))
				text.AppendFormat(" login: {0}", proxySettings.Login);
			textBoxProxy.Text = text.ToString();
		}

		private async Task StartMysql()
		{
			// The button is disabled while the start request runs so it cannot be sent twice.
			buttonStartMysql.Enabled = false;
			await serviceControlService.StartService(CostsServiceName.MirivexMySQL);
			await this.RefreshMirivexMySQL();
			buttonStartMysql.Enabled = true;
		}

		private async Task RestartCostsServer()
		{
			buttonCostsServiceRestart.Enabled = false;
			await serviceControlService.RestartService(CostsServiceName.MirivexCostsServer);
			await this.RefreshMirivexCostsServerService();
			buttonCostsServiceRestart.Enabled = true;
		}

		private async Task RefreshServerState()
		{
			var serverState = await serverConnectionService.GetServerState();
			// A null state leaves the status box empty and also blanks both version boxes below.
			this.textBoxСтатусСервера.Text = serverState?.ServiceState.GetDotnetDescription();

			if (serverState != null)
			{
				// Combines version and commit hash, e.g. 2.1 and abc give "2.1+abc".
				this.textBoxВерсияСервера.Text = $"{serverState.Version}+{serverState.CommitHash}";
				this.textBoxВерсияБазыДанных.Text = serverState.DBVersion.ToString();
			}
			else
			{
				this.textBoxВерсияСервера.Text = "";
				this.textBoxВерсияБазыДанных.Text = "";
			}
		}

		private async Task RefreshServerNetworkStatus()
		{
			var serverNetworkStatus = await serverConnectionService.GetServerNetworkStatus();
			if (serverNetworkStatus == null)
			{
				this.textBoxInternet.Text = "";
				return;
			}

			this.textBoxInternet.Text = 
				serverNetworkStatus.UpdateHostReachable ? "OK" : "Нет доступа";
		}

		private async Task RefreshMirivexCostsServerService()
		{
			var status = await serviceControlService.QueryServiceState(CostsServiceName.MirivexCostsServer);
			this.textBoxCostsServiceStatus.Text = status?.ToString();
			// Restart is allowed only in the Running or Stopped state; a null (failed) query
			// disables it.
			this.buttonCostsServiceRestart.Enabled = status.HasValue &&
				(status == WindowsServiceState.Running || status == WindowsServiceState.Stopped);
		}

		private async Task RefreshMirivexMySQL()
		{
			var mySqlStatus = await serviceControlService.QueryServiceState(CostsServiceName.MirivexMySQL);
			this.textBoxMysqlServiceStatus.Text = mySqlStatus?.ToString();
			// Start is offered only when the service reports Stopped.
			this.buttonStartMysql.Enabled = 
				mySqlStatus.HasValue && mySqlStatus == WindowsServiceState.Stopped;
		}

		private async Task RefreshDirectDb()
		{
			var version = await directDbService.GetVersion();
			if (version.HasValue)
			{
				textBoxDirectDbVersion.Text = version.Value.ToString();
			}
			else
			{
				textBoxDirectDbVersion.Text = "";
			}
		}
	}
}
