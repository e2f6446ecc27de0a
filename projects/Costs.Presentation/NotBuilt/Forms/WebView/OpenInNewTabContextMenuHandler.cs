/*
 * Replaces the browser's context menu with a few Copy, Paste and open-in-new-tab items. When the
 * added item is chosen, the link address is sent to the synchronization context captured at
 * construction. There CreateWebPresenter creates a presenter, sets that address as its start URL
 * and runs it.
 */
using System;
using System.Threading;
using CefSharp;

namespace Costs.Presentation.Forms.WebView
{
    public class OpenInNewTabContextMenuHandler : IContextMenuHandler
    {
        private readonly Func<WebPresenter> _createWebPresenterFunc;
        private readonly SynchronizationContext _uiContext;

        /// <summary>
        /// Custom command id given to the added menu item and matched in OnContextMenuCommand.
        /// </summary>
        private readonly CefMenuCommand _openInNewTabCommand = (CefMenuCommand)26501;

        public OpenInNewTabContextMenuHandler(Func<WebPresenter> createWebPresenterFunc)
        {
            if (createWebPresenterFunc == null)
                throw new ArgumentNullException(nameof(createWebPresenterFunc));

            _createWebPresenterFunc = createWebPresenterFunc;

            // Captured once here, so the handler has to be constructed on the thread whose context
            // should create presenters.
            _uiContext = SynchronizationContext.Current;
        }

        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // The checks run in order and each one clears the menu, so the last match wins. A link
            // inside an editable field shows Copy and open in new tab, and a selection with no
            // link or field keeps the default menu.
            if (parameters.SelectionText == string.Empty)
            {
                model.Clear();
            }
            if (parameters.IsEditable)
            {
                model.Clear();
                model.AddItem(CefMenuCommand.Copy, "Копировать");
                model.AddItem(CefMenuCommand.Paste, "Вставить");
            }
            if (parameters.LinkUrl != string.Empty)
            {
                model.Clear();
                model.AddItem(CefMenuCommand.Copy, "Копировать");
                model.AddItem(_openInNewTabCommand, "Открыть в новой вкладке");
            }
            
        }

        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            if (commandId == _openInNewTabCommand)
            {
                var url = parameters.LinkUrl;
                // Send blocks until the presenter has been created and run on the captured
                // context.
                _uiContext.Send(CreateWebPresenter, url);
                return true;
            }
            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return false;
        }

        private void CreateWebPresenter(object state)
        {
            string url = state as string;
            var webPresenter = _createWebPresenterFunc();
            webPresenter.StartUrl = url;
            webPresenter.Run();
        }
    }
}
