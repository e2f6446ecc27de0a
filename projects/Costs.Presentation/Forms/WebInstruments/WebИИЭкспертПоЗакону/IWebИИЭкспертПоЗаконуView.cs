using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebИИЭкспертПоЗакону
{
	/// <summary>
	/// View of the web AI expert on the law; its presenter uses only the common web view members.
	/// </summary>
	public interface IWebИИЭкспертПоЗаконуView : IWebView
	{
	}
}
