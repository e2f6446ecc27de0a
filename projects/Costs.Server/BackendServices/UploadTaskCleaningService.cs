/*
 * Deletes old upload tasks in a single transaction. It takes the current time from the injected
 * date-time source and asks the repository for tasks matching a filter whose EndDate is 100 days
 * earlier. It then deletes and logs each returned task and commits once at the end.
 */
using Costs.Server.Repositories.EisUploads;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.BackendServices
{
    class UploadTaskCleaningService : IUploadTaskCleaningService
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly IUploadTaskRepository _uploadTaskRepository;
        private readonly IDateTimeSource _dateTimeSource;
        private readonly ILog _log;

        public UploadTaskCleaningService(
            IUnitOfWorkFactory unitOfWorkFactory, 
            IUploadTaskRepository uploadTaskRepository, 
            IDateTimeSource dateTimeSource,
            ILog log)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _uploadTaskRepository = uploadTaskRepository;
            _dateTimeSource = dateTimeSource;
            _log = log;
        }

        public void DeleteOldUploadTasks()
        {
            var now = _dateTimeSource.GetDateTime();
            // The cutoff comes from the injected source rather than the system clock, so it is
            // always exactly 100 days before whatever time that source reports.
            var dateFrom = now.AddDays(-100);
            using (var session = _unitOfWorkFactory.Create())
            {
                using (var tx = session.BeginTransaction())
                {
                    foreach (var uploadTask in _uploadTaskRepository.GetAll(session,
                        new UploadTaskFilter { EndDate = dateFrom }))
                    {
                        _uploadTaskRepository.Delete(session, uploadTask);
                        _log.Debug("Удалена устаревшая задача {0}", uploadTask);
                    }
                    // Deletes become durable only here; if the query or any delete throws, control
                    // leaves the using block before this point and nothing is committed.
                    tx.Commit();
                }
            }
        }
    }
}
