/*
 * Browser-based news view that raises HomeClicked and BackwardClicked for its presenter to handle.
 */
using System;
using Costs.Presentation.Controls.CefBrowser;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebNews
{
	public interface IWebNewsView : IView, ICefBrowser
	{
		event EventHandler HomeClicked;

		event EventHandler BackwardClicked;
	}
}
