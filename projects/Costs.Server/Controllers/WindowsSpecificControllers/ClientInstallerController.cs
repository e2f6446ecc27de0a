/*
 * Serves the client installer for download, a web frame page with its script, and the server's
 * plain-text home page. The installer routes look up the update file that matches the server's
 * current version, choosing the Linux or the Windows package, and stream it back as an attachment.
 * The web frame service produces both the frame page and its script for a view kind read from the
 * "view" query parameter. The page request and the script request therefore each resolve the view
 * on their own.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;

using System.Web.Http;
using Costs.ClientApi.Core;
using Costs.Server.Core;
using Costs.Server.Core.BackendServices;
using Mirivex.Clr;

// ReSharper disable once CheckNamespace
namespace Costs.Server.Controllers.WindowsSpecificControllers
{
    /// <summary>
    /// Контроллер для получения инсталлятора клиента.
    /// </summary>
    public class ClientInstallerController : CostsControllerBase
    {

        readonly ServerStateInfo _serverStateInfo;
        private ILog _logger;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public ClientInstallerController(ILog logger, ServerStateInfo serverStateInfo)
        {
            _serverStateInfo = serverStateInfo;
            _logger = logger;

        }

        /// <summary>
        /// Возвращает инсталлятор.
        /// </summary>
        /// <returns>Инсталлятор.</returns>
        [HttpGet]
        [Route("api/clientinstaller")]
        public HttpResponseMessage GetClientInstaller()
        {
            // The plain route and the Windows update route return the same package; only the Linux
            // route passes true.
            return GetClientInstaller_(false);
        }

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




        HttpResponseMessage GetClientInstaller_(bool linux)
        {
            // The server's current version selects which update package file is opened, and the
            // logger is handed over for the lookup.
            var fileStream = UpdateHelpers.GetUpdateFileStream(linux, _serverStateInfo.Version,_logger);
            


            return GetFile(fileStream);
        }



        private HttpResponseMessage GetFile(System.IO.FileStream fileStream)
        {
            // The file is copied into the response only when the body is written, after this
            // method has returned; closing both streams afterwards releases the file and completes
            // the download.
            var result = new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new PushStreamContent((Action<System.IO.Stream, HttpContent, System.Net.TransportContext>)((stream, content, context) =>
                {
                    fileStream.CopyTo(stream);
                    fileStream.Close();
                    stream.Close();
                }), new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream"))
            };
            // An attachment disposition without a file name asks the browser to save the body
            // rather than display it.
            result.Content.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("attachment");
            return result;
        }
    }

    [CostsActionLogging]
    [CostsExceptionFilter]
    public class EeoFrameController : ApiController
    {
        readonly Costs.Server.Core.BackendServices.WebFrames.WebFrameService _webFrameService;

        public EeoFrameController(Costs.Server.Core.BackendServices.WebFrames.WebFrameService webFrameService)
        {
            _webFrameService = webFrameService;
        }

        [Route("eed")]
        [HttpGet]
        public HttpResponseMessage EedPage()
        {
            // По идее запрашиваем view одним HTTP запросом, скрипт другим. Но хто знает, что чего может быть...
            // например IIS может сначала отдавать локальный файл, без скрипта...
            // но пока так.

            var view = GetWebViewKind();
            // Query keys match without regard to case; with no "query" parameter the value is
            // null, and that null is passed on to the service as is.
            var query = Request.GetQueryNameValuePairs().FirstOrDefault(x => string.Equals(x.Key, "query", StringComparison.OrdinalIgnoreCase)).Value;
            var result = _webFrameService.GetHtml(view, query);

            return new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(result, System.Text.Encoding.UTF8, "text/html")
            };
        }


        private Costs.Domain.WebView.WebViewKind GetWebViewKind()
        {
            // A missing, non-numeric or undefined view number falls back to TimeSheet, so
            // "view=abc" gives TimeSheet, while a number equal to a defined member value is cast
            // directly.
            var viewString = Request.GetQueryNameValuePairs().FirstOrDefault(x => string.Equals(x.Key, "view", StringComparison.OrdinalIgnoreCase)).Value;
            if (!Int32.TryParse(viewString, out int viewValue))
                return Costs.Domain.WebView.WebViewKind.TimeSheet;

            if (!Enum.IsDefined(typeof(Costs.Domain.WebView.WebViewKind), viewValue))
                return Costs.Domain.WebView.WebViewKind.TimeSheet;

            return (Costs.Domain.WebView.WebViewKind)viewValue;
        }

        [Route("eed/app.js")]
        [HttpGet]
        public HttpResponseMessage EedPageScript()
        {
            var view = GetWebViewKind();
            // The script response is built from the view kind alone, without the "query" parameter
            // that the page uses.
            var result = _webFrameService.GetScript(view);
            return new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(result, System.Text.Encoding.UTF8, "application/javascript")
            };
        }
    }

    public class HomeController : CostsControllerBase
    {
        readonly ServerHomePageService _serverHomePageService;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public HomeController(
            ServerHomePageService serverHomePageService
            )

        {
            _serverHomePageService = serverHomePageService;
        }

        
        [HttpGet]
        [Route("")]
        public HttpResponseMessage HomePage()
        {
            // The home page text is returned as UTF-8 plain text with status 200.
            var text = _serverHomePageService.GetText();

            var result = new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(text, System.Text.Encoding.UTF8, "text/plain")
            };
            return result;

        }
    }

}
