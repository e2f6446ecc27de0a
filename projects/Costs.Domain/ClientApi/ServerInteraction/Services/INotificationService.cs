/*
 * Declares a service contract that returns a list of Уведомление objects.
 */
using Costs.Domain.Контракты;
using System.Collections.Generic;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface INotificationService
    {
        IList<Уведомление> GetAll();
    }
}
