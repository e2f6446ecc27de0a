/*
 * Downloads a server update installer and its Windows and Linux client installers from the
 * directory of an update link. Each file is checked against a SHA1 read from a companion .sha1
 * file. GetRemoteVersionInfo reads version-{version}.json for the commit hash, which forms part of
 * the client file names. TryDownloadClients then fills the result, and DownloadFile saves each
 * installer under the installers directory. The downloaded version is recorded through
 * IUpdateInfoService only after the server file is saved. All HTTP calls block on one static
 * HttpClient.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ApplicationsConstants;
using Costs.Domain;
using Costs.ServerData;
using Newtonsoft.Json;
using Mirivex.Clr;

namespace Costs.UpdateUtilititiesLib
{
	public class UpdateDownloader : IUpdateDownloader
	{
		public UpdateDownloader(ILog log, IUpdateInfoService updateInfoService, IDateTimeSource dateTimeSource)
		{
			this.log = log;
			_updateInfoService = updateInfoService;
			_dateTimeSource = dateTimeSource;
			// The client is static and shared by every instance. The first constructor creates it,
			// and later instances reuse it with the same Accept headers.
			if (_httpClient == null)
			{
				_httpClient = new HttpClient();
				_httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/octet-stream"));
				_httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
				_httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("text/xml"));
				_httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("text/plain"));
				_httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("*/*"));
			}
		}

		public UpdateDownloadResult DownloadUpdate(UpdateItem updateItem, bool linuxClientsExist)
		{
			try
			{
				// Any exception, including HTTP and hash errors, is logged and turned into a
				// result with Success false, so callers never see a throw.
				return TryDownloadServerUpdate(updateItem, linuxClientsExist);
			}
			catch (Exception ex)
			{
				log.Error("TryDownload failed: {0}", ex);
				return new UpdateDownloadResult { Success = false };
			}
		}

		public UpdateDownloadResult DownloadClients(UpdateItem updateItem, bool linuxClientsExist, string commit)
		{
			// The commit comes from the caller; no version JSON is read on this path.
			var res = new UpdateDownloadResult{ClientOnly = true, CommitHash=commit};
			var updateLinkBase = InstallerNameGenerator.GetUpdateLinkBase(updateItem.UpdateLink);
			try
			{
				TryDownloadClients(res, updateLinkBase, updateItem.VersionString, commit, linuxClientsExist);
				return res;
			}
			catch (Exception ex)
			{
				log.Error("TryDownloadClients failed: {0}", ex);
				return new UpdateDownloadResult { Success = false, ClientOnly = true };
			}
		}

		public UpdateVersionInfo GetRemoteVersionInfo(UpdateItem updateItem)
		{
			try
			{
				var updateLinkBase = InstallerNameGenerator.GetUpdateLinkBase(updateItem.UpdateLink);
				var version = updateItem.VersionString;
				var remoteInfoJsonUrl = updateLinkBase + $"version-{version}.json";
				// A 404 for the JSON returns null. Other failures are logged and rethrown.
				if (!CheckInternetFileExists(remoteInfoJsonUrl))
				{
					log.Error("Не найден файл {0}", remoteInfoJsonUrl);
					return null;
				}
				return JsonConvert.DeserializeObject<UpdateVersionInfo>(ReadInternetFile(remoteInfoJsonUrl));
			}
			catch (Exception ex)
			{
				log.Error("GetRemoteVersionInfo failed {0}", ex);
				throw;
			}
		}

		private UpdateDownloadResult TryDownloadServerUpdate(UpdateItem updateItem, bool linuxClientsExist)
		{
			var updateInfo = GetRemoteVersionInfo(updateItem);
			if (updateInfo == null)
			{
				log.Info("Не найдено информации для {0}", updateItem.VersionString);
				return UpdateDownloadResult.Failure();
			}
			var res = new UpdateDownloadResult {ClientOnly = false};
			res.CommitHash = updateInfo.CommitHash;
			var updateLinkBase = InstallerNameGenerator.GetUpdateLinkBase(updateItem.UpdateLink);
			// Clients are fetched first. A client failure therefore stops the call before the
			// server installer is touched, and no downloaded version is recorded.
			TryDownloadClients(res, updateLinkBase, updateItem.VersionString, updateInfo.CommitHash, linuxClientsExist);
			var (downloadedServerFile, serverHash) = DownloadFile(updateItem.UpdateLink);
			res.ServerUpdateDownloaded = true;
			res.ServerUpdateDownloadedFile = downloadedServerFile;
			res.ServerUpdateDownloadedFileSha1 = serverHash;
			// Runs only after the server file has passed its hash check. The time is stored in
			// UTC.
			_updateInfoService.SetDownloadedVersion(updateItem.VersionString,
				_dateTimeSource.GetDateTime().ToUniversalTime(),
				new SimpleDate(updateItem.Date),
				res.ServerUpdateDownloadedFile,
				res.ServerUpdateDownloadedFileSha1, res.CommitHash);
			log.Debug("Успешно скачено {0}", res.ServerUpdateDownloadedFile);
			return res;
		}

		private void TryDownloadClients(UpdateDownloadResult res, string updateLinkBase, string version, string commit, bool linuxClientsExist)
		{
			var v = new Version(version);
			var winRemote = updateLinkBase + InstallerNameGenerator.GetClientUpdateInstallatorFileName(v, false, commit);
			var linuxRemote = updateLinkBase + InstallerNameGenerator.GetClientUpdateInstallatorFileName(v, true, commit);
			// Existence is judged by the .sha1 companion, which DownloadFile also needs. The Linux
			// installer is fetched only when the caller reports Linux clients; the Windows
			// installer is fetched whenever it exists.
			res.ClientUpdateLinuxExists = CheckInternetFileExists(linuxRemote + ".sha1");
			if (res.ClientUpdateLinuxExists)
				log.Debug("Найден файл {0}", linuxRemote);
			else
				log.Debug("Не найден файл {0}", linuxRemote);
			res.ClientUpdateWinExists = CheckInternetFileExists(winRemote + ".sha1");
			if (res.ClientUpdateWinExists)
				log.Debug("Найден файл {0}", winRemote);
			else
				log.Debug("Не найден файл {0}", winRemote);
			if (res.ClientUpdateLinuxExists)
			{
				if (linuxClientsExist)
				{
					log.Debug("Есть РМ для Linux. Скачиваем {0}", linuxRemote);
					var linuxClientFile = DownloadFile(linuxRemote).fileName;
					res.ClientUpdateLinuxDownloaded = true;
					res.ClientUpdateLinuxDownloadedFile = linuxClientFile;
				}
				else
				{
					log.Info("Рабочих мест для Linux не обнаружено. Пропускается скачивание обновления для клиента под Linux");
				}
			}
			if (res.ClientUpdateWinExists)
			{
				var winClientFile = DownloadFile(winRemote).fileName;
				res.ClientUpdateWinDownloaded = true;
				res.ClientUpdateWinDownloadedFile = winClientFile;
			}
		}

		private bool CheckInternetFileExists(string fileUrl)
		{
			// Sends a HEAD request. 404 means absent and 200 means present. Any other success code
			// returns false, and a non-success code throws from EnsureSuccessStatusCode. Blocking
			// on .Result wraps errors in AggregateException.
			var httpResponse = Task.Run(async () => await _httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Head, fileUrl))).Result;
			if (httpResponse.StatusCode == HttpStatusCode.NotFound)
			{
				log.Info("Не найден файл {0}", fileUrl);
				return false;
			}
			else if (httpResponse.StatusCode == HttpStatusCode.OK)
				return true;
			httpResponse.EnsureSuccessStatusCode();
			return false;
		}

		private (string fileName, string sha1) DownloadFile(string fileUrl)
		{
			var sha1FileUrl = fileUrl + ".sha1";
			var sha1FileContent = ReadInternetFile(sha1FileUrl);
			var hash = GetSha1FromSha1File(sha1FileContent);
			var fileName = InstallerNameGenerator.GetFileName(fileUrl);
			// If a local file with the same name already has the expected hash, the download is
			// skipped and its path is returned.
			if (CheckLocalFileHash(hash, fileName))
			{
				log.Debug("Файл {0} уже скачан", fileName);
				return (UpdateUtilities.GetInstallersAbsolutePath(fileName), hash);
			}
			var response = Task.Run(async () => await _httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Get, fileUrl))).Result;
			if (!response.IsSuccessStatusCode)
			{
				log.Error("Ошибка скачивания {0}", fileUrl);
				response.EnsureSuccessStatusCode();
			}
			using (var fileStream = Task.Run(async () => await response.Content.ReadAsStreamAsync()).Result)
			{
				if (!Directory.Exists(CostsPaths.UpdateInstallersDir))
					Directory.CreateDirectory(CostsPaths.UpdateInstallersDir);
				// The whole body is buffered in memory before writing, so a failed read leaves any
				// existing file untouched.
				using (var downloadedStream = new MemoryStream())
				{
					fileStream.CopyTo(downloadedStream);
					fileStream.Close();
					var abs = UpdateUtilities.GetInstallersAbsolutePath(fileName);
					log.Debug("Downloaded to memory. Writing to file {0}", abs);
					File.WriteAllBytes(abs, downloadedStream.ToArray());
					log.Debug("File written {0}", abs);
					// The file is hashed again after writing. On a mismatch the file stays on
					// disk, and the next call downloads it again because its hash still fails.
					if (!CheckLocalFileHash(hash, fileName))
						throw new Exception("bad hash of downloaded file " + fileName);
					return (abs, hash);
				}
			}
		}

		private string ReadInternetFile(string shaUrl)
		{
			var resp = Task.Run(async () => await _httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Get, shaUrl))).Result;
			if (!resp.IsSuccessStatusCode)
			{
				log.Error("Ошибка скачивания {0}", shaUrl);
				resp.EnsureSuccessStatusCode();
			}
			return Task.Run(async () => await resp.Content.ReadAsStringAsync()).Result;
		}

		private bool CheckLocalFileHash(string hash, string fileName)
		{
			var file = UpdateUtilities.GetInstallersAbsolutePath(fileName);
			return ValidateCheckSumm(file, hash);
		}

		private string GetSha1FromSha1File(string fileContent)
		{
			// Expects exactly one space, as in HASH name.exe, and returns the part before it. Any
			// other number of spaces throws.
			var split = fileContent.Split(' ');
			if (split.Length != 2)
				throw new Exception("Не удалось скачать строку с SHA1");
			return split[0];
		}

		private bool ValidateCheckSumm(string file, string sha1)
		{
			if (!File.Exists(file))
				return false;
			// Builds uppercase hex with no separators and compares it case-sensitively, so the
			// .sha1 file must hold uppercase hex to match.
			var actual = BitConverter.ToString(UpdateHashUtil.ComputeHash(file)).Replace("-", "");
			return sha1 == actual;
		}

		private static HttpClient _httpClient;
		private readonly ILog log;
		private readonly IUpdateInfoService _updateInfoService;

		private readonly IDateTimeSource _dateTimeSource;
	}
}
