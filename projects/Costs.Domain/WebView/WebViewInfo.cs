namespace Costs.Domain.WebView;

/// <summary>
/// What a web view shows: its tab title and the page the online service opens after sign-in.
/// </summary>
public class WebViewInfo
{
    public WebViewInfo(WebViewKind kind, string title, string redirectUri)
    {
        Kind = kind;
        Title = title;
        RedirectUri = redirectUri;
    }

    public WebViewKind Kind { get; }

    public string Title { get; }

    public string RedirectUri { get; }
}
