/*
 * Decides for an installer whether the installed application may be updated under its license, and
 * reports the answer as the process exit code. Main reads the install folder from the registry and
 * builds the application's config path. It reads the service URL from that config, fetches the
 * stored license key from the service over HTTP, verifies the key and applies the rules in
 * CanUpdate. Any exception on that path ends in exit code 9.
 */
using Costs.Licensing;
using Costs.VersionInfo;
using Microsoft.Win32;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml;

namespace Costs.LicenseChecker
{
    public class Program
    {
        public static bool CanUpdate(string configPath)
        {
            // Taking Date drops the time of day from the expiry comparisons; config and network
            // errors propagate to the caller.
            return CanUpdate(GetLicense(GetServiceUrlFromConfig(configPath)), VersionInfo.VersionInfo.UpdateDateForLicensePurpose, DateTime.Now.Date);
        }

        /// <summary>
        /// Определяет по лицензии, можно ли сейчас обновлять программу. 
        /// Если лицензия отсутствует, то можно всегда обновлять.
        /// </summary>
        public static bool CanUpdate(License lic, DateTime updateDateForLicensePurpose, DateTime today)
        {
            if (lic == null)
            {
                return true;
            }

            // A license whose update rights run to or past this build's update date allows the
            // update; if the build's date is even one day later, the checks below decide.
            if (lic.UpdateExpirationDateNotNull >= updateDateForLicensePurpose)
            {
                return true;
            }

            // Internal demo licenses never block an update, whatever their dates.
            if (lic.DemoLicenseType == DemoLicenseType.Internal)
            {
                return true;
            }

            // The comparison is strict, so a license that stopped running before today allows
            // updates, while one that expires today still blocks them.
            if (lic.RunExpirationDate < today.Date)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Exit codes are 0 when the update is allowed, 1 when it is blocked, 9 on any error and 10
        /// for a wrong argument count.
        /// </summary>
        private static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Единственный аргумент должен содержать путь к разделу в реестре, созданному InnoSetup для Эконом-Эксперта");
                Environment.Exit(10);
            }

            try
            {
                // If the registry value is missing, the empty folder leaves just the file name,
                // resolved against the current directory; if no such file exists, the default
                // service URL is used.
                var path = Path.Combine(GetInstallLocation(args[0], "InstallLocation"), "Эконом-Эксперт.exe.config");
                if (!CanUpdate(path))
                {
                    Environment.Exit(1);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Environment.Exit(9);
            }
        }

        private static string GetInstallLocation(string regKeyName, string valueName)
        {
            // The machine-wide hive is tried before the per-user one; the cast below assumes a
            // string value.
            object value = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + regKeyName, valueName, null);
            if (value == null)
            {
                value = Registry.GetValue(@"HKEY_CURRENT_USER\" + regKeyName, valueName, null);
            }
            if (value != null)
            {
                return (string)value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Получает из конфига адрес сервиса ("http://server:port") из конфига
        /// </summary>
        public static string GetServiceUrlFromConfig(string configPath)
        {
            if (!File.Exists(configPath))
            {
                // With no config file the service is assumed to run locally on the default port.
                return "http://localhost:33090";
            }

            try
            {
                var doc = new XmlDocument();
                doc.Load(configPath);

                var path = "configuration/applicationSettings/Costs.Presentation.Properties.Settings/setting[@name=\"ServiceUrl\"]/value";
                var xmlNode = doc.SelectSingleNode(path);
                if (xmlNode != null)
                {
                    return xmlNode.InnerText;
                }

                // для старых конфигов в версиях 3.0.24.0
                var hostPath = "configuration/applicationSettings/Costs.Presentation.Properties.Settings/setting[@name=\"Server\"]/value";
                var portPath = "configuration/applicationSettings/Costs.Presentation.Properties.Settings/setting[@name=\"Port\"]/value";

                var nodeHost = doc.SelectSingleNode(hostPath);
                var nodePort = doc.SelectSingleNode(portPath);
                // If either legacy node is missing, the null dereference is caught and wrapped
                // below.
                return $"http://{nodeHost.InnerText}:{nodePort.InnerText}";
            }
            catch (Exception ex)
            {
                throw new Exception("Не удалось получить путь к сервису из конфига Эконом-Эксперта", ex);
            }
        }

        /// <summary>
        /// Получает настройки лицензии с сервера за обновление программы
        /// </summary>
        private static License GetLicense(string serviceUrl)
        {
            var client = new HttpClient { BaseAddress = new Uri(serviceUrl) };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.ExpectContinue = false;

            var path = $"api/keyvalues/get?key=Base64Key";
            // Blocks synchronously on the request; the response status is not checked before the
            // body is read.
            var json = client.GetAsync(path).Result.Content.ReadAsStringAsync().Result;
            // the server answers in JSON: the stored key in quotes, or null when none is stored
            json = string.IsNullOrEmpty(json) ? json : Newtonsoft.Json.JsonConvert.DeserializeObject<string>(json);
            if (string.IsNullOrEmpty(json))
            {
                // An empty or null key means no license, which CanUpdate treats as permission to
                // update.
                return null;
            }

            // The key is decoded and checked against the public key embedded in the licensing
            // resources.
            return new Base64KeyLicenser().GetLicenseInfo(json, Costs.Licensing.Properties.Resources.license_public_key);
        }
    }
}
