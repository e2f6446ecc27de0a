/*
 * Drives one UploadTask through a single exchange with the upload service. For a first upload it
 * fetches the document, and for a result poll it reuses the stored reference id. It sends the
 * request through IEisUploadService and applies the reply back onto the task. The task is changed
 * in place, so callers read its state afterwards.
 */
using System;
using System.Threading.Tasks;
using System.Xml;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.Upload
{
    public class UploadClient
    {
        private readonly UploadClientSettings settings;
        private readonly ILog log;
        private readonly IEisUploadService eisUploadService;
		private readonly UploadTaskProcessingService uploadTaskProcessingService;

		public UploadClient(UploadClientSettings settings,
            ClientApi.ExternalServices.Interfaces.IFileService fileService,
            ILog log, IEisUploadService eisUploadService,
            ClientApi.ServerInteraction.Services.IUploadTaskService uploadTaskService)
        {
            this.settings = settings ?? throw new ArgumentNullException("settings");
            this.log = log ?? throw new ArgumentNullException("log");
            this.eisUploadService = eisUploadService ?? throw new ArgumentNullException("eisUploadService");
	        // The processing service is built here from the file and task services rather than
	        // injected; those two arguments are not null-checked in this constructor.
	        this.uploadTaskProcessingService = new UploadTaskProcessingService(fileService, log, uploadTaskService);
        }

        public void Send(UploadTask task)
		{
            var request = new EisUploadRequest
            {
                Закон = task.Закон,
                UploadClientSettings = settings,
		        Phase = task.IsUploadedAndNeedDownloadProtocol ? EisUploadPhase.PollResultRequest : EisUploadPhase.Upload,
            };
            if (task.IsUploadedAndNeedDownloadProtocol)
            {
                request.RefId = task.RefId;
            }
            else
            {
	            // The async fetch runs on the thread pool and is waited on synchronously; an
	            // exception from it surfaces wrapped in an AggregateException.
	            var xml = Task.Run(() => uploadTaskProcessingService.GetRequestDocumentAsync(task)).Result;
	            if (xml == null)
	            {
					log.Error("Не найден документ для отправки в ЕИС. id #{0}", task.Id);
                    // Without a document no request is sent, and the task is ended as
                    // ProcessedWithError.
                    task.UploadState = UploadTaskState.ProcessedWithError;
					return;
	            }
	            request.Xml = xml;
			}

            var response = eisUploadService.Upload(request);
            if (response.Error != UploadTaskLastError.None)
            {
                log.Error("Не удалось отправить выгрузку в ЕИС. id #{0}. {1}", task.Id, task.SendingException);
            }

		    // This is applied after success and after failure alike, so the task records whichever
		    // outcome came back.
		    uploadTaskProcessingService.ApplyResponseToTask(response, task);
	        if (response.Error != UploadTaskLastError.None)
	        {
				log.Debug("Обработана задача отправки uploadtask #{0} ({1})", task.Id, task);
	        }
        }
    }
}
