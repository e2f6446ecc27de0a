using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebInstruments.Browser
{
    /// <summary>
    /// Opens the built-in browser in a tab, on an empty page; the user types the address.
    /// </summary>
    public class BrowserPresenter : IRunable
    {
        private const string HomeUri = "about:blank";

        public void Run()
        {
            var view = new BrowserView();
            view.OpenUrl(HomeUri, HomeUri);
            view.ShowInTab();
        }
    }
}
