/*
 * Web view with events for returning to the older ОКПД or КТРУ versions. It also has a paired call
 * that creates a WebPresenter for a new tab and then activates that presenter.
 */
using System;
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebОкпд
{
	public interface IWebОкпдView : IWebView
	{
		event EventHandler ВернутьсяКСтаройВерсииОкпдClicked;

		event EventHandler ВернутьсяКСтаройВерсииКтруClicked;

		WebPresenter CreateWebPresenterForNewTab();

		void ActivateWebPresenterForNewTab(WebPresenter webPresenter);
	}
}
