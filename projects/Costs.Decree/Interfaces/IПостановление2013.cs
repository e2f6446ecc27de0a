using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Implementations.Постановление102;
using System;

namespace Costs.Decree.Interfaces
{
    /// <summary>
    /// Rules that give percentage shares and item lists for an OKPD2 code, evaluated at a given
    /// moment in time.
    /// </summary>
    public interface IПостановление2013 : IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Процент
        /// </summary>
        /// <param name="code"></param>
        /// <param name="at"></param>
        /// <returns></returns>
        string GetПроценты(КодОкпд2 code, DateTimeOffset at);
        /// <summary>
        /// Товар
        /// </summary>
        /// <param name="code"></param>
        /// <param name="at"></param>
        /// <returns></returns>
        string GetТовары(КодОкпд2 code, DateTimeOffset at);
    }
}
