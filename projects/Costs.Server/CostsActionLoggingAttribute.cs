/*
 * Writes a log line before and after each Web API action it applies to, tagged with the client's
 * sessionId header and a per-request GUID. The GUID is created on entry and stored in the request
 * properties, where the exit line and the exception filter read it back. The level comes from the
 * attribute on the action: "None" silences both lines, "Debug" logs at debug, and anything else,
 * null included, logs at info.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;
using Costs.ClientApi.Kontur;

namespace Costs.Server
{
	class CostsActionLoggingAttribute : ActionFilterAttribute
	{
		private readonly string level;

		public CostsActionLoggingAttribute(string level)
		{
			this.level = level;
		}

		public CostsActionLoggingAttribute()
		{
		}

		public override void OnActionExecuting(HttpActionContext actionContext)
		{
			// Reads the level from the attribute found on the action descriptor, not from this
			// instance; with none found, or one built with the parameterless constructor, it is
			// null and logs at info.
			var level = GetLevel(actionContext);

			if (level != "None")
			{
				var ctx = actionContext.ControllerContext;

				var log = ctx.Configuration.DependencyResolver.GetService<Mirivex.Clr.ILog>();

				if (log != null)
				{
					var sessionId = GetSession(ctx.Request);
					// Guarded because Properties.Add throws on a duplicate key.
					if (!ctx.Request.Properties.ContainsKey("requestGUID"))
					{
						ctx.Request.Properties.Add("requestGUID", Guid.NewGuid().ToString("N"));
					}

					var reqId = GetRequestId(ctx.Request);

					if (level == "Debug")
					{
						log.Debug("{0}.{1}   ({2}: {3}) (client session:{4} req: {5})\n", 
							ctx.ControllerDescriptor.ControllerName, 
							actionContext.ActionDescriptor.ActionName,
							ctx.Request.Method,
							ctx.Request.RequestUri,
							sessionId,
							reqId);
					}
					else
					{
						log.Info("{0}.{1}   ({2}: {3}) (client session:{4} req: {5})\n", 
							ctx.ControllerDescriptor.ControllerName,
							actionContext.ActionDescriptor.ActionName,
							ctx.Request.Method,
							ctx.Request.RequestUri,
							sessionId,
							reqId);
					}
				}
			}
			base.OnActionExecuting(actionContext);
		}

		private string GetRequestId(HttpRequestMessage request)
		{
			// Uses the indexer, which throws if the key is absent; the entry exists whenever
			// OnActionExecuting passed the same level and log checks for this request.
			return request.Properties["requestGUID"] as string;
		}

		private string GetSession(HttpRequestMessage request)
		{
			System.Collections.Generic.IEnumerable<string> values;
			request.Headers.TryGetValues("sessionId", out values);
			return values?.FirstOrDefault();
		}

		private static string GetLevel(HttpActionContext actionContext)
		{
			return 
				actionContext.ActionDescriptor.GetCustomAttributes<CostsActionLoggingAttribute>().FirstOrDefault()?.level;
		}

		public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
		{
			var level = GetLevel(actionExecutedContext.ActionContext);

			if (level != "None")
			{
				var ctx = actionExecutedContext.ActionContext.ControllerContext;

				var log = ctx.Configuration.DependencyResolver.GetService<Mirivex.Clr.ILog>();

				if (log != null)
				{
					var sessionId = GetSession(ctx.Request);
					var reqId = GetRequestId(ctx.Request);

					// An exception is logged at error before the Done line, whatever the level.
					if (actionExecutedContext.Exception != null)
					{
						log.Error("{0} (client session:{1} req: {2})", actionExecutedContext.Exception, sessionId, reqId);
					}

					if (level == "Debug")
					{
						log.Debug("Done: {0}.{1} (client session:{2} req: {3})",
								  ctx.ControllerDescriptor.ControllerName,
								  actionExecutedContext.ActionContext.ActionDescriptor.ActionName,
								  sessionId,
								  reqId);
					}
					else
					{
						log.Info("Done: {0}.{1} (client session:{2} req: {3})",
								 ctx.ControllerDescriptor.ControllerName,
								 actionExecutedContext.ActionContext.ActionDescriptor.ActionName,
								 sessionId,
								 reqId);
					}
				}
			}

			base.OnActionExecuted(actionExecutedContext);
		}
	}
}
