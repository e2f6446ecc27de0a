/*
 * Rebuilds the Chromium context menu according to what was right-clicked, and adds an "open in new
 * tab" item for links. Choosing that item creates a new web presenter through the supplied factory
 * and starts it at the link URL. The presenter is created on the SynchronizationContext captured
 * in the constructor, so the handler has to be constructed on the UI thread for later CEF
 * callbacks to reach it.
 */
using System;
using System.Threading;
using CefSharp;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
    public class OpenInNewTabContextMenuHandler : IContextMenuHandler
    {
        private readonly Func<WebPresenter> _createWebPresenterFunc;
        private readonly SynchronizationContext _uiContext;
        /// <summary>
        /// A custom command id. It is both added to the menu and matched in OnContextMenuCommand,
        /// so the two uses must stay the same value.
        /// </summary>
        private readonly CefMenuCommand _openInNewTabCommand = (CefMenuCommand) 26501;

        public OpenInNewTabContextMenuHandler(Func<WebPresenter> createWebPresenterFunc)
        {
            if (createWebPresenterFunc == null)
            {
                throw new ArgumentNullException(nameof(createWebPresenterFunc));
            }
            _createWebPresenterFunc = createWebPresenterFunc;
            // Captures the constructing thread's context, so presenter creation triggered from CEF
            // callbacks can be marshalled back onto it.
            _uiContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// The three checks run in order, and each match clears the model again, so a link beats an
        /// editable field, which beats an empty selection. For example, on an editable link the
        /// Copy/Paste pair is replaced by Copy plus "open in new tab". A non-empty selection that
        /// is neither editable nor a link keeps the default menu.
        /// </summary>
        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame,
            IContextMenuParams parameters, IMenuModel model)
        {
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

        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame,
            IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            if (commandId == _openInNewTabCommand)
            {
                var url = parameters.LinkUrl;
                // Send blocks until CreateWebPresenter has run on the captured context, passing
                // the URL as its state argument.
                _uiContext.Send(CreateWebPresenter, url);

                // Returning true marks the command as handled. Other commands return false and are
                // left to CEF's default handling, for example Copy.
                return true;
            }

            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
            
        }

        /// <summary>
        /// Returning false lets CEF show its own menu, built from the model prepared in
        /// OnBeforeContextMenu.
        /// </summary>
        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame,
            IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return false;
        }

        private void CreateWebPresenter(object state)
        {
            // The cast uses as, so a state value that is not a string gives a null StartUrl.
            var url = state as string;
            var webPresenter = _createWebPresenterFunc();
            webPresenter.StartUrl = url;
            webPresenter.Run();
        }
    }
}
