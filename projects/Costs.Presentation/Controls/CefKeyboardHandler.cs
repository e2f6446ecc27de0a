/*
 * Adds two browser shortcuts on key release: F5 reloads the page bypassing the cache, and F12
 * opens the developer tools.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.Windows.Forms;

    using CefSharp;

    public class CefKeyboardHandler : IKeyboardHandler
    {
        public bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            // Returning false lets every key go on to normal processing.
            return false;
        }

        public bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            // F12 для редактирования html в браузере: 
            if (type == KeyType.KeyUp && Enum.IsDefined(typeof(Keys), windowsKeyCode))
            {
                // Only KeyUp events whose code is a defined Keys value reach this switch, so each
                // shortcut fires once per key release.
                switch ((Keys) windowsKeyCode)
                {
                    case Keys.F5:
                        browser.Reload(true);
                        break;
                    case Keys.F12:
                        chromiumWebBrowser.ShowDevTools();
                        break;
                }
            }
            // False even after a shortcut, so the key is never reported as handled.
            return false;
        }
    }
}
