/*
 * Runs a background loop that repeatedly fetches the unsent upload tasks for one user and sends
 * each through a fresh UploadClient. Each pass first cancels duplicate tasks and stale failed
 * tasks, persists those cancellations and raises TaskStateChanged for them. It then sends the
 * remaining tasks, saves their new state and records statistics. The wait between passes is
 * shorter while any task is Sent or failed, and Force wakes the loop early. StopQueue sets a
 * finish flag and joins the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Services.ИнтеграцияООС.UploadSetting;
using Costs.Eis.Upload;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Newtonsoft.Json.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;

namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
	public class UploadService : IUploadService, IDisposable
	{
		private const string LoggerPreffix = "[UPLOAD] ";
		/// <summary>
		/// Auto-reset, so each Set releases one pending WaitOne in QueueThread and then clears
		/// itself.
		/// </summary>
		private readonly AutoResetEvent forceQueue = new AutoResetEvent(false);
		private readonly IUploadSettingsRetriever uploadSettingsRetriever;
		private readonly IUploadTaskService taskService;
		private readonly IFileService fileService;
		private readonly IEisUploadService eisUploadService;
		private readonly ILog log;
		private readonly IDateTimeSource dateTimeSource;
		private readonly ILoadIdEisService loadIdEisService;
		private readonly UploadTaskProcessingService uploadTaskProcessingService;
		private Thread _queueThread;
		/// <summary>
		/// Read only after the wait in QueueThread ends, so the loop stops after finishing its
		/// current pass.
		/// </summary>
		private bool _finishSet;
		private string _userId;

		/// <summary>
		/// Starts with an empty handler, so OnTaskStateChanged can invoke it with no subscribers
		/// without a null check.
		/// </summary>
		public event EventHandler<TaskStateChangedEventArgs> TaskStateChanged = (t, x) => { };

		public event EventHandler CycleCompleted;

		/// <summary>
		/// Used by CancelOldFailed: failed tasks created more than 24 hours before now are
		/// cancelled.
		/// </summary>
		private static readonly TimeSpan RottenPeriod = TimeSpan.FromHours(24);
		private static readonly TimeSpan ResendPeriod = TimeSpan.FromMinutes(5);
		/// <summary>
		/// Used instead of ResendPeriod after a pass in which any task ended Sent or with a Failure
		/// result.
		/// </summary>
		private static readonly TimeSpan ProcessingPeriod = TimeSpan.FromSeconds(10);

		public UploadService(
			IUploadSettingsRetriever uploadSettings,
			IUploadTaskService taskService,
			IFileService fileService,
			IEisUploadService eisUploadService,
			string userId,
			ILog log,
			IDateTimeSource dateTimeSource,
			ILoadIdEisService loadIdEisService)
		{
			// userId is required because it limits GetUnsent to this user's tasks.
			if (string.IsNullOrEmpty(userId))
				throw new ArgumentException($"'{nameof(userId)}' cannot be null or empty.", nameof(userId));

			uploadSettingsRetriever = uploadSettings ?? throw new ArgumentNullException(nameof(uploadSettings));
			this.taskService = taskService ?? throw new ArgumentNullException(nameof(taskService));
			this.fileService = fileService ?? throw new ArgumentNullException(nameof(fileService));
			this.eisUploadService = eisUploadService;
			// Every message from this class carries the "[UPLOAD] " prefix, but
			// UploadTaskProcessingService below receives the unwrapped log.
			this.log = new LogSelectorProxy(log ?? throw new ArgumentNullException(nameof(log)), LoggerPreffix);
			this.dateTimeSource = dateTimeSource ?? throw new ArgumentNullException(nameof(dateTimeSource));
			this.loadIdEisService = loadIdEisService;
			_userId = userId;

			uploadTaskProcessingService = new UploadTaskProcessingService(fileService, log, taskService);
		}

		/// <summary>
		/// Synchronized locks on the instance, so concurrent StartQueue calls create only one
		/// thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void StartQueue()
		{
			if (_queueThread == null)
			{
				// A background thread does not keep the process alive on exit.
				_queueThread = new Thread(QueueThread) { IsBackground = true };
				_queueThread.Start();
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void StopQueue()
		{
			if (_queueThread == null)
				return;

			log.Info("Остановка…");
			_finishSet = true;
			// Setting the flag first and then signalling makes the loop re-check it right away
			// instead of after a full wait period.
			Force();

            // After Stop, _queueThread stays assigned, so a later StartQueue does not start a new
            // thread.
            if (!_queueThread.Join(TimeSpan.FromSeconds(60)))
            {
				_queueThread.Abort();
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Force()
		{
			log.Info($"Форсирование отправки…");
			forceQueue.Set();
		}

		public void CancelTaskByUser(UploadTask task)
		{
			// Only saves the task; unlike CancelTask, it raises no TaskStateChanged event.
			task.UploadState = UploadTaskState.Canceled;
			task.CancelledByUser = true;
			SaveUploadState(task);
		}

		private void QueueThread()
		{
			do
			{
				// Reset each pass; if the iteration throws, it stays false and the next wait is
				// ResendPeriod.
				var isProcessing = false;
				try
				{
					DoUploadIteration(out var eisIsProccessing);
					isProcessing |= eisIsProccessing;
				}
				catch (ThreadAbortException)
				{
					// Don't write to log
				}
				catch (Exception c)
				{
					log.Error("Непредвиденная ошибка в ходе отправки. Итерация прервалась. Дождитесь следующей итерации. {0}", c);
				}
				finally
				{
					// The event and the wait run in finally, so a failing pass still pauses before
					// the next one.
					CycleCompleted?.Invoke(this, EventArgs.Empty);
					var timeout = isProcessing ? ProcessingPeriod : ResendPeriod;
					forceQueue.WaitOne(timeout);
				}
			}
			while (!_finishSet);
		}

		/// <summary>
		/// eisIsProccessing is true if any task ends Sent or with Failure. For example, one Sent
		/// task among three Accepted ones gives a 10-second wait.
		/// </summary>
		internal void DoUploadIteration(out bool eisIsProccessing)
		{
			var tasks = PrepareTasks().ToList();
			var isProcessingEis = false;
			if (!tasks.IsEmpty())
				foreach (var task in tasks)
				{
					ProcessUploadTask(task);
					isProcessingEis = isProcessingEis || task.UploadProtocolResult == UploadProtocolResult.Failure || task.UploadState == UploadTaskState.Sent;
				}

			eisIsProccessing = isProcessingEis;
		}

		private void ProcessUploadTask(UploadTask task)
		{
			// Captured before Send so a change in either value can be detected afterwards.
			var prevState = task.UploadProtocolResult;
			var uploadState = task.UploadState;

			var settings = uploadSettingsRetriever.Retrieve(task.Заказчик);
			// With no settings the task is neither sent nor saved, so it comes back from GetUnsent
			// on the next pass.
			if (settings == null)
			{
				log.Error("Настройки для взаимодействия с ЕИС не заданы для заказчика {0}", task.Заказчик);
				return;
			}

			var client = new UploadClient(settings, fileService, log, eisUploadService, taskService);

			client.Send(task);
			SaveUploadState(task);
			log.Debug("Завершена попытка отправки uploadtask ({0})", task);

			// The event fires only on change, but statistics below are recorded on every attempt.
			if (prevState != task.UploadProtocolResult || uploadState != task.UploadState)
				OnTaskStateChanged(task);

			StatEisAnswer(task);
		}

		private void StatEisAnswer(UploadTask task)
		{
			void SendUploadStatistics(UploadTask uploadTask, string action)
			{
				dynamic stat = new JObject();

				stat.Zakon = uploadTask.Закон.ToString();
				stat.ПГTypeUpload = uploadTask.ТипЗагрузки.GetDescription();
				stat.TypeUpload = uploadTask.ТипЗагрузки.GetDescription();
				stat.UploadResult = uploadTask.UploadProtocolResult.GetDescription();
				stat.UploadStatus = uploadTask.UploadState.GetDescription();
				Statistics.Event("EIS", (action), ((string)stat.ToString()));
			}

			// Only accepted tasks produce an "EIS" event, with the upload type description as the
			// action.
			if (task.UploadState == UploadTaskState.Accepted)
			{
				SendUploadStatistics(task, task.ТипЗагрузки.GetDescription());
			}

			// Any exception from collecting violations or sending statistics is discarded here, so
			// it never reaches QueueThread.
			try
			{
				var violations = uploadTaskProcessingService.GetViolations(task);

				if (violations.Count == 0)
				{
					return;
				}

				foreach (var violation in violations)
				{
					dynamic violationStat = new JObject();
					violationStat.ErrorCode = violation.ErrCode;
					// Level 0 maps to "Error"; every other level maps to "Warning".
					violationStat.ErrorLevel = violation.Level == 0 ? "Error" : "Warning";
					violationStat.Name = violation.Name;
					violationStat.Description = violation.Description;
					violationStat.Zakon = task.Закон.ToString();
					violationStat.Version = "26.9.2";
					// Tasks under ФЗ_223 are reported under a separate event name.
					string ev = task.Закон == Закон.ФЗ_223 ? "EISError223" : "EISError";
					string action = task.ТипЗагрузки.GetDescription();
					Statistics.Event(ev, action, ((JObject)violationStat).ToString(Newtonsoft.Json.Formatting.None));
				}
			}
			catch { }
		}

		/// <summary>
		/// Unlike the in-memory cancellations in PrepareTasks, this sets LastError, persists the
		/// task and raises the event at once.
		/// </summary>
		private void CancelTask(UploadTask task, UploadTaskLastError lastError)
		{
			task.LastError = lastError;
			task.UploadState = UploadTaskState.Canceled;

			SaveUploadState(task);
			OnTaskStateChanged(task);
			log.Debug("ОТменена задача uploadtask #{0}", task.Id);
		}

		private IEnumerable<UploadTask> PrepareTasks()
		{
			var tasks = taskService.GetUnsent(_userId);// тут передавать id пользователя чтоб отправлять только его задачи

			// Both steps only change tasks in memory; the loop below persists them. This loop also
			// saves tasks that GetUnsent returned already Canceled.
			CancelDuplicates(tasks);
			CancelOldFailed(tasks);

			foreach (var task in tasks.Where(t => t.UploadState == UploadTaskState.Canceled))
			{
				SaveUploadState(task);
				OnTaskStateChanged(task);
			}

			return tasks.Where(t => t.UploadState != UploadTaskState.Canceled).ToList();
		}

		private void CancelDuplicates(IList<UploadTask> tasks)
		{
			// Among tasks that are not cancelled and not failed, the newest per RequestDocumentId
			// is kept. For example, tasks created at 10:00, 10:05 and 10:10 for one document leave
			// only the 10:10 task. Failed tasks neither count toward a group nor get cancelled.
			var duplicatedTasks = tasks
				.Where(x => x.UploadState != UploadTaskState.Canceled && x.UploadProtocolResult != UploadProtocolResult.Failure)
				.GroupBy(x => x.RequestDocumentId)
				.Where(x => x.Count() > 1)
				.SelectMany(x => x.OrderByDescending(xx => xx.Created).Skip(1));
			foreach (var t in duplicatedTasks)
			{
				t.UploadState = UploadTaskState.Canceled;
				t.LastError = UploadTaskLastError.DuplicateTaskDetecte;
				log.Info("Отменяем отправку дубля. Id: {0}.", t.Id);
			}
		}

		private void CancelOldFailed(IEnumerable<UploadTask> tasks)
		{
			// If now is 12:00, the cutoff is 12:00 on the previous day.
			var cancelBefore = dateTimeSource.GetDateTime().Subtract(RottenPeriod);

			// Only tasks in progress with a recorded error qualify; their LastError is left
			// unchanged.
			foreach (var t in tasks
				.Where(x => x.InProgress())
				.Where(x => x.LastError != UploadTaskLastError.None)
				.Where(t => t.Created < cancelBefore))
			{
				t.UploadState = UploadTaskState.Canceled;
				log.Info("Отменяем отправку (прошло {0} часов от начала отправки). Id: {1}.",
					(int)RottenPeriod.TotalHours, t.Id);
			}
		}

		private void SaveUploadState(UploadTask task)
		{
			// For contract-execution tasks with a LoadId and entity id, the LoadId mapping is
			// stored first. A non-numeric LoadId makes Convert.ToInt64 throw before Update runs,
			// and a null ЗакупкаId is stored as 0.
			if (!string.IsNullOrEmpty(task.LoadId) && task.IdСущности.HasValue && task.ТипЗагрузки == ТипЗагрузки.ИсполненииКонтракта)
			{
				loadIdEisService.Save(new ИнформацияОбИсполненииEis
				{
					LoadId = Convert.ToInt64(task.LoadId),
					ЗакупкаId = task.ЗакупкаId.GetValueOrDefault(),
					ИнформацияОбИсполненииId = task.IdСущности.Value
				});
			}

			task.Modified = dateTimeSource.GetDateTime();
			taskService.Update(task);
		}

		private void OnTaskStateChanged(UploadTask task)
		{
			log.Info("Изменилось состояние задачи: {0}", task);
			// Handlers run synchronously on the calling thread, usually the queue thread.
			TaskStateChanged(this, new TaskStateChangedEventArgs(task));
		}

		public void Dispose()
		{
			// May block for up to 60 seconds while the queue thread is joined.
			StopQueue();
		}
	}
}
