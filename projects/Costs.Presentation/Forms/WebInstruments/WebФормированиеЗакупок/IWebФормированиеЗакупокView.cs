using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
	/// <summary>
	/// View of the web procurement forming tool; its presenter uses only the common web view members.
	/// </summary>
	public interface IWebФормированиеЗакупокView : IWebView
	{
	}
}
