/*
 * Posts statistic events to an HTTP endpoint. Event builds query parameters from the category, the
 * action, the application and any user and client ids already set. It turns the label into a JSON
 * body enriched with inn, kpp, session, component and a running sequence number. It then sends the
 * body on a background task and returns at once. The setters only store values that later Event
 * calls read.
 */
namespace Costs.Statistic.Статистика
{
	using Costs.NetUtils;
	using System;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;

	using Newtonsoft.Json.Linq;

	using Mirivex.Clr;

	/// <summary>
	/// Сборщик статистики и телеметрии
	/// </summary>
	public class MirivexStatisticCollector : IDisposable
	{
		private readonly string appComponent;
		private readonly string sessionId;
		private readonly ILog logger;

		/// <summary>
		/// Advanced atomically once per Event call, so the first event carries 1.
		/// </summary>
		private long sequenceNumber;
		private bool disposed;
		private string userId;
		private string inn, kpp;
		private string clientId;
		private string url;
		private readonly string productName;

		/// <summary>
		/// Конструктор
		/// </summary>
		public MirivexStatisticCollector(string url, string productName, string appComponent, string sessionId, ILog logger)
		{
			this.appComponent = appComponent;
			this.sessionId = sessionId;
			this.logger = logger;
			this.url = url;
			this.productName = productName;
			logger.Info("stat component:{0} sessionId:{1} application:{2}", appComponent, sessionId, productName);
		}

		public void Dispose()
		{
			if (!this.disposed)
			{
				this.logger.Info("stat Disposing");
			}

			this.disposed = true;
		}

		public void Event(string category, string action, string label, int? value = null)
		{
			this.CheckDisposed();
			this.logger.Debug("stat \"{0}\".\"{1}\" '{2}' {3}", category, action, label, value);
			var param = new Dictionary<string, string>()
			{
				{ "category", category },
				{ "action", action }
			};
			if (this.userId != null)
			{
				param.Add("userid", this.userId);
			}

            // The number is taken on the calling thread, so it follows call order even though the
            // posts may arrive in any order; brace-wrapped label text that is not valid JSON
            // throws here, before any task starts.
            this.AddAdditionalInfoToLabel(this.inn, this.kpp, this.GetNextCounter(), ref label);

			if (this.clientId != null)
			{
				param.Add("clientid", this.clientId);
			}
			param.Add("application", this.productName);

			Task.Factory.StartNew(() =>
			{
				// Any exception here, such as a malformed url or an unreachable server, is
				// discarded and never reaches the caller.
				try
				{
					var textContent = new StringContent(label, Encoding.UTF8, "application/json");
					using (var client = new HttpClient { BaseAddress = new Uri(this.url) })
					{
						// Omits the Expect: 100-continue header so the body is sent without
						// waiting for an interim server reply.
						client.DefaultRequestHeaders.ExpectContinue = false;
						var result = client.PostAsync("/event" + UrlSuffixHelper.GenerateUrlSuffix(param), textContent);
						// Waiting keeps the client undisposed until the post ends; the response
						// status is not checked.
						Task.WaitAll(result);
					}
				}

				// ReSharper disable once EmptyGeneralCatchClause
				catch
				{
					// it's OK
				}
			});
		}

		public void Event(string category, string action)
		{
			this.Event(category, action, null);
		}

		public void SetUserId(string userId)
		{
			this.CheckDisposed();
			this.userId = userId;
			this.logger.Debug("stat set UserId=\"{0}\"", userId);
		}

		public void SetClientId(string clientId)
		{
			this.CheckDisposed();
			this.clientId = clientId;
			this.logger.Debug("stat set ClientId=\"{0}\"", clientId);
		}

		public void SetInnKpp(string inn, string kpp)
		{
			this.CheckDisposed();
			this.inn = inn;
			this.kpp = kpp;
			this.logger.Debug("stat set inn={0} kpp={1}", inn, kpp);
		}

		private long GetNextCounter() 
		{
			return Interlocked.Increment(ref this.sequenceNumber);
		}

		private void CheckDisposed()
		{
			// NOP
		}

        /// <summary>
        /// Example: label "clicked", inn "7700", kpp null, sessionId "s1", appComponent "c" and
        /// counter 5 give an indented object with value "clicked", inn "7700", sessionId "s1",
        /// appComponent "c" and sequenceNumber "5", while kpp is left out.
        /// </summary>
        private void AddAdditionalInfoToLabel(string inn, string kpp, long sequenceNumberCopy, ref string label)
        {
            if (label == null)
            {
                label = "";
            }

            JObject obj = new JObject();
            if (label.StartsWith("{") && label.EndsWith("}"))
            {
                obj = JObject.Parse(label);
            }
            else
            {
                obj.Add("value", label);
            }

            AddToken(obj, "inn", inn);
            AddToken(obj, "kpp", kpp);
            AddToken(obj, "sessionId", sessionId);
            AddToken(obj, "appComponent", appComponent);
            AddToken(obj, "sequenceNumber", sequenceNumberCopy.ToString());

            label = obj.ToString();
        }

        /// <summary>
        /// Skips null or empty values, replaces a same-named property even when it came from the
        /// caller's JSON, and stores every value as a string.
        /// </summary>
        private void AddToken(JObject obj, string propName, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (obj.GetValue(propName) != null)
                {
                    obj.Remove(propName);
                }

                obj.Add(propName, value);
            }
        }
	}

	/// <summary>
	/// класс действия статистики место/действие/значение
	/// </summary>
	public class StatisticActionInfo
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public StatisticActionInfo(string category, string action)
		{
			this.Category = category;
			this.Action = action;
		}

		/// <summary>
		/// Категория места действия
		/// </summary>
		public string Category { get; set; }

		/// <summary>
		/// Действие
		/// </summary>
		public string Action { get; set; }
	}
}
