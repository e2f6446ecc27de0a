/*
 * Wraps a CefBrowserControl supplied by a subclass with navigation commands. OpenUrl records the
 * home address and loads a start page, and Reload, Home and Backward act on the control and then
 * recompute the Back button state. Once the form has loaded, every address change also recomputes
 * that state, and the control's page messages are re-raised as MessageReceived with this view as
 * sender.
 */
using System;
using CefSharp;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Statistic;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.WebView
{
	public class BaseWebView : BaseView, ICefBrowser
	{
		protected string _homeUri;

		protected BaseWebView()
		{
			Load += BaseWebView_Load;
		}
	
		public void OpenUrl(string startUri , string homeUri)
		{
			_homeUri = homeUri;
			GetBrowserControl().LoadUrl(startUri);
		}

		public void RefreshReload()
		{
			GetBrowserControl().Reload();
			EnableButtons();
		}

		public void Home()
		{
			GetBrowserControl().LoadUrl(_homeUri);
			EnableButtons();
		}

		public void Backward()
		{
			GetBrowserControl().GoBack();
			EnableButtons();
		}
		
		private void BaseWebView_Load(object sender, EventArgs e)
		{
			// The base GetBrowserControl returns null, so a view with no control subscribes to
			// nothing.
			if (GetBrowserControl() == null) return;
			GetBrowserControl().MessageReceived += CefBrowserControl_MessageReceived;
			GetBrowserControl().AddressChanged += Browser_Navigated;
		}
		
		private void Browser_Navigated(object sender, AddressChangedEventArgs e)
		{
			EnableButtons();
		}

		private void EnableButtons()
		{
			var cef = GetBrowserControl();

			// Back is disabled on the home address even when history exists; after Home from
			// another page, CanGoBack is true but the button stays off.
			var enableBackward = cef.Address != _homeUri && cef.CanGoBack;
			SetButtonBackwardEnabled(enableBackward);
		}

		protected virtual void SetButtonBackwardEnabled(bool enableBackward)
		{
		}

		protected virtual CefBrowserControl GetBrowserControl()
		{
			return null;
		}

		#region ICefBrowser

		public event EventHandler<Js2NetMessage> MessageReceived;
		public void SendMessage(string topic, object message)
		{
			GetBrowserControl().SendMessage(topic, message);
		}

		private void CefBrowserControl_MessageReceived(object sender, Js2NetMessage e)
		{
			MessageReceived?.Invoke(this, e);
		}
		
		#endregion
	}
}
