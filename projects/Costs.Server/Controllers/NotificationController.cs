/*
 * Serves GET api/notification/all, returning the notification list from the injected
 * INotificationsManager as is, with no filtering or paging.
 */
using Costs.Server.Уведомления;
using Costs.Domain.Контракты;
using System.Collections.Generic;
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Services;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/notification")]
	public class NotificationController : CostsControllerBase
	{
		private readonly INotificationsManager notificationsManager;
		
		public NotificationController(INotificationsManager notificationsManager)
		{
			this.notificationsManager = notificationsManager;
		}

		[HttpGet]
		[Route("all")]
		public IList<Уведомление> GetAll()
		{
			return notificationsManager.GetAll();
		}
	}
}
