/*
 * Serves upload tasks over HTTP: it lists a user's tasks, returns the stored request or response
 * document as bytes, and saves tasks. Each read or write opens its own unit of work from the
 * inherited factory and disposes it before returning. Lists go to the repository with an
 * UploadTaskFilter. A document body is found in two steps: first a hash from the task record, then
 * the bytes from the file storage service by that hash. Post and Put share one save path, which
 * refuses a task without request document info and saves it inside a new transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Http;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.NetUtils;
using Costs.Server.Core.BackendServices.FileStore;
using Costs.Server.Repositories.EisUploads;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/uploadtask")]
    public class UploadTaskController : UowControllerBase
    {
        private readonly IUploadTaskRepository repository;
        private readonly IFileStorageService fileStorageService;

        public UploadTaskController(IUploadTaskRepository repository, IUnitOfWorkFactory uowFactory, IFileStorageService fileStorageService)
            : base(uowFactory)
        {
            this.repository = repository;
            this.fileStorageService = fileStorageService;
        }

        [HttpGet, Route("GetRecent"), CostsActionLogging(CostsActionLoggablePolicy.None)]
        public IList<UploadTask> GetRecent(string userId)
        {
            // Dates and states stay null, so the filter sets only the user. What a null criterion
            // means is decided by the repository's GetAll.
            UploadTaskFilter p = new UploadTaskFilter();
            p.StartDate = null;
            p.EndDate = null;
            p.UploadTaskStates = null;
            p.UserId = userId;
            return DoRequest(p);
        }
		
        [HttpGet, Route("GetUnsent"), CostsActionLogging(CostsActionLoggablePolicy.None)]
		public IList<UploadTask> GetUnsent(string userId)
		{
			UploadTaskFilter p;
			UploadTaskFilter x = new UploadTaskFilter();
            // Limits the list to two states, packed by UploadTaskFilter.PackStates into the form
            // the filter stores.
            x.UploadTaskStates = UploadTaskFilter.PackStates(new UploadTaskState[2]
            {
                UploadTaskState.WaitToRun,
                UploadTaskState.SucceedOptCreateNotifications
            });
			x.UserId = userId;
			p = x;
			return DoRequest(p);
		}
		
        [HttpGet, Route("content"), CostsActionLogging(CostsActionLoggablePolicy.None)]
		public byte[] GetRequestDocBody(int taskId, UploadTaskContentKind content)
		{
			// A null hash covers three cases: a missing task, a missing document info, or a
			// content kind that is not handled. The endpoint then returns null without opening
			// storage.
			string speicalDocumentHash = GetDocumentHash(taskId, content);
			if (speicalDocumentHash == null)
			{
                return null;
			}
			// The storage stream is copied whole into memory and then disposed by the using block,
			// so the caller gets a byte array that does not depend on the stream.
			using (Stream fileBody = fileStorageService.GetFileBodyByHash(speicalDocumentHash))
			{
				MemoryStream memoryStream = new MemoryStream();
				fileBody.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}
		
		private string GetDocumentHash(int taskId, UploadTaskContentKind content)
		{
            // The unit of work lives only for the lookup; only the hash string leaves it.
            using (IUnitOfWork uow = uowFactory.Create())
			{
				UploadTask entity = repository.Get(uow, taskId);
				switch (content)
				{
					case UploadTaskContentKind.Request:
					    // Null-conditional access makes an unknown task id return null instead of
					    // throwing.
					    return entity?.RequestDocumentInfo?.Hash;
					case UploadTaskContentKind.Response:
					    return entity?.ResponseContentInfo?.Hash;
					default:
					    return null;
				}
			}
		}

        [HttpPost, Route("write")]
        public UploadTask Post(UploadTask task)
        {
            return AddOrUpdate(task);
        }

        /// <summary>
        /// Save or update upload task
        /// </summary>
        [HttpPut, Route("update")]
		public UploadTask Put(UploadTask task)
		{
			return AddOrUpdate(task);
		}
		
		private IList<UploadTask> DoRequest(UploadTaskFilter filter)
		{
            using (IUnitOfWork uow = uowFactory.Create())
            {
                IList<UploadTask> tasks = repository.GetAll(uow, filter);
                if (tasks != null && tasks.Count > 0)
                {
                    CostsJsonSerializer.Serialize(tasks);
                }
                return tasks;
            }
		}
		
		private UploadTask AddOrUpdate(UploadTask task)
		{
			// Post and Put both come here, so creating and updating need the same thing: a task
			// without RequestDocumentInfo is refused with a general exception before any unit of
			// work is opened.
			if (task == null || task.RequestDocumentInfo == null)
			{
                throw new Exception("task == null || task.RequestDocumentInfo == null");
			}
            using (IUnitOfWork uow = uowFactory.Create())
			{
				using (IGenericTransaction genericTransaction = BeginTransaction(TransactionMode.New))
				{
					// The repository decides between insert and update. The entity it returns, not
					// the argument, goes back to the client.
					UploadTask result = repository.SaveOrUpdateDetached(uow, task);
					// The transaction is committed and the unit of work flushed before the result
					// is returned, all inside using blocks that dispose both.
					genericTransaction.Commit();
					uow.Flush();
					return result;
				}
			}
		}
    }
}
