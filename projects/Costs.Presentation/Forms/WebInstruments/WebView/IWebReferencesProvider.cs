/*
 * Bundles the handler, auth service, utility service and base address that web views need. A
 * consumer then takes one provider instead of four separate dependencies.
 */
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
	public interface IWebReferencesProvider
	{
		IЗакупкаИзНМЦКМедВебаHandler ЗакупкаИзНмцкМедВебаHandler { get; }

		ICostsAuthService CostsAuthService { get; }

		IUtilityService UtilityService { get; }

		string EEOnlineBaseUrl { get; }
	}
}
