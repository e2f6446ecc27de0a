/*
 * Declares an embedded browser control with back, home and reload commands, a URL-opening method
 * that takes separate start and home addresses, and two-way messaging through SendMessage and the
 * MessageReceived event.
 */
using System;

namespace Costs.Presentation.Controls.CefBrowser
{
    public interface ICefBrowser
    {
        event EventHandler<Js2NetMessage> MessageReceived;
        void SendMessage(string topic, object message);
        void Backward();
        void Home();
        void RefreshReload();
        void OpenUrl(string startUri, string homeUri);
    }
}
