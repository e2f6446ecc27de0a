/*
 * Declares fetching every Уведомление as a list.
 */
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.ClientApi.ServerInteraction.Services;

public interface INotificationService
{
	IList<Уведомление> GetAll();
}
