/*
 * Returns all Уведомление items and has ClearCache to drop cached state.
 */
using Costs.Domain.Контракты;
using Costs.Server.Repositories;
using Mirivex.Domain;
using System.Collections.Generic;

namespace Costs.Server.Уведомления
{
    public interface INotificationsManager
    {
        IList<Уведомление> GetAll();
        void ClearCache();
    }
}
