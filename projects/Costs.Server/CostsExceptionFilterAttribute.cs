/*
 * Turns an unhandled action exception into a 500 response whose body carries the exception text
 * and the request id, after reporting it to statistics. Null exceptions and exceptions of exactly
 * type SecurityException are skipped, leaving the response unset here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;
using Costs.ClientApi.Kontur;
using Costs.Server.Core.BackendServices;
using Costs.Statistic;

namespace Costs.Server
{
	class CostsExceptionFilterAttribute : ExceptionFilterAttribute
	{
		private static List<Type> ignoredExceptions = new List<Type>
		{
			typeof(SecurityException)
		};

		public override void OnException(HttpActionExecutedContext context)
		{
			HttpControllerContext  ctx    = context.ActionContext.ControllerContext;
			if (Ignore(context.Exception))
			{
				return;
			}

			ILicenseGuardService      licenseGuardService = ctx.Configuration.DependencyResolver.GetService<ILicenseGuardService>();
			Costs.Server.Licensing.Guard        guard               = licenseGuardService.GetGuard();
			string licName = string.Empty;
			if (guard != null)
			{
				licName = guard.LicenseInfo.License?.Name;
			}

			ExceptionInfoControllerInfo cInfo = new ExceptionInfoControllerInfo()
			{
				Name = ctx.ControllerDescriptor.ControllerName,
				Method = ctx.Request.Method.Method,
				Uri = ctx.Request.RequestUri.AbsoluteUri
			};
			
			// Exact type test: an HttpRequestException goes to statistics as an external-request
			// error, while subclasses and every other type go to the exception collector with the
			// controller name, method and URI.
			if (context.Exception.GetType() == typeof(HttpRequestException))
			{
				Statistics.Event(Costs.Statistic.Статистика.StatisticActions.ServerOperationFailure.ExternalServerRequestError
								, new { message = context.Exception.ToString(), controller = cInfo});
			}
			else
			{
				StatisticsExceptionCollector.OnExceptionOccured(new ExceptionInfo(context.Exception, cInfo), "Server Error");
			}

			var reqId = GetRequestId(context.Request);

			context.Response = new HttpResponseMessage(HttpStatusCode.InternalServerError)
			{
				Content = new StringContent($"\r\nserver error: [\r\n{context.Exception.ToString()}\r\nrequestId: {reqId}]\r\n")
			};
		}

		private string GetRequestId(HttpRequestMessage request)
		{
			object requestId;
			// TryGetValue, so the body shows an empty id when the logging attribute never stored
			// one.
			request.Properties.TryGetValue("requestGUID", out requestId);
			return requestId as string;
		}

		private bool Ignore(Exception exception)
		{
			if (exception == null)
			{
				return true;
			}
			// Contains compares exact types, so subclasses of SecurityException are not ignored.
			return ignoredExceptions.Contains(exception.GetType());
		}
	}
}
