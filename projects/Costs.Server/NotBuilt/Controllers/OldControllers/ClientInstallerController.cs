/*
 * Serves the client update executable for download over HTTP GET. Each route calls one private
 * method with a flag choosing the Linux or Windows variant. That method builds a versioned file
 * name from the server state's Version and looks in the update installers directory; for Windows
 * only, it falls back to a full setup file beside the running process. A found file is streamed
 * back as an octet-stream attachment, a missing file yields 404 and a failure to open it yields
 * 500.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using Costs.ClientApi.Core;
using Costs.Server.Controllers;
using Mirivex.Clr;
using ApplicationsConstants;

namespace Costs.Server.Controllers.OldControllers
{
    public class ClientInstallerController : CostsControllerBase
    {
        /// <summary>
        /// Supplies the Version used in both file names, so the served installer matches the
        /// running server's version.
        /// </summary>
        private readonly ServerStateInfo _serverStateInfo;
        private ILog _logger;

        public ClientInstallerController(ILog logger, ServerStateInfo serverStateInfo)
        {
            _serverStateInfo = serverStateInfo;
            _logger = logger;
        }

        /// <summary>
        /// Предоставляет файл с исполняемым файлом обновления клиента
        /// </summary>
        [HttpGet]
        [Route("api/clientinstaller")]

        public HttpResponseMessage GetClientInstaller()
        {
            return GetClientInstaller_(false);
        }

        /// <summary>
        /// Passes false like the api/clientinstaller route, so both routes serve the same Windows
        /// files.
        /// </summary>
        [HttpGet]
        [Route("api/clientinstaller/windowsupdate")]
        public HttpResponseMessage GetClientInstallerWin()
        {
            return GetClientInstaller_(false);
        }

        [HttpGet]
        [Route("api/clientinstaller/linuxupdate")]
        public HttpResponseMessage GetClientLinuxInstaller()
        {
            return GetClientInstaller_(true);
        }

        private HttpResponseMessage GetClientInstaller_(bool linux)
        {
            // With linux true and Version "2.1", this gives "clientupdate-linux-2.1-637f28.exe";
            // for Windows the "linux-" part is empty.
            var exeFileName = "clientupdate-{0}{1}-{2}.exe".FormatString(linux ? "linux-" : "", _serverStateInfo.Version, "637f28".ToLowerInvariant());
            var exeFilePath = Path.Combine(CostsPaths.UpdateInstallersDir, exeFileName);

            if (File.Exists(exeFilePath)) {
                return GetFile(exeFilePath);
            }

            // Linux has no full-setup fallback, so a missing update file ends the request here
            // with 404.
            if (linux) {
                _logger.Error("Не найден файл {0}", exeFilePath);
                throw new HttpResponseException(HttpStatusCode.NotFound);
            }

            _logger.Debug("Не найден файл {0}. Ищем полный clientsetup", exeFilePath);

            var installerFileName = "clientsetup-" + _serverStateInfo.Version + ".exe";
            // The setup file is looked up under ClientSetupDirName next to the server's own
            // executable, not under UpdateInstallersDir.
            var installerFilePath = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), CostsPaths.ClientSetupDirName, installerFileName);

            if (!File.Exists(installerFilePath)) {
                _logger.Error("Не найден файл {0}", installerFilePath);
                throw new HttpResponseException(HttpStatusCode.NotFound);
            }

            return GetFile(installerFilePath);
        }

        private HttpResponseMessage GetFile(string path)
        {
            _logger.Debug("Передаем файл {0}", path);
            FileStream fileStream;

            try {
                // FileShare.Read lets other requests open the same installer for reading while
                // this stream is held.
                fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            } catch (HttpResponseException) {
                throw;
            }
            catch (Exception e) {
                _logger.Error("ex {0}", e.ToString());
                throw new HttpResponseException(HttpStatusCode.InternalServerError);
            }

            // The body is written later, when the response is sent. The file stays open until
            // then, and the callback copies all of it before closing the file and the output
            // stream, which ends the response.
            var content = new PushStreamContent((stream, content1, context) =>
            {
                fileStream.CopyTo(stream);
                fileStream.Close();
                stream.Close();
            }, new MediaTypeHeaderValue("application/octet-stream"));
            // Marks the download as an attachment but gives it no file name.
            content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");

            var responseMessage = Request.CreateResponse(HttpStatusCode.OK);
            responseMessage.Content = content;

            return responseMessage;
        }
    }
}
