/*
 * Adds a filtered GetAll to the generic UploadTask repository, and it runs in the caller's unit of
 * work.
 */
using System.Collections.Generic;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Domain;

namespace Costs.Server.Repositories.EisUploads
{
    public interface IUploadTaskRepository : IRepository<UploadTask>
    {
        IList<UploadTask> GetAll(IUnitOfWork uow, UploadTaskFilter filter);
    }
}
