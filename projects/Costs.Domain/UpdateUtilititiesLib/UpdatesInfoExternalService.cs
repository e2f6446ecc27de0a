/*
 * Downloads the XML list of available updates from a base URL and parses it into UpdateItem
 * objects. An inn query parameter is added when one is given.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web;
using Costs.Domain;

namespace Costs.UpdateUtilititiesLib
{
	public class UpdatesInfoExternalService
	{
		private string baseUrl;

		public UpdatesInfoExternalService(string baseUrl)
		{
			this.baseUrl = baseUrl;
		}

		public UpdateInfo GetUpdateInfo(string инн)
		{
			return new UpdateInfo(GetUpdateItems(инн));
		}

		public List<UpdateItem> GetUpdateItems(string inn)
		{
			return UpdatesInfoParser.ParseXmlString(LoadXmlString(inn));
		}

		private string LoadXmlString(string inn)
		{
			var url = GetUpdateInfoUrl(baseUrl, inn);

			string content = "";

			try
			{
				using (var wc = new WebClient())
				{
					wc.Encoding = Encoding.UTF8;
					// The catch rewraps every failure with the contact-failure reason, including
					// the empty-response exception thrown just below. The original exception is
					// kept as the inner exception.
					content = wc.DownloadString(url);

					if (String.IsNullOrEmpty(content))
					{
						throw new UpdateUtilitiesException("Пустой ответ от сервера по " + url,
						                                   UpdateUtilitiesExceptionReason.ПустойОтветОтСервераОбновлений);
					}
				}

				return content;
			}
			catch (Exception ex)
			{
				throw new UpdateUtilitiesException("Ошибка загрузки XML по ссылке " + url,
				                                   UpdateUtilitiesExceptionReason.НеУдалосьСвязатьсяССерверомОбновления, ex);
			}
		}

		private static string GetUpdateInfoUrl(string updateUrl, string inn)
		{
			// A blank inn leaves the URL unchanged. Otherwise inn is added or overwritten, and
			// other query parameters are kept.
			if (string.IsNullOrWhiteSpace(inn))
				return updateUrl;

			var url = new UriBuilder(updateUrl);
			var collection = HttpUtility.ParseQueryString(url.Query);
			collection["inn"] = inn;
			url.Query = collection.ToString();
			return url.ToString();
		}
	}
}
