using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкОхрана
{
	/// <summary>
	/// View of the web guard-services NMCK tool; its presenter uses only the common web view members.
	/// </summary>
	public interface IWebНмцкОхранаView : IWebView
	{
	}
}
