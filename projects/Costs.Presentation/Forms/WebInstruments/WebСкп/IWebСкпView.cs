using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebСкп
{
	/// <summary>
	/// View of the web SKP tool; its presenter uses only the common web view members.
	/// </summary>
	public interface IWebСкпView : IWebView
	{
	}
}
