// Stands in for CefSharp.WinForms.ChromiumWebBrowser: a plain control that keeps the address it is sent to,
// with back/forward history, shows it as text and raises the browser's events; no page is rendered.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly List<string> _history = new List<string>();
        private int _current = -1;
        private string _pending;
        private readonly Browser _browser;

        public ChromiumWebBrowser(string address = null)
        {
            _browser = new Browser(this);
            JavascriptObjectRepository = new ObjectRepository();
            _pending = string.IsNullOrEmpty(address) ? null : address;
            Address = address;
            Dock = DockStyle.Fill;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public IContextMenuHandler MenuHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }

        public string Address { get; private set; }
        public bool IsLoading { get; private set; }
        public bool CanGoBack => _current > 0;
        public bool CanGoForward => _current >= 0 && _current < _history.Count - 1;
        public double ZoomLevel { get; internal set; }
        public IJavascriptObjectRepository JavascriptObjectRepository { get; }

        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<LoadErrorEventArgs> LoadError;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public IBrowser GetBrowser() => _browser;

        /// <summary>Goes to the address; before the control has a window the load waits for it.</summary>
        public void LoadUrl(string url)
        {
            if (!IsHandleCreated)
            {
                _pending = url;
                Address = url;
                return;
            }
            Navigate(url, true);
        }

        public Task<LoadUrlAsyncResponse> LoadUrlAsync(string url)
        {
            if (!IsHandleCreated)
            {
                LoadUrl(url);
                return Task.FromResult(new LoadUrlAsyncResponse(CefErrorCode.None, 0));
            }
            return Task.FromResult(Navigate(url, true));
        }

        public void Stop()
        {
            if (IsLoading)
                SetLoading(false);
        }

        public void Reload()
        {
            if (_current >= 0)
                Navigate(_history[_current], false);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_pending != null)
            {
                var url = _pending;
                _pending = null;
                Navigate(url, true);
            }
        }

        /// <summary>
        /// In this stub navigation is synchronous: nothing is fetched, and a valid absolute URI
        /// always succeeds at once with status 200. LoadUrlAsync therefore hands back a task that
        /// has already finished, unlike CefSharp, where the task completes only when the page load
        /// ends.
        /// </summary>
        private LoadUrlAsyncResponse Navigate(string url, bool addToHistory)
        {
            SetLoading(true);
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                LoadError?.Invoke(this, new LoadErrorEventArgs(_browser, null, CefErrorCode.InvalidUrl, "Invalid URL", url));
                SetLoading(false);
                return new LoadUrlAsyncResponse(CefErrorCode.InvalidUrl, 0);
            }

            if (IsCancelled(uri.AbsoluteUri))
            {
                LoadError?.Invoke(this, new LoadErrorEventArgs(_browser, null, CefErrorCode.Aborted, "Request cancelled", uri.AbsoluteUri));
                SetLoading(false);
                return new LoadUrlAsyncResponse(CefErrorCode.Aborted, 0);
            }

            if (addToHistory)
            {
                if (_current < _history.Count - 1)
                    _history.RemoveRange(_current + 1, _history.Count - _current - 1);
                _history.Add(uri.AbsoluteUri);
                _current = _history.Count - 1;
            }
            SetAddress(uri.AbsoluteUri);
            SetLoading(false);
            return new LoadUrlAsyncResponse(CefErrorCode.None, 200);
        }

        /// <summary>Asks the request handler whether this navigation may go ahead.</summary>
        private bool IsCancelled(string url)
        {
            if (RequestHandler == null)
                return false;
            var request = new Request(url);
            bool disableDefault = false;
            // The frame, initiator and callback are passed as null here. A handler that returns
            // ContinueAsync therefore goes ahead at once in this stub, whereas CefSharp holds the
            // request until the callback is continued.
            var resourceHandler = RequestHandler.GetResourceRequestHandler(this, _browser, null, request, true, false, null, ref disableDefault);
            return resourceHandler != null
                   && resourceHandler.OnBeforeResourceLoad(this, _browser, null, request, null) == CefReturnValue.Cancel;
        }

        internal void GoTo(int index)
        {
            if (index < 0 || index >= _history.Count)
                return;
            _current = index;
            Navigate(_history[index], false);
        }

        internal int Current => _current;

        private void SetAddress(string address)
        {
            Address = address;
            Invalidate();
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(this, address));
        }

        private void SetLoading(bool loading)
        {
            IsLoading = loading;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(_browser, CanGoBack, CanGoForward, loading));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            var text = "Встроенный браузер недоступен в этой сборке." + Environment.NewLine + "Адрес: " + (Address ?? string.Empty);
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(8, 8, Math.Max(0, Width - 16), Math.Max(0, Height - 16)),
                ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top);
        }

        private sealed class Browser : IBrowser
        {
            private readonly ChromiumWebBrowser _owner;

            internal Browser(ChromiumWebBrowser owner)
            {
                _owner = owner;
            }

            public bool CanGoBack => _owner.CanGoBack;
            public bool CanGoForward => _owner.CanGoForward;

            public void GoBack() => _owner.GoTo(_owner.Current - 1);

            public void GoForward() => _owner.GoTo(_owner.Current + 1);

            public void Reload(bool ignoreCache = false) => _owner.Reload();

            /// <summary>
            /// In this stub CloseBrowser only clears the loading flag and leaves the control
            /// usable, unlike CefSharp, where it closes the browser.
            /// </summary>
            public void CloseBrowser(bool forceClose) => _owner.Stop();
        }

        private sealed class Request : IRequest
        {
            internal Request(string url)
            {
                Url = url;
            }

            public string Url { get; }
        }

        private sealed class ObjectRepository : IJavascriptObjectRepository
        {
            private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();

            public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
            {
                if (_objects.ContainsKey(name))
                    throw new ArgumentException("An object is already bound under the name " + name, nameof(name));
                _objects[name] = objectToBind;
            }

            public bool IsBound(string name) => _objects.ContainsKey(name);

            public bool UnRegister(string name) => _objects.Remove(name);
        }
    }
}

namespace CefSharp.WinForms.Internals
{
    /// <summary>Placeholder: the namespace is imported but nothing in it is used.</summary>
    internal static class Placeholder
    {
    }
}
