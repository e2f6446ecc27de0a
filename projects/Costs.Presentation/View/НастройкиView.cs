/*
 * Settings dialog that exposes the startup network-check flag, the hidden tips flag and proxy
 * settings as properties read and written by a presenter. Check boxes enable the proxy group and
 * the login fields, the OK button validates the proxy address before raising OkClicked, and Cancel
 * closes the form.
 */
using System;
using System.Windows.Forms;
using Costs.Настройки;
using Costs.Presentation.Presenters;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;

namespace Costs.Presentation.View {
	public partial class НастройкиView : BaseView, IНастройкиView, IНастройки {
		private readonly StringDataSourceEx addressDataSource;

		public НастройкиView() {
			InitializeComponent();

			// Both rules pass whenever useProxy is unchecked, so an address is required and
			// checked as a host name only when a proxy is used.
			addressDataSource = new StringDataSourceEx(addressBox)
				.Validate(x => !useProxy.Checked || !string.IsNullOrWhiteSpace(x), "Необходимо указать адрес прокси-сервера")
				.Validate(x => !useProxy.Checked || Uri.CheckHostName(x) != UriHostNameType.Unknown, "Некорректный адрес");
		}

		public bool ПоказыватьПодсказки {
			get { return показыватьПодсказкиCheckBox.Checked; }
			set { показыватьПодсказкиCheckBox.Checked = value; }
		}

		public int СледующийНомерПодсказки { get; set; }
		public string Skin { get; set; }
		public DateTime? SkinSetDate { get; set; }

		public bool OkEnabled {
			get { return окButton.Enabled; }
			set { окButton.Enabled = value; }
		}

		public ProxySettings ProxySettings {
			get { return BuildProxy(); }
			set { SetProxySettings(value); }
		}

		public bool ПроверятьСеть {
			get { return checkInternetBox.Checked; }
			set { checkInternetBox.Checked = value; }
		}

		private void SetProxySettings(ProxySettings proxy) {
			// Set before the null return, so a null proxy unchecks useProxy. The CheckedChanged
			// handler then syncs proxyGroupBox.Enabled.
			useProxy.Checked = proxy != null && !proxy.IsEmpty();
			if (proxy == null)
				return;
			addressBox.Text = proxy.Url;
			portBox.Text = proxy.Port.ToString();
			needAuthorizationBox.Checked = proxy.NeedAuthorization;
			loginBox.Text = proxy.Login;
			passwordBox.Text = proxy.Password;	
		}

		private ProxySettings BuildProxy() {
			if (!useProxy.Checked)
				return ProxySettings.Empty;

			const int defaultPort = 1080;
			int port;
			// Port text that does not parse, for example an empty box, becomes 1080.
			if (!int.TryParse(portBox.Text, out port)) 
				port = defaultPort;

			// Reading ProxySettings has a side effect: with authorization off, it clears the login
			// and password boxes.
			if (!needAuthorizationBox.Checked)
			{
				loginBox.Text = "";
				passwordBox.Text = "";
			}
		
			return new ProxySettings(addressBox.Text, port, loginBox.Text, passwordBox.Text);
		}

		public void ShowView() {
			ShowDialog();
		}

		public void CloseView() {
			Close();
		}

		/// <summary>
		/// This handler never closes the dialog itself. Closing is left to OkClicked subscribers,
		/// for example through CloseView.
		/// </summary>
		void ОкButtonClick(object sender, EventArgs e) {
			if (!addressDataSource.IsValid) {
				addressDataSource.ShowUserValidationResult();
				return;
			}
			if (OkClicked != null)
				OkClicked(this, new EventArgs());
		}

		private void UseProxyCheckedChanged(object sender, EventArgs e) {
			proxyGroupBox.Enabled = useProxy.Checked;
		}

		private void NeedAuthorizationBoxCheckedChanged(object sender, EventArgs e) {
			loginBox.Enabled = needAuthorizationBox.Checked;
			passwordBox.Enabled = needAuthorizationBox.Checked;
		}

		public event EventHandler OkClicked;

		private void отменитьButton_Click(object sender, EventArgs e) {
			Close();
		}		   
	}
}
