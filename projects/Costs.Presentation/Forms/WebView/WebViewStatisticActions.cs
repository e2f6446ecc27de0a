/*
 * Six web view actions: refresh, transfer, return, home, backward and run.
 */
namespace Costs.Presentation.Forms.WebView
{
    public enum WebViewStatisticActions
    {
        Refresh,
        Transfer,
        Return,
        Home,
        Backward,
        Run
    }
}
