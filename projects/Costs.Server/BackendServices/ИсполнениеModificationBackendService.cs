/*
 * Updates three execution-tracking fields of an existing ИнформацияОбИсполнении record through the
 * NHibernate session behind the unit of work. It reports success with the record's version, or
 * failure with a message. The record is loaded by id inside a transaction, changed, updated and
 * committed; a missing record ends the transaction without a commit.
 */
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.BackendServices
{
    public class ИсполнениеModificationBackendService : IИсполнениеModificationService
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public ИсполнениеModificationBackendService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        public ИнформацияОбИсполненииUpdateResult UpdateИнформацияОбИсполнении(ИнформацияОбИсполненииUpdateParams parameters)
        {
            var id = parameters.ИнформацияОбИсполненииId;

            var result = new ИнформацияОбИсполненииUpdateResult { ИнформацияОбИсполненииId = id };

            // The unit of work must be an NHUnitOfWork, because the raw NHibernate session and its
            // LINQ Query are needed here.
            using (var uow = _unitOfWorkFactory.Create() as NHUnitOfWork)
            {
                var session = uow.Session;

                using (var tx = session.BeginTransaction())
                {
                    var und = session.Query<ИнформацияОбИсполнении>().Where(x => x.Id == id).FirstOrDefault();

                    if (und == null)
                    {
                        // Returning from inside the using blocks disposes the transaction without
                        // Commit; the error result carries only the message and Success false.
                        return Error($"Не найден объект {nameof(ИнформацияОбИсполнении)} #{parameters.ИнформацияОбИсполненииId}");
                    }
                    else
                    {
                        und.НомерИсполненияВРамкахЭтапа = parameters.НомерВРамкахЭтапа;
                        und.ВремяПостановкиВОчередьUtc = parameters.ВремяПостановкиВОчередьUtc;
                        und.ИсполнениеЗавершено = parameters.ИсполнениеЗавершено;
                        session.Update(und);

                        tx.Commit();

                        // Read after Commit, so the result reports the version as it stands once
                        // the commit has flushed the update.
                        result.ИнформацияОбИсполненииVersion = und.Version;
                        result.Success = true;
                    }
                }

                return result;
            }
        }

        private ИнформацияОбИсполненииUpdateResult Error(string s)
        {
            var result = new ИнформацияОбИсполненииUpdateResult();
            result.Success = false;
            result.ErrorMessages = new[] { s };
            return result;
        }
    }
}
