using System;

namespace Costs.ClientApi.Exceptions
{
    /// <summary>
    /// Исключение, возникающее при получении кода Национального каталога медицинских изделий.
    /// </summary>
    public class GetNkmiCodeException: Exception
    {
        public GetNkmiCodeException()
        {
        }

        public GetNkmiCodeException(string message) : this(message, null)
        {
        }

        public GetNkmiCodeException(string message, Exception exception) : base(message, exception)
        {            
        }
    }
}
