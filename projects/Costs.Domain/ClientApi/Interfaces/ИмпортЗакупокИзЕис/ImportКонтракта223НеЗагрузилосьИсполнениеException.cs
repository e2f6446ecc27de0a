/*
 * Declares an exception type that adds no data, so only its type distinguishes it.
 */
using System;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ImportКонтракта223НеЗагрузилосьИсполнениеException : Exception        
    {
        /// <summary>
        /// Only constructor takes no arguments, so the base Exception supplies the default message.
        /// </summary>
        public ImportКонтракта223НеЗагрузилосьИсполнениеException():base()
        {
        }
    }
}
