/*
 * Web view that adds two events. One returns to the older version, and one carries over old
 * calculations.
 */
using System;
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкЛп
{
	public interface IWebНмцкЛпView : IWebView
	{
		event EventHandler ВернутьсяКСтаройВерсииНмцкЛпClicked;

		event EventHandler ПеренестиСтарыеРасчетыНмцкЛпClicked;
	}
}
