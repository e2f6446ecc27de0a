using System;

namespace Costs.Domain.WebView;

public static class WebViewStartUriBuilder
{
    public static string BuildEedSignInUri(string eeOnlineBaseUrl, Guid  userId, string redirectUri, string query)
    {
        var q2 = AppendQueryParameters(redirectUri, query);
        // The redirect URI and its appended query are escaped as one value, so any '&' in them
        // stays part of the redirect target.
        return eeOnlineBaseUrl.TrimEnd('/') + "/app/signin/eed" + userId.ToString("N") + "?headerHidden=1&mainMenuHidden=1&redirectUri=" + Uri.EscapeDataString(q2);
    }

    public static string AppendQueryParameters(string startUrl, string query)
    {
        if (string.IsNullOrEmpty(query))
            return startUrl;
        // The separator follows any '?' already in the URL, so "a?x=1" with "y=2" gives
        // "a?x=1&y=2".
        return startUrl + (startUrl.Contains("?") ? "&" : "?") + query;
    }
}
