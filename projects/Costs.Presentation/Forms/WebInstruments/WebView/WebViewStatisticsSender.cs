using Costs.Statistic;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
	/// <summary>
	/// Sends the web tools' usage events under one category (the presenter's statCategory):
	/// the action is the WebViewStatisticActions name, the label the optional value
	/// (e.g. which old version the user returned to).
	/// </summary>
	public class WebViewStatisticsSender
	{
		private readonly string _category;

		public WebViewStatisticsSender(string category)
		{
			_category = category;
		}

		public void Send(WebViewStatisticActions action, string value = null)
		{
			Statistics.Event(_category, action.ToString(), value);
		}
	}
}
