using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.Upload
{
	/// <summary>
	/// Reads an upload task's stored request and response documents and applies the EIS answer
	/// to the task: an upload answer with a refId leaves the task sent and awaiting its protocol,
	/// a protocol answer ends it as processed with a success or failure result, a failed send keeps
	/// the task's state and records the error.
	/// </summary>
	public class UploadTaskProcessingService
	{
		private readonly IFileService fileService;
		private readonly ILog log;
		private readonly IUploadTaskService uploadTaskService;

		public UploadTaskProcessingService(IFileService fileService, ILog log, IUploadTaskService uploadTaskService)
		{
			this.fileService = fileService ?? throw new ArgumentNullException(nameof(fileService));
			this.log = log ?? throw new ArgumentNullException(nameof(log));
			this.uploadTaskService = uploadTaskService ?? throw new ArgumentNullException(nameof(uploadTaskService));
		}

		/// <summary>
		/// The request document to send; null when the file store holds none for the task.
		/// </summary>
		public async Task<XmlDocument> GetRequestDocumentAsync(UploadTask task)
		{
			var data = await GetModifiedRequestData(task).ConfigureAwait(false);
			if (data == null || data.Length == 0)
				return null;

			var document = new XmlDocument();
			using (var stream = new MemoryStream(data))
				document.Load(stream);
			return document;
		}

		public Task<byte[]> GetModifiedRequestData(UploadTask task)
		{
			return uploadTaskService.GetContentAsync(task.Id, UploadTaskContentKind.Request);
		}

		public Task<byte[]> GetResponseContentData(UploadTask task)
		{
			return uploadTaskService.GetContentAsync(task.Id, UploadTaskContentKind.Response);
		}

		public void ApplyResponseToTask(EisUploadResponse response, UploadTask task)
		{
			task.LastError = response.Error;
			task.SendingException = response.Error == UploadTaskLastError.None ? null : response.ErrorMessage;
			if (response.Xml == null)
				return;

			var data = new UTF8Encoding(false).GetBytes(response.Xml.ToString());
			var hash = fileService.PostFileAndGetHash(data);
			task.ResponseContentInfo = new AttachedFileInfo("response.xml", hash, data.Length);

			if (task.Закон == Закон.ФЗ_223)
				Apply223(UploadProtocol223.Deserialize(response.Xml), task);
			else
				Apply44(response.Xml, task);
		}

		private static void Apply223(UploadProtocol223 protocol, UploadTask task)
		{
			task.RefId = protocol.RefGuid;
			task.UploadState = UploadTaskState.Accepted;
			task.UploadProtocolResult = protocol.Result == UploadProtocolResult.ЗагрузкаДанныхОбеспечена
				? UploadProtocolResult.Success
				: UploadProtocolResult.Failure;
		}

		/// <summary>
		/// An upload answer carries refId and state (accepted or rejected), a protocol answer
		/// carries result (success, failure or processing); loadId is kept when present.
		/// </summary>
		private void Apply44(XDocument xml, UploadTask task)
		{
			var refId = Value(xml, "refId");
			if (!string.IsNullOrEmpty(refId))
				task.RefId = refId;

			var loadId = Value(xml, "loadId");
			if (!string.IsNullOrEmpty(loadId))
				task.LoadId = loadId;

			var errorMessage = Value(xml, "errorMessage");
			var result = Value(xml, "result");
			if (result != null)
			{
				if (string.Equals(result, "success", StringComparison.OrdinalIgnoreCase))
				{
					task.UploadState = UploadTaskState.Accepted;
					task.UploadProtocolResult = UploadProtocolResult.Success;
				}
				else if (string.Equals(result, "processing", StringComparison.OrdinalIgnoreCase))
				{
					task.UploadState = UploadTaskState.Sent;
					task.UploadProtocolResult = UploadProtocolResult.Processing;
				}
				else
				{
					task.UploadState = UploadTaskState.Accepted;
					task.UploadProtocolResult = UploadProtocolResult.Failure;
					task.SendingException = errorMessage;
				}
				return;
			}

			if (string.Equals(Value(xml, "state"), "rejected", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(refId))
			{
				log.Error("ЕИС не принял выгрузку uploadtask #{0}: {1}", task.Id, errorMessage);
				task.UploadState = UploadTaskState.Accepted;
				task.UploadProtocolResult = UploadProtocolResult.Failure;
				task.SendingException = errorMessage;
				return;
			}

			task.UploadState = UploadTaskState.Sent;
			task.UploadProtocolResult = UploadProtocolResult.Processing;
		}

		/// <summary>
		/// The violations of the stored response; none while the task has no response.
		/// </summary>
		public IList<Violation> GetViolations(UploadTask task)
		{
			if (task.ResponseContentInfo?.Hash == null)
				return new List<Violation>();

			var data = Task.Run(() => GetResponseContentData(task)).GetAwaiter().GetResult();
			if (data == null || data.Length == 0)
				return new List<Violation>();

			var xml = XDocument.Parse(new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'));
			if (task.Закон == Закон.ФЗ_223)
				return UploadProtocol223.Deserialize(xml).Violations;

			return xml.Descendants().Where(x => x.Name.LocalName == "violation").Select(x => new Violation
			{
				ErrCode = EnumHelper<ViolationError>.TryParse(Child(x, "code")) ?? ViolationError.Unknown,
				Level = EnumHelper<ViolationErrorLevel>.TryParse(Child(x, "level")) ?? ViolationErrorLevel.Error,
				Name = Child(x, "name"),
				Description = UploadProtocolViolationDescription.GetDescription(Child(x, "description")),
			}).ToList();
		}

		private static string Value(XDocument xml, string localName)
		{
			return xml.Descendants().FirstOrDefault(x => x.Name.LocalName == localName)?.Value;
		}

		private static string Child(XElement element, string localName)
		{
			return element.Elements().FirstOrDefault(x => x.Name.LocalName == localName)?.Value;
		}
	}
}
