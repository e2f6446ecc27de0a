/*
 * Lists the web-view actions, from Refresh to Run, used for statistics.
 */
namespace Costs.Presentation.Forms.WebInstruments.WebView
{
	public enum WebViewStatisticActions
	{
		Refresh,
		Transfer,
		Return,
		Home,
		Backward,
		Run
	}
}
