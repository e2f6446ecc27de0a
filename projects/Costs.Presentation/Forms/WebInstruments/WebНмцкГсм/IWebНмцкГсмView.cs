using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкГсм
{
	/// <summary>
	/// View of the web fuel NMCK tool; its presenter uses only the common web view members.
	/// </summary>
	public interface IWebНмцкГсмView : IWebView
	{
	}
}
