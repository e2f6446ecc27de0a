/*
 * Exposes services through get-only properties: three НМЦК purchase handlers, a planning handler,
 * authentication and utility services, and a base URL string. The property named
 * ЗакупкаИзПланированияЗакупкиHandler is typed as IЗакупкаИзФормированиеЗакупкиHandler.
 */
using Avira.FileDownloader;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;

namespace Costs.Presentation.Forms.WebView
{
    public interface IWebReferencesProvider
    {
        IЗакупкаИзНМЦКВебаHandler ЗакупкаИзНмцкВебаHandler { get; }
        IЗакупкаИзНМЦКЛекарстваВебаHandler ЗакупкаИзНмцкЛекарстваВебаHandler { get; }
        IЗакупкаИзНМЦКМедВебаHandler ЗакупкаИзНмцкМедВебаHandler { get; }
        IЗакупкаИзФормированиеЗакупкиHandler ЗакупкаИзПланированияЗакупкиHandler { get; }
        ICostsAuthService CostsAuthService { get; }
        IUtilityService UtilityService { get; }
        string EEOnlineBaseUrl { get; }
    }
}
