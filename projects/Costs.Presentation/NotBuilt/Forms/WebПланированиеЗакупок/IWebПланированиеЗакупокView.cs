/*
 * Web view contract that adds three toolbar click events and matching Refresh, Backward and Home
 * navigation commands to IWebView.
 */
using System;
using Costs.Presentation.Forms.WebView;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
    public interface IWebПланированиеЗакупокView : IWebView
    {
        event EventHandler RefreshClicked;
        event EventHandler HomeClicked;
        event EventHandler BackwardClicked;

        void Refresh();
        void Backward();

        void Home();
    }
}
