/*
 * Reports whether at least one customer exists. It counts through the repository on a new unit of
 * work, inside a transaction opened in Inherits mode. The transaction is committed before the
 * result is returned, and using blocks dispose both the transaction and the unit of work.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.Domain;
using Mirivex.Domain;
using Mirivex;
using Costs.Server;
using Costs.Server.Security;
using NHibernate.Linq;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ЗаказчикEx")]
    public class ЗаказчикExController : CostsControllerBase
    {
        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IЗаказчикRepository _repository;

        public ЗаказчикExController(IUnitOfWorkFactory uowFactory, IЗаказчикRepository repository)
        {
            _uowFactory = uowFactory;
            _repository = repository;
        }

        [HttpGet, Route("Exists")]
        public bool Exists()
        {
            using (IUnitOfWork uow = _uowFactory.Create())
            {
                using (IGenericTransaction genericTransaction = uow.BeginTransaction(TransactionMode.Inherits))
                {
                    bool result = _repository.GetCount(uow) > 0;
                    genericTransaction.Commit();
                    return result;
                }
            }
        }
    }
}
