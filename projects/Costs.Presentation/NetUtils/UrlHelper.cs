using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Mirivex.Clr;

namespace Costs.NetUtils
{
/// <summary>
    /// Набор ссылок на этом сайте и других ресурсах
    /// </summary>
    public static class UrlHelper
    {
        private static readonly Dictionary<LinkType, string> links = new Dictionary<LinkType, string>()
        {
            { LinkType.SPRAVKA, "https://docs-portal.example/doc-cat/economexpertdogovory/" },
            { LinkType.SPRAVKA_LOGIN_AND_PASSWORD, "https://docs-portal.example/dokumentatsiya/gde-vziat-login-i-parol-eis/" },
            { LinkType.SPRAVKA_LOGIN_AND_PASSWORD_223, "https://docs-portal.example/dokumentatsiya/gde-vziat-login-i-parol-dlia-223-fz/" },
            { LinkType.SPRAVKA_NOMER_BG, "https://docs-portal.example/dokumentatsiya/gde-vziat-nomer-bankovskoi-garantii/" },
            { LinkType.SPRAVKA_NMCK_LP, "https://docs-portal.example/dokumentatsiya/raschet-nmtck-po-lekarstvennym-preparatam/" },
            { LinkType.SPRAVKA_VIGRUZKA_PROBLEMI, "https://docs-portal.example/dokumentatsiya/chastye-problemy-pri-vygruzke-v-eis/" },
            { LinkType.SPRAVKA_SMP , "https://docs-portal.example/dokumentatsiya/otchyot-po-smp-instruktciia/" },
            { LinkType.POKUPKA_LICENZII, "https://docs-portal.example/ekonomexpert/call?tildacelleed=obratnii_zvonok&RegSource=call&esputnikSeriesKey=zvonok" },
            { LinkType.NAIZ, "http://naiz.org/"},
            { LinkType.ABOUT_EE, "https://docs-portal.example/econom-expert"},
            { LinkType.DEMO_VERSION, "http://update.vendor.example/download.php?project=Costs&utm_source=4N"},
            { LinkType.VOZMOZHNOSTI_EE, "https://docs-portal.example/?utm_source=3948L#features" },
            { LinkType.О_ПЛАТНОЙ_ВЕРСИИ_ИЗ_ИНСТРУМЕНТОВ, "https://docs-portal.example/econom-expert/?utm_source=2I" },
            { LinkType.NOVOSTI_EE, "https://docs-portal.example/spravka/app-news/" },
			{ LinkType.WEB_OKPD, "https://widget44.tektorg.ru/app/etpsignin?inn=YOUR_INN&kpp=YOUR_KPP&permissions[]=okpd2&redirectUrl=okpd2&time=2022-05-01&user_id=YOUR_USER_ID&hash=YOUR_HASH" },
            { LinkType.VK_GROUP, "https://docs-portal.example/redirect.php"},
            { LinkType.CALLBACK_TOOLS, "http://product-site.example/regform"},

			{ LinkType.CONTRACT_EIS, "http://zakupki.gov.ru/epz/contract/contractCard/common-info.html"},            
            { LinkType.CHAT, "https://chat.vendor.example/online/eed"},            
            { LinkType.PG20, "http://zakupki.gov.ru/epz/orderplan/pg2020/general-info.html"},
			{ LinkType.PZ223, "https://zakupki.gov.ru/epz/orderplan/purchase-plan/card/common-info.html"},

		};
        

