/*
 * Gives WorkingPlace entities the generic entity controller's endpoints, plus a validator in the
 * base that checks WorkingPlaceGUID is unique, using the same repository.
 */
using System.Net.Http;
using Costs.Domain;
using Costs.Infrastructure.Repositories;
using Mirivex;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
	public class WorkingPlaceController : EntityController<WorkingPlace>
	{
		private readonly IWorkingPlaceRepository repository;

		public WorkingPlaceController(IUnitOfWorkFactory uow, IWorkingPlaceRepository repository, ILog log)
            : base(uow, repository, new УникальностьValidator<WorkingPlace>(repository, false, x => x.WorkingPlaceGUID), log)
		{
			this.repository = repository;
		}
	}
}
