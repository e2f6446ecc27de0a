/*
 * Talks to a license server over HTTP to fetch base64 license keys, either by license id or by
 * registering a demo for an INN, and to report which user holds a license. Every call goes through
 * ProcessHttpRequest, which builds a new HttpClient on the configured base address and runs a
 * handler. Each handler first logs in through api/login with that same client and stops with null
 * if the login fails. All requests block on their tasks. Failures are logged, and callers get null
 * or nothing back.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.Licensing.Properties;
using Costs.NetUtils;
using Mirivex.Clr;

namespace Costs.Licensing.Net
{
    public class LicenseGeneratorExternalService
    {
        protected readonly ILog logger;
        /// <summary>
        /// Becomes the client's BaseAddress, so it must be an absolute URI; otherwise the Uri
        /// constructor throws, and the failure is logged and null returned.
        /// </summary>
        private readonly string licenseCheckerUrl;

        public LicenseGeneratorExternalService(ILog logger, string licenseCheckerUrl)
        {
            this.logger = logger;
            this.licenseCheckerUrl = licenseCheckerUrl;
        }

        /// <summary>
        /// Returns null when the login fails, the server answers with a non-success status, or the
        /// license is not found.
        /// </summary>
        public string GetLicenseKey(string licenseGuid)
        {
            var url = $"api/licensechecker?id={licenseGuid}";
            return GetBase64Key(url);
        }

        public string RegisterDemoAndGetLicenseKey(string inn)
        {
            var url = $"api/license/registerDemo?inn={inn}";
            return GetBase64Key(url);
        }

        /// <summary>
        /// A null key, or one LicenseKeyToLicense cannot turn into a License, ends the call
        /// silently without contacting the server.
        /// </summary>
        public void SendLicenseInfo(string userId, string licenseBase64Key)
        {
            if (licenseBase64Key == null)
            {
                return;
            }

            License license = LicenseKeyToLicense.GetLicense(licenseBase64Key, logger);
            if (license == null)
            {
                return;
            }
            var monitoringInfo = new LicenseMonitoringInfo
            {
                UserId = userId,
                Inn = license.ИНН,
                LicenseBase64Key = licenseBase64Key,
                Kpp = license.КПП
            };
            ProcessHttpRequest(client =>
            {
                bool loginSuccsess = Login(client);
                if (!loginSuccsess)
                {
                    return null;
                }
                try
                {
                    // The Post result is discarded, so a failed report is visible only in the log.
                    return client.Post("api/license/report", monitoringInfo);
                }
                catch (Exception ex)
                {
                    logger.Error("Отправка лицензии не удалась:{0}", ex);
                    return null;
                }
            });
        }

        private string GetBase64Key(string url)
        {
            var result = ProcessHttpRequest(client =>
            {
                bool loginSuccsess = Login(client);
                if (!loginSuccsess)
                {
                    return null;
                }
                try
                {
                    Task<HttpResponseMessage> response = client.GetAsync(url);
                    // Wait wraps task faults in an AggregateException, which is why the first
                    // catch inspects InnerException.
                    response.Wait();
                    if (!response.Result.IsSuccessStatusCode)
                    {
                        WriteToLogLicenseNotFounded();
                        return null;
                    }
                    return response.Result.GetContent<string>();
                }
                catch (AggregateException ex)
                {
                    // Only a LicenseNotFoundException is swallowed here. Any other fault is
                    // rethrown, and ProcessHttpRequest logs each of its inner exceptions and
                    // returns null.
                    var apiException = ex.InnerException as LicenseNotFoundException;

                    if (apiException != null)
                    {
                        WriteToLogLicenseNotFounded();
                    }
                    else
                    {
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    // Covers exceptions raised outside the task, for example by GetContent.
                    var apiException = ex as LicenseNotFoundException;

                    if (apiException != null)
                    {
                        WriteToLogLicenseNotFounded();
                    }
                    else
                    {
                        throw ex;
                    }
                }
                // Reached only after a not-found error has been logged.
                return null;
            });
            return result;
        }

        private void WriteToLogLicenseNotFounded()
        {
            logger.Error("Лицензия не найдена на сервере");
        }

        /// <summary>
        /// Blocks until the login answers. A transport failure escapes as an AggregateException,
        /// which ProcessHttpRequest catches.
        /// </summary>
        private bool Login(HttpClient client)
        {
            Task<HttpResponseMessage> response =
                            client.PostAsync("api/login",
                                             new FormUrlEncodedContent(new Dictionary<string, string>
                                                                       {
                                                                           { "Username", "license_checker" },
                                                                           { "Password", "<password>" }
                                                                       }));
            response.Wait();
            return response.Result.IsSuccessStatusCode;
        }

        /// <summary>
        /// The class constraint lets failures return null. The client is disposed once the handler
        /// returns, so handlers must finish all their work synchronously.
        /// </summary>
        private T ProcessHttpRequest<T>(Func<HttpClient, T> handler)
            where T : class
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(licenseCheckerUrl);
                    // Disabling Expect: 100-continue makes POST bodies go out without waiting for
                    // an interim server reply.
                    client.DefaultRequestHeaders.ExpectContinue = false;
                    return handler(client);
                }
            }
            catch (AggregateException ex)
            {
                foreach (var exception in ex.InnerExceptions)
                {
                    logger.Error("Ошибка обмена с сервером лицензий: \r\n{0}", exception);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Ошибка обмена с сервером лицензий: \r\n{0}", ex);
            }
            return null;
        }

        private bool IsValidLicense(string base64Key)
        {
            try
            {
                // The key counts as valid when decoding it with the embedded public key does not
                // throw; the error message is logged otherwise.
                new Base64KeyLicenser().GetLicenseInfo(base64Key, Resources.license_public_key);
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return false;
        }
    }
}
