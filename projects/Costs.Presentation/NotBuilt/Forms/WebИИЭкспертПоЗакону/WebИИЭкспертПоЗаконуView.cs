/*
 * Window for the AI law-expert web page, registered with the base under the same web-view type
 * name its presenter uses.
 */
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebИИЭкспертПоЗакону
{
	public class WebИИЭкспертПоЗаконуView : WebViewBase, IWebИИЭкспертПоЗаконуView
	{
		public WebИИЭкспертПоЗаконуView(ILog logger) : base(nameof(WebViewType.WebИИЭкспертПоЗакону))
		{
			Text = "ИИ эксперт по закону";
		}
	}
}
