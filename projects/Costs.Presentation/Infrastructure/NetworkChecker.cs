/*
 * Tests internet reachability by sending HEAD requests to a list of URLs, optionally through
 * Proxy. IsConnectionPresent tries the URLs in order and stops at the first one that answers.
 * StartConnectionTestAsync runs the same check through the delegate's BeginInvoke. It raises
 * TestConnectionFinished with the outcome from the completion callback, so handlers run on the
 * worker thread and not on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Costs.Domain;

namespace Costs.Infrastructure
{
	public class NetworkChecker
	{
		public IWebProxy Proxy
		{
			get;
			set;
		}
		public event EventHandler<TestConnectionFinishedArgs> TestConnectionFinished;

		private readonly List<string> testUrls;
		private readonly List<string> defaultTestUrls = new List<string> { "http://update.vendor.example", "http://ya.ru", "http://google.com" }; 
		
		public NetworkChecker(params string[] testUrls)
		{
			// Passing no URLs falls back to a copy of the defaults; any URLs that are passed
			// replace the defaults entirely.
			this.testUrls = testUrls.Any() ? new List<string>(testUrls) : new List<string>(defaultTestUrls);
		}

		public void StartConnectionTestAsync()
		{
			Func<bool> testMethodCaller = IsConnectionPresent;
			testMethodCaller.BeginInvoke(OnTestFinished, testMethodCaller);
		}

		private void OnTestFinished(IAsyncResult ar)
		{
			var testMethodCaller = (Func<bool>) ar.AsyncState;
			// EndInvoke returns the check's result and rethrows any exception the check raised,
			// such as one that is not a WebException.
			var connectionAvailable = testMethodCaller.EndInvoke(ar);
			OnTestConnectionFinished(new TestConnectionFinishedArgs(connectionAvailable));
		}

		private void OnTestConnectionFinished(TestConnectionFinishedArgs testConnectionFinishedArgs)
		{
			if (TestConnectionFinished != null)
			{
				TestConnectionFinished(this, testConnectionFinishedArgs);
			}
		}

		public bool IsConnectionPresent()
		{
			return testUrls.Any(TryRequest);
		}

		private bool TryRequest(string checkAddress)
		{
			WebRequest request = CreateRequest(checkAddress);
			try
			{
				var response = request.GetResponse();
				var httpResponse = response as HttpWebResponse;
				// A non-HTTP response counts only if its content length is positive; for an HTTP
				// response the 2xx status range decides.
				var hasResponse = response.ContentLength > 0;
				if (httpResponse != null)
				{
					hasResponse = (int) httpResponse.StatusCode >= 200 && (int) httpResponse.StatusCode <= 299;
				}
				return hasResponse;
			}
			catch (WebException ex)
			{
				// На веб-запрос был получен код ответа об ошибке протокола, означающий наличие хоста
				if (ex.Status == WebExceptionStatus.ProtocolError)
				{
					if (ex.Response is HttpWebResponse)
					{
						var httpWebResponse = ex.Response as HttpWebResponse;
						if (httpWebResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
						{
							return false;
						}
						if (httpWebResponse.StatusCode == HttpStatusCode.BadGateway)
						{
							return false;
						}
					}
					return true;
				}
				return false;
			}
		}

		private WebRequest CreateRequest(string checkAddress)
		{
			var request = WebRequest.Create(checkAddress);
			request.Method = "HEAD";
			if (Proxy != null)
			{
				request.Proxy = Proxy;
			}
			return request;
		}
	}

	public class TestConnectionFinishedArgs : EventArgs
	{
		public bool ConnectionOk { get; private set; }

		public TestConnectionFinishedArgs(bool connectionOk)
		{
			ConnectionOk = connectionOk;
		}
	}
}
