/*
 * Builds the HTML page and the script for a web frame from templates embedded in the assembly.
 * GetHtml loads the templates on first use and looks up the view's title and redirect URI. It then
 * builds a sign-in start URI from the licensed user's id and a base URL chosen by module settings.
 * Both values are HTML-encoded and substituted into placeholders. GetScript returns the embedded
 * script unchanged for every view kind.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Costs.Domain.WebView;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr;

namespace Costs.Server.Core.BackendServices.WebFrames
{
    public class WebFrameService
    {
        private readonly ICostsServerOptions _serverOptions;
        private readonly ILicenseGuardService _licenseGuardService;
        private readonly IModuleSettings _moduleSettings;

        /// <summary>
        /// Set once both templates are read; after that Init returns early, so each instance reads
        /// the resources once.
        /// </summary>
        private bool _initOk;

        private string _htmlTemplate;
        private string _jsTemplate;

        public WebFrameService(ICostsServerOptions serverOptions, ILicenseGuardService licenseGuardService, IModuleSettings moduleSettings)
        {
            _serverOptions = serverOptions;
            _licenseGuardService = licenseGuardService;
            _moduleSettings = moduleSettings;
        }

        public string GetHtml(WebViewKind webViewKind, string query)
        {
            Init();

            var webViewInfo = WebViewInfoRepository.Default.GetWebViewInfo(webViewKind);
            // An unknown view kind gives a null info, which leads to an empty title here and an
            // empty redirect URI in GetStartUri.
            var title = webViewInfo?.Title ?? string.Empty;
            var startUri = GetStartUri(webViewInfo, query);

            return _htmlTemplate
                .Replace("${Title}", WebUtility.HtmlEncode(title))
                .Replace("${StartUri}", WebUtility.HtmlEncode(startUri));
        }

        private string GetStartUri(WebViewInfo webViewInfo, string query)
        {
            var license = _licenseGuardService.GetGuard()?.LicenseInfo?.License;
            // The start URI needs the license's user id, so a missing guard, license info or
            // license ends the request with an exception.
            if (license == null)
                throw new Exception("Не найдена лицензия");
            
            return WebViewStartUriBuilder.BuildEedSignInUri(GetEeoBaseUrl(), license.UserId, webViewInfo?.RedirectUri ?? string.Empty, query);
        }

        private string GetEeoBaseUrl()
        {
            if (_moduleSettings.ИспользуетсяСертификатМинцифры)
                return _serverOptions.EEOnlineRusBaseUrl;
            return _serverOptions.EEOnlineBaseUrl;
        }

        private void Init()
        {
            if (_initOk) return;
            _htmlTemplate = ReadTemplate();
            _jsTemplate = ReadScript();
            _initOk = true;
        }

        private string ReadTemplate()
        {
            return ReadFile("WebFrames.main.html");
        }

        private string ReadScript()
        {
            return ReadFile("WebFrames.app.js");
        }

        private string ReadFile(string name)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // Matches by suffix, so the resource's namespace prefix need not be known; if several
            // names end the same way, the first one listed wins.
            var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(name));

            if (resourceName == null)
            {
                throw new Exception("no " + name);
            }

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        public string GetScript(WebViewKind webViewKind)
        {
            Init();
            return _jsTemplate;
        }
    }
}
