/*
 * Carries the result of an update download to GetUpdateCompleted subscribers: a status, the error
 * if any, and the downloaded file's path, which is null when the failure happened before the
 * installer stage.
 */
using System;

namespace Costs.Presentation.Forms.Обновление
{
	public class UpdateDownloadingArgs
	{
		public UpdateDownloadingArgs(UpdateDownloadingStatus status, Exception error, string updateFilePath = null)
		{
			Status = status;
			Error = error;
			UpdateFilePath = updateFilePath;
		}

		public UpdateDownloadingStatus Status { get; set; }
		public Exception Error { get; set; }
		public string UpdateFilePath { get; set; }
	}
}
