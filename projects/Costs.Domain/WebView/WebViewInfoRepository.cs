/*
 * Maps each web view kind to its title and redirect path. The constructor fills a dictionary once,
 * and GetWebViewInfo reads it. The shared Default instance holds the built-in list, and other
 * instances can be built from any sequence of infos.
 */
using System.Collections.Generic;

namespace Costs.Domain.WebView;

/// <summary>
/// The web views the client and the server's web frame know, by kind.
/// </summary>
public class WebViewInfoRepository
{
    /// <summary>
    /// This one static instance is shared by every caller. A new view needs an entry here with a
    /// kind not yet listed.
    /// </summary>
    public static readonly WebViewInfoRepository Default = new WebViewInfoRepository(new[]
    {
        new WebViewInfo(WebViewKind.ФормированиеЗакупок, "Формирование закупок", "/app/purchase-forming"),
        new WebViewInfo(WebViewKind.Скп, "Сроки и календарь закупок", "/app/skp"),
        new WebViewInfo(WebViewKind.Скп223, "Сроки и календарь закупок по 223-ФЗ", "/app/skp223"),
        new WebViewInfo(WebViewKind.ПроверкаКонтрагента, "Проверка контрагента", "/app/counterparty-check"),
        new WebViewInfo(WebViewKind.ПоискДок, "Поиск документации", "/app/doc-search"),
        new WebViewInfo(WebViewKind.Окпд, "Классификатор ОКПД2", "/app/okpd"),
        new WebViewInfo(WebViewKind.НмцкОхрана, "НМЦК на услуги охраны", "/app/nmck/guard"),
        new WebViewInfo(WebViewKind.НмцкМедИзделия, "НМЦК на медицинские изделия", "/app/nmck/med"),
        new WebViewInfo(WebViewKind.НмцкЛп, "НМЦК на лекарственные препараты", "/app/nmck/drugs"),
        new WebViewInfo(WebViewKind.НмцкГсм, "НМЦК на ГСМ", "/app/nmck/fuel"),
        new WebViewInfo(WebViewKind.НмцкАнализРынка, "НМЦК методом анализа рынка", "/app/nmck/market"),
        new WebViewInfo(WebViewKind.ИИЭкспертПоЗакону, "ИИ-эксперт по закону", "/app/ai-expert"),
        new WebViewInfo(WebViewKind.СуммаПрописьюИндс, "Сумма прописью и НДС", "/app/sum-in-words"),
    });

    private readonly Dictionary<WebViewKind, WebViewInfo> _byKind = new Dictionary<WebViewKind, WebViewInfo>();

    public WebViewInfoRepository(IEnumerable<WebViewInfo> infos)
    {
        // Assigning through the indexer means a repeated kind does not throw, and the later entry
        // replaces the earlier one.
        foreach (var info in infos)
            _byKind[info.Kind] = info;
    }

    /// <summary>
    /// null for a kind no view is known for (Unknown).
    /// </summary>
    public WebViewInfo GetWebViewInfo(WebViewKind kind)
    {
        // TryGetValue avoids the KeyNotFoundException that the indexer would throw for a missing
        // kind.
        return _byKind.TryGetValue(kind, out var info) ? info : null;
    }
}