        public static void OpenUrl(Uri uri)
        {
            OpenUrl(uri.ToString());
        }
        /// <summary>
        /// Открыть указанную ссылку в браузере. Для корректной работы браузер должен быть настроен корректно. 
        /// Если браузер не открывается (например, браузером по умолчанию является "All-in-one Media Player"), то ссылка выводится в буфер обмена, и пользователю предлагается самостоятельно вставить ссылку в браузер.
        /// </summary>
        /// <param name="url">Ссылка</param>
        public static void OpenUrl(string url)
        {
            try
            {
                // If no default browser is found in the registry, the URL is passed to the shell
                // instead.
                var browserPath = RegistryHelper.GetSystemDefaultBrowser();
                if (string.IsNullOrEmpty(browserPath))
                {
                    try
                    {
                        // Failures here are logged. A Win32Exception is passed on to the
                        // clipboard fallback below.
                        Process.Start(url);
                    }
                    catch (Exception e)
                    {
                        GlobalFormObjects.Log.Error("OpenUrl: {0}", e);
                        if (e is Win32Exception)
                            throw;
                    }
                    return;
                }
                var startInfo = new ProcessStartInfo
                {
                    FileName = browserPath,
                    Arguments = "\"" + url.Replace("\"", "%22") + "\"",
                    UseShellExecute = false
                };
                try
                {
                    Process.Start(startInfo);
                }
                catch (Exception e)
                {
                    // Start failures inside the inner try blocks are caught and logged; a
                    // Win32Exception is rethrown so the clipboard fallback below runs.
                    GlobalFormObjects.Log.Error("Failed to start {0}: {1}", startInfo.FileName, e);
                    if (e is Win32Exception)
                        throw;
                }
            }
            catch (Win32Exception)
            {
                // The URL is placed on the clipboard before rethrowing, so the message's promise
                // that it was copied holds.
                Clipboard.SetText(url, TextDataFormat.UnicodeText);
                throw new Win32Exception("Не удалось открыть ссылку. " + Environment.NewLine + string.Format("Ссылка {0} скопирована в буфер обмена, вставьте ее в адресную строку браузера.", url));
            }
        }

        /// <summary>
        /// Сформировать объект Uri
        /// </summary>
        /// <param name="type"></param>
        /// <param name="argsProviders"></param>
        /// <returns></returns>
        public static Uri GenerateUri(LinkType type, params IValueProvider<object, string>[] argsProviders)
        {            
            // The link type must be present in the table, otherwise an ArgumentException is
            // thrown.
            return new Uri(string.Format("{0}{1}", GetUrlString(type), UrlSuffixHelper.GenerateUrlSuffix(argsProviders)));
        }
        
        /// <summary>
        /// Открыть ссылку
        /// </summary>
        /// <param name="type"></param>
        public static void OpenUrl(LinkType type, params IValueProvider<object, string>[] argsProviders)
        {
            // The indexer throws KeyNotFoundException for a link type missing from the table,
            // unlike GetUrlString.
            OpenUrl(links[type], argsProviders);
        }

        /// <summary>
        /// Открыть указанную ссылку добавив аргументы в строку Get-запроса. Для аргументов задаются функции получения их имени и значения, значения передаются в строку только не пустые, после добавления аргументов строка кодируется для URL подходящим образом.
        /// </summary>
        /// <param name="link">Ссылка в первоначальном виде без аргументов (например: http://www.example.com/?refresh=true)</param>
        /// <param name="argsProviders">Набор аргументов для добавления в строку Get-запроса</param>
        public static void OpenUrl(string link, params IValueProvider<object, string>[] argsProviders)
        {
            // Arguments with a null or empty value are dropped before the query string is built.
            // GetValue is called again below, so a provider that returns a different value on the
            // second call could produce an inconsistent link.
            argsProviders = argsProviders.Where(x => !string.IsNullOrEmpty(x.GetValue())).ToArray();
            try
            {
                // ToDictionary throws an ArgumentException on duplicate names, and it is rewrapped
                // below with a clearer message. Any other ArgumentException thrown inside this
                // block gets the same duplicate-name message.
                var urlArgs = argsProviders.ToDictionary(urlArgsProvider => urlArgsProvider.GetName(), urlArgsProvider => urlArgsProvider.GetValue());
                OpenUrl(string.Format("{0}{1}", link, UrlSuffixHelper.GenerateUrlSuffix(urlArgs)));
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(string.Format("Не удалось сформировать ссылку. Обнаружены аргументы с одинаковым именем: {0}", e.ParamName));
            }
        }

        /// <summary>
        /// Получить ссылку по типу
        /// </summary>
        /// <param name="linkType">Тип ссылки</param>
        /// <returns></returns>
        public static string GetUrlString(LinkType linkType)
        {            
            if (!links.ContainsKey(linkType))
                throw new ArgumentException(string.Format("Ссылка {0} не найдена", linkType));

            return links[linkType];
        }
    }
}
