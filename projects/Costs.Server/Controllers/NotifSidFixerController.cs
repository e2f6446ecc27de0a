/*
 * Exposes one POST endpoint that hands a notice's specifications and registry number to an
 * injected checking service and returns its result unchanged; the controller keeps no state beyond
 * that service reference.
 */
using System.Web.Http;
using System.Net.Http;
using Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения;
using Costs.Server.SidFix;
using Costs.Server.Core;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/NotifSidFixer")]
	public class NotifSidFixerController : CostsControllerBase
	{
		private readonly ПроверкаАктуальностиСидовСпецификацийИзвещенияService проверкаАктуальностиСпецификацийИзвещенияService;

		public NotifSidFixerController(ПроверкаАктуальностиСидовСпецификацийИзвещенияService проверкаАктуальностиСпецификацийИзвещенияService)
		{
			this.проверкаАктуальностиСпецификацийИзвещенияService = проверкаАктуальностиСпецификацийИзвещенияService;
		}

		/// <summary>
		/// The posted args must not be null, because its members are read without a check.
		/// </summary>
		[HttpPost]
		[Route("checkSpecifications")]
		public РезультатПроверкиСидовСпецификацийИзвещения ПроверитьСпецификации(ПроверкаАктуальностиСидовСпецификацийИзвещенияArgs args)
		{
			// Checks the notice's specification identifiers against its registry number.
			return проверкаАктуальностиСпецификацийИзвещенияService
				.Проверить(args.Спецификации, args.РеестровыйНомер);
		}
	}
}
