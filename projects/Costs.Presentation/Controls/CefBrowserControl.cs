/*
 * Hosts a CefSharp ChromiumWebBrowser inside a user control and ties its life to the control's
 * window handle. AddBrowser builds the browser when the handle is created and installs the
 * download, life-span, keyboard and request handlers and both JS links; RemoveBrowser tears it all
 * down when the handle is destroyed. The address last reported by the browser is kept in
 * _lastAddress, so a browser rebuilt after handle re-creation opens the same page. Browser events
 * are re-raised to subscribers through Invoke on the control's thread. When web tools are disabled
 * in client settings, or creation failed, _browser stays null, public methods do nothing, and
 * properties return false or null.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Costs.Controls;

    using CefSharp;
    using CefSharp.WinForms;
    using static System.Math;

    public partial class CefBrowserControl : UserControl
    {
        /// <summary>
        /// Null before the first handle, after RemoveBrowser, when web tools are disabled and when
        /// creation failed; every public member checks it.
        /// </summary>
        private ChromiumWebBrowser _browser;

        /// <summary>
        /// Последний адрес браузера; используется при повторном создании браузера
        /// </summary>
        private string _lastAddress;
        /// <summary>
        /// Set when the ChromiumWebBrowser constructor throws; it stops later handle creations from
        /// retrying and showing the error again.
        /// </summary>
        private bool _browserInitializationFailed;
        private readonly CefKeyboardHandler _keyboardHandler = new CefKeyboardHandler();
        /// <summary>
        /// These link objects outlive each browser instance; AddBrowser registers them again with
        /// every new browser.
        /// </summary>
        private readonly Js2NetLink _js2NetLink = new Js2NetLink();
        private readonly Net2JsLink _net2JsLink = new Net2JsLink();

        /// <summary>
        /// CEF отключается в режиме разработки
        /// </summary>
        private readonly bool _designMode;

        /// <summary>
        /// Raised on the control's thread for each message the page sends through the
        /// Js2NetLinkAgent object.
        /// </summary>
        public event EventHandler<Js2NetMessage> MessageReceived;

        public CefBrowserControl()
        {
            InitializeComponent();

            // With web tools switched off the constructor stops here, before subscribing to handle
            // events, so no browser is ever built and label1 shows the reason instead of the
            // loading bar.
            if (GlobalFormObjects.ClientSettings?.ОтключитьВеб ?? false)
            {
                pageLoadingBar.Visible = false;
                label1.Text = "Веб-инструменты отключены в настройках";
                return;
            }
            label1.Visible = false;

            // AddBrowser reads _designMode, so it must be set before the first AddBrowser call
            // below.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            // AddBrowser runs both here and on every HandleCreated; its null check keeps a single
            // browser, and after RemoveBrowser a new one is built at _lastAddress.
            HandleCreated += (sender, args) => AddBrowser();
            HandleDestroyed += (sender, args) => RemoveBrowser();
            AddBrowser();
        }

        /// <summary>
        /// A handler set here or in SetLifeSpanHandler applies to the current browser only; a
        /// browser rebuilt by AddBrowser gets CefLifeSpanHandler again and no custom menu handler.
        /// </summary>
        public void SetContextMenuHandler(IContextMenuHandler contextMenuHandler)
        {
            if (_browser == null) return;
            _browser.MenuHandler = contextMenuHandler;
        }

        public void SetLifeSpanHandler(ILifeSpanHandler lifeSpanHandler)
        {
            if (_browser == null) return;
            _browser.LifeSpanHandler = lifeSpanHandler;
        }

        public void ReloadPage()
        {
            if (_browser == null) return;
            // Any load in progress is stopped before Reload starts a new one.
            _browser.Stop();
            _browser.Reload();
        }

        public void SetZoomLevel(double zoomLevel)
        {
            if (_browser == null) return;
            _browser.SetZoomLevel(zoomLevel);
        }

        /// <summary>
        /// Масштабируем браузерную страницу. По умолчанию CEF == IE, что неудобно.
        /// Функция масштабирует до чего-то более читабельного.
        /// https://magpcss.org/ceforum/viewtopic.php?f=10&t=14451
        /// </summary>
        public void SetZoomLevel()
        {
            if (_browser == null) return;
            var zoomPercentage = GlobalFormObjects.ClientSettings.WebZoomPercent;
            // Exactly 100 maps to level 0, the CEF default, instead of the formula's value of
            // about 0.03.
            if (zoomPercentage == 100)
            {
                _browser.SetZoomLevel(0);
            }
            else
            {
                var factor = (double)zoomPercentage;
                // The percentage is clamped to 20..1000 before the logarithm, so zero or negative
                // settings never reach Log.
                factor = Min(1000, factor);
                factor = Max(20, factor);
                // Natural logarithm: 150 % gives 5.4615 × 5.0106 − 25.12 ≈ 2.25 and 20 % gives
                // about −8.76, while percentages above about 620 exceed 10 and are clamped below.
                var level = 5.46149645 * Log(factor) - 25.12;
                level = Min(10, level);
                level = Max(-10, level);
                _browser.SetZoomLevel(level);
            }
        }

        public void SendMessage(string topic, object message)
        {
            // The message goes through _net2JsLink, which holds the browser registered by the last
            // AddBrowser.
            if (_browser == null) return;
            _net2JsLink.SendMessage(topic, message);
        }

        #region Пользовательские методы
        /// <summary>
        /// These navigation methods act on the underlying CEF browser and do nothing while no
        /// browser exists.
        /// </summary>
        public void GoBack()
        {
            GetBrowser()?.GoBack();
        }

        public void GoForward()
        {
            GetBrowser()?.GoForward();
        }

        public void Reload(bool ignoreCache = false)
        {
            GetBrowser()?.Reload(ignoreCache);
        }

        /// <summary>
        /// Raised through Invoke after the loading bar is updated, with empty args; the new state
        /// is read from CanGoBack, CanGoForward or Address.
        /// </summary>
        public event EventHandler LoadingStateChanged;
        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        #endregion

        #region Свойства
        public bool CanGoBack => _browser?.CanGoBack ?? false;
        public bool CanGoForward => _browser?.CanGoForward ?? false;
        public string Address => _browser?.Address;
        #endregion

        #region Методы ChromiumWebBrowserBase
        public void LoadUrl(string url)
        {
            _browser?.LoadUrl(url);
        }

        public Task<LoadUrlAsyncResponse> LoadUrlAsync(string url)
        {
            // Without a browser this returns an already completed task whose result is null, so
            // callers must check the response.
            return _browser?.LoadUrlAsync(url) ?? Task.FromResult<LoadUrlAsyncResponse>(null);
        }
        #endregion

        private void _js2NetLink_MessageReceived(object sender, Js2NetMessage e)
        {
            // Invoke blocks the calling thread until subscribers on the control's thread finish.
            Invoke(new MethodInvoker(() =>
            {
                MessageReceived?.Invoke(this, e);
            }));
        }

        /// <summary>
        /// Добавляет CEF-виджет и запускает всякую ерунду
        /// </summary>
        private void AddBrowser()
        {
            // In design mode a placeholder label is added and no CEF browser is created.
            if (_designMode)
            {
                var label = new Label { Text = "CEF browser disabled in design mode" };
                Controls.Add(label);
                return;
            }

            // Only one browser at a time, and no retry after a failed creation.
            if (_browser != null || _browserInitializationFailed) return;
            try
            {
                // _lastAddress is null on the first build and holds the last reported address when
                // the browser is rebuilt after handle re-creation.
                _browser = new ChromiumWebBrowser(_lastAddress);
            }
            catch (Exception e)
            {
                // On failure the error is shown once, the loading bar is hidden and a label takes
                // the browser's place.
                Tools.ExceptionDialog.ShowException(e, "Ошибка при создании браузера", null);
                _browserInitializationFailed = true;
                _browser = null;
                pageLoadingBar.Visible = false;
                var label = new Label { Text = "Ошибка при создании браузера", AutoSize = true };
                Controls.Add(label);
                return;
            }

            _browser.DownloadHandler = new WindowsCefDownloadHandler();
            _browser.LifeSpanHandler = new CefLifeSpanHandler();
            _browser.KeyboardHandler = _keyboardHandler;
            _browser.RequestHandler = new CostsCefRequestHandler();
            _browser.AddressChanged += _browser_AddressChanged;
            _browser.LoadError += OnLoadError;
            _browser.LoadingStateChanged += OnLoadingStateChanged;

            // Each rebuild registers the shared link objects with the new browser; the
            // MessageReceived subscription is balanced by the unsubscription in RemoveBrowser.
            _js2NetLink.Register(_browser);
            _net2JsLink.Register(_browser);
            _js2NetLink.MessageReceived += _js2NetLink_MessageReceived;

            Controls.Add(_browser);
        }

        private void _browser_AddressChanged(object sender, AddressChangedEventArgs e)
        {
            // The address is saved before the event is re-raised, so a rebuild after handle
            // re-creation reopens it.
            _lastAddress = e.Address;
            Invoke(new MethodInvoker(() =>
            {
                AddressChanged?.Invoke(this, e);
            }));
        }

        /// <summary>
        /// Убирает CEF-виджет
        /// </summary>
        private void RemoveBrowser()
        {
            // Event unsubscription and closing come before Dispose, and _browser is cleared last
            // so the next HandleCreated can build a fresh browser.
            if (_browser == null) return;
            _js2NetLink.MessageReceived -= _js2NetLink_MessageReceived;
            // Passing true forces the close, so the page cannot cancel it with an unload prompt.
            _browser.GetBrowser().CloseBrowser(true);
            Controls.Remove(_browser);
            _browser.LoadingStateChanged -= OnLoadingStateChanged;
            _browser.AddressChanged -= _browser_AddressChanged;
            _browser.LoadError -= OnLoadError;
            _browser.Dispose();
            _browser = null;
        }

        private void OnLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            // Each finished load reapplies the configured zoom percentage, so a changed setting
            // takes effect on the next load or reload.
            if (!e.IsLoading) SetZoomLevel();
            Invoke(new MethodInvoker(() =>
            {
                // The bar is visible only while a page loads.
                pageLoadingBar.Visible = e.IsLoading;
                LoadingStateChanged?.Invoke(this, EventArgs.Empty);
            }));
        }

        /// <summary>
        /// Если ошибки не устраняются, например, отсутствие сервиса
        /// </summary>
        private void OnLoadError(object sender, LoadErrorEventArgs e)
        {
            // Errors are ignored once the browser has been removed.
            if (_browser == null) return;
            if (e.ErrorCode == CefErrorCode.Aborted) return; // При закрытии HTML страницы также возникает эта ошибка
            MessageBox.Show(string.Format("Ошибка: {0}({1})\nURL: {2}", e.ErrorText, e.ErrorCode, e.FailedUrl),
                "Ошибка загрузки страницы", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Underlying CEF browser object, or null when the control has no browser.
        /// </summary>
        private IBrowser GetBrowser()
        {
            return _browser?.GetBrowser();
        }
    }
}
