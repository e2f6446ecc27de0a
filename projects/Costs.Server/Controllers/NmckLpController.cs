using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Web.Http;
using Costs.Server.Core;


namespace Costs.Server.Controllers
{
	/// <summary>
	/// Контроллер для связи клиента и сервера для расчета нмцк лп
	/// </summary>
	[RoutePrefix("api/NmckLp")]
	public class NmckLpController : EntityController<РасчетНмцкЛпDto>
	{
		/// <summary>
		/// Saved entities are never checked, because every object passes the dummy validator.
		/// </summary>
		public NmckLpController(IUnitOfWorkFactory uowFactory, IRepository<РасчетНмцкЛпDto> repository, ILog log) : base(uowFactory, repository, new DummyValidator<РасчетНмцкЛпDto>(), log)
		{

		}
	}
}
