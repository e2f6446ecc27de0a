using System;
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
	/// <summary>
	/// Common view of the web tools: a tool bar (back, home, refresh and, when asked, the
	/// "return to the old version" buttons) over a browser control.
	/// statCategory names the statistics category of the tool bar clicks.
	/// showReturnToOldVersion shows one "return to the old version" button (ВернутьсяКСтаройВерсииClicked);
	/// showReturnToOldОкпдКтру shows the two classifier ones (ВернутьсяКСтаройВерсииОКПД2Clicked, ...КТРУClicked).
	/// </summary>
	public abstract class WebViewBase : BaseWebView, IWebView
	{
		private readonly WebViewStatisticsSender _statisticsSender;
		private readonly CefBrowserControl _browserControl;
		private readonly ToolStripButton _buttonBackward;

		public event EventHandler ВернутьсяКСтаройВерсииClicked;
		public event EventHandler ВернутьсяКСтаройВерсииОКПД2Clicked;
		public event EventHandler ВернутьсяКСтаройВерсииКТРУClicked;

		public abstract WebViewKind WebViewKind { get; }

		protected WebViewBase(string statCategory, bool showReturnToOldVersion, bool showReturnToOldОкпдКтру)
		{
			// the view's settings file is named after it (BaseView.ConfigName), one of its own for each tool
			Name = GetType().Name;
			_statisticsSender = new WebViewStatisticsSender(statCategory);

			_browserControl = new CefBrowserControl { Dock = DockStyle.Fill };
			var toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };

			_buttonBackward = new ToolStripButton("Назад") { Enabled = false };
			_buttonBackward.Click += (s, e) =>
			{
				_statisticsSender.Send(WebViewStatisticActions.Backward);
				Backward();
			};
			var buttonHome = new ToolStripButton("Домой");
			buttonHome.Click += (s, e) =>
			{
				_statisticsSender.Send(WebViewStatisticActions.Home);
				Home();
			};
			var buttonRefresh = new ToolStripButton("Обновить");
			buttonRefresh.Click += (s, e) =>
			{
				_statisticsSender.Send(WebViewStatisticActions.Refresh);
				RefreshReload();
			};
			toolStrip.Items.AddRange(new ToolStripItem[] { _buttonBackward, buttonHome, buttonRefresh });

			if (showReturnToOldVersion)
			{
				var button = new ToolStripButton("Вернуться к старой версии") { Alignment = ToolStripItemAlignment.Right };
				button.Click += (s, e) => ВернутьсяКСтаройВерсииClicked?.Invoke(this, e);
				toolStrip.Items.Add(button);
			}

			if (showReturnToOldОкпдКтру)
			{
				var buttonКтру = new ToolStripButton("Вернуться к старой версии КТРУ") { Alignment = ToolStripItemAlignment.Right };
				buttonКтру.Click += (s, e) => ВернутьсяКСтаройВерсииКТРУClicked?.Invoke(this, e);
				var buttonОкпд = new ToolStripButton("Вернуться к старой версии ОКПД2") { Alignment = ToolStripItemAlignment.Right };
				buttonОкпд.Click += (s, e) => ВернутьсяКСтаройВерсииОКПД2Clicked?.Invoke(this, e);
				toolStrip.Items.Add(buttonКтру);
				toolStrip.Items.Add(buttonОкпд);
			}

			Controls.Add(_browserControl);
			Controls.Add(toolStrip);
		}

		protected override CefBrowserControl GetBrowserControl()
		{
			return _browserControl;
		}

		protected override void SetButtonBackwardEnabled(bool enableBackward)
		{
			_buttonBackward.Enabled = enableBackward;
		}
	}
}
