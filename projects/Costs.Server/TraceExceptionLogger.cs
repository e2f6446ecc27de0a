/*
 * Web API exception logger that writes the full text of each exception it receives, stack trace
 * included, to the injected ILog at error level.
 */
using System.Web.Http.ExceptionHandling;
using Mirivex.Clr;

namespace Costs.Server
{

    public class TraceExceptionLogger : ExceptionLogger
    {
        public ILog logger { get; set; }

        public TraceExceptionLogger(ILog logger)
        {
            this.logger = logger;
        }

        public override void Log(ExceptionLoggerContext context)
        {
            logger.Error(context.Exception.ToString());
        }
    }
}
