/*
 * Wraps one or more exceptions raised while talking to the server into a single
 * AggregateException, accepting them either as a sequence or as separate arguments.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Exceptions
{
    public class ServerInteractionException : System.AggregateException
    {
        public ServerInteractionException()
        {
        }

        public ServerInteractionException(IEnumerable<System.Exception> innerExceptions) : base(innerExceptions)
        {
        }

        public ServerInteractionException(params System.Exception[] innerExceptions) : base(innerExceptions)
        {
        }
    }
}
