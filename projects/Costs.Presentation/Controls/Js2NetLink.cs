/*
 * Exposes a Js2NetLinkAgent to page JavaScript under the name Js2NetLinkAgent and re-raises each
 * message the page sends through it as MessageReceived, with this link as sender.
 */
namespace Costs.Presentation.Controls
{
    using System;

    using CefSharp;

    /// <summary>
    /// JS -> NET link: отвечает за вызовы от отрендеренного CefBrowser-а в приложение
    /// </summary>
    public class Js2NetLink
    {
        private readonly Js2NetLinkAgent _agent;

        public Js2NetLink()
        {
            // The lambda reads MessageReceived at call time, so subscribers added after
            // construction are still reached.
            _agent = new Js2NetLinkAgent{ OnReceive = x => MessageReceived?.Invoke(this, x) };
        }

        public event EventHandler<Js2NetMessage> MessageReceived;
        public void Register(IWebBrowser browser)
        {
            // Async binding makes the page's calls return promises; Register is needed for each
            // new browser, as CefBrowserControl does on every rebuild.
            browser.JavascriptObjectRepository.Register(
                "Js2NetLinkAgent", _agent, 
                isAsync: true, 
                options: BindingOptions.DefaultBinder
            );
        }
    }
}
