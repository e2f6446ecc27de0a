using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Implementations.Постановление102;
using System;

namespace Costs.Decree.Interfaces
{
    /// <summary>
    /// Same contract as the 2013 interface: percentage and item text for an OKPD2 code at a given
    /// moment.
    /// </summary>
    public interface IПостановление2014 : IПостановлениеChecker, IИменованноеПостановление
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
