/*
 * Holds the procurement handlers, the auth and utility services and the base web address that a
 * web presenter reads. Everything is set once through the constructor and exposed through get-only
 * properties.
 */
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;

namespace Costs.Presentation.Forms.WebView
{
	public class WebReferencesProvider: IWebReferencesProvider
	{
		public IЗакупкаИзНМЦКВебаHandler ЗакупкаИзНмцкВебаHandler { get;  }
		public IЗакупкаИзНМЦКЛекарстваВебаHandler ЗакупкаИзНмцкЛекарстваВебаHandler { get; }
		public IЗакупкаИзНМЦКМедВебаHandler ЗакупкаИзНмцкМедВебаHandler { get; }
		public IЗакупкаИзФормированиеЗакупкиHandler ЗакупкаИзПланированияЗакупкиHandler { get; }
		public ICostsAuthService CostsAuthService { get; }
		public IUtilityService UtilityService { get; }
		/// <summary>
		/// The presenter prefixes this to both its home path and its sign-in path.
		/// </summary>
		public string EEOnlineBaseUrl { get;  }

		/// <summary>
		/// Arguments are stored exactly as given, with no null checks, so a missing dependency
		/// surfaces only when a presenter uses it.
		/// </summary>
		public WebReferencesProvider(IЗакупкаИзНМЦКВебаHandler закупкаИзНмцкВебаHandler, IЗакупкаИзНМЦКЛекарстваВебаHandler закупкаИзНмцкЛекарстваВебаHandler, IЗакупкаИзНМЦКМедВебаHandler закупкаИзНмцкМедВебаHandler, IЗакупкаИзФормированиеЗакупкиHandler закупкаИзПланированияЗакупкиHandler, ICostsAuthService costsAuthService, IUtilityService utilityService, string eeOnlineBaseUrl)
		{
			ЗакупкаИзНмцкВебаHandler = закупкаИзНмцкВебаHandler;
			ЗакупкаИзНмцкЛекарстваВебаHandler = закупкаИзНмцкЛекарстваВебаHandler;
			ЗакупкаИзНмцкМедВебаHandler = закупкаИзНмцкМедВебаHandler;
			ЗакупкаИзПланированияЗакупкиHandler = закупкаИзПланированияЗакупкиHandler;
			CostsAuthService = costsAuthService;
			UtilityService = utilityService;
			EEOnlineBaseUrl = eeOnlineBaseUrl;
		}
	}
}
