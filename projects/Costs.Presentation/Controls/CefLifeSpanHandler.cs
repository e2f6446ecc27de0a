/*
 * Keeps every popup out of the embedded browser: http and https targets are passed to
 * Process.Start, and any other address is only logged. OnBeforePopup always returns true with
 * newBrowser null, which tells CEF to cancel its own popup window.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.Diagnostics;
    using CefSharp;
    using CefSharp.Handler;

    using Costs.Controls;

    /// <summary>
    /// Открывает targeted-url в отдельном диалоге браузера
    /// </summary>
    public class CefLifeSpanHandler : LifeSpanHandler
    {
        protected override bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture,
            IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // IsWebUrl needs an absolute URI with scheme http or https; a relative path or a
            // mailto: link goes to the else branch.
            if (IsWebUrl(targetUrl, out var uri))
            {
                try
                {
                    Process.Start(uri.AbsoluteUri);
                }
                catch (System.Exception e)
                {
                    // A launch failure is logged and then rethrown out of the CEF callback.
                    GlobalFormObjects.Log.Error("OnBeforePopup:{0}", e);
                    throw;
                }
            }
            else
            {
                GlobalFormObjects.Log.Error("OnBeforePopup: неподдерживаемый адрес {0}", targetUrl);
            }
            newBrowser = null;
            return true;
        }

        private static bool IsWebUrl(string url, out Uri uri)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
