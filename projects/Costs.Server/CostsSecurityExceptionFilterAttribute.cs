/*
 * Maps a SecurityException, or any subclass, to 401 Unauthorized with the exception message as
 * body; other exceptions leave the response untouched.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Web.Http.Filters;

namespace Costs.Server
{
	class CostsSecurityExceptionFilterAttribute : ExceptionFilterAttribute
	{
		public override void OnException(HttpActionExecutedContext context)
		{
			var securityException = context.Exception as SecurityException;
			if (securityException != null)
			{
				context.Response = new HttpResponseMessage(HttpStatusCode.Unauthorized)
				{
					Content = new StringContent(context.Exception.Message)
				};
			}
		}
	}
}
