/*
 * Resolves one КТРУ code through an injected search service. The constructor takes the
 * external-service interface but keeps it only as its IПоискКТРУService base.
 */
using System.Net.Http.Headers;
using System.Xml.Serialization;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ExternalServices.Services;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Mirivex.Clr;
using System.Net.Http;
using Costs.Domain.Interfaces;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class КтруLookupServerSideService : IКтруLookupService
	{
		private readonly IПоискКТРУService поискКТРУService;

		public КтруLookupServerSideService(IКТРУExternalService поискКТРУService)
		{
			this.поискКТРУService = поискКТРУService;
		}

		public КТРУ LookupКтруByCode(string code)
		{
			// The second argument is false, which in the shown implementations means
			// characteristics are not requested.
			return поискКТРУService.FindByCode(code, false);
		}
	}
}
