/*
 * Web view for НМЦК that adds one event for returning to the older version.
 */
using System;
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкАР
{
	public interface IWebНмцкView : IWebView
	{
		event EventHandler ВернутьсяКСтаройВерсииНмцкClicked;
	}
}
