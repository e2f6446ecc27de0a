/*
 * Keeps track of running client instances. Clients post their ЗапущенныйЭкзмеплярInfo to add and
 * remove, and the IUsersKeeper registry answers GetConnections. The first Linux client seen while
 * the server variable is unset sets that variable through LinuxClientsInfoServerVarsService and is
 * logged at Info level. GetServerInfo describes the server process itself.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using Costs.Licensing;
using Costs.Server.BackendServices;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/connections")]
	public class ConnectionsController : CostsControllerBase
	{
		private readonly IUsersKeeper _usersKeeper;
		private readonly LinuxClientsInfoServerVarsService _linuxClientsVarsService;
		private readonly ILog _log;

		public ConnectionsController(IUsersKeeper usersKeeper, LinuxClientsInfoServerVarsService linuxClientsVarsService, ILog log)
		{
			_usersKeeper = usersKeeper;
			_linuxClientsVarsService = linuxClientsVarsService;
			_log = log;
		}

		[HttpPost]
		[Route("add")]
		[CostsActionLogging(LogMessageMode.None)]
		public void Add(ЗапущенныйЭкзмеплярInfo info)
		{
			// A null body returns without registering anything or touching the Linux flag.
			if (info == null)
			{
				return;
			}
			_usersKeeper.Add(info);
			if (info.Linux)
			{
				// The flag is read before it is written, so the log line and the write happen only
				// while the variable still reads false.
				if (!_linuxClientsVarsService.GetExist())
				{
					_log.Info("Обнаружен клиент под Linux!!!");
					_linuxClientsVarsService.SetExist(true);
				}
			}
		}

		[HttpPost]
		[Route("remove")]
		[CostsActionLogging(LogMessageMode.Debug)]
		public void Remove(ЗапущенныйЭкзмеплярInfo info)
		{
			_usersKeeper.Remove(info);
		}

		[HttpGet]
		[Route("GetConnections")]
		public IList<ЗапущенныйЭкзмеплярRecord> GetConnections()
		{
			return _usersKeeper.GetConnections();
		}

		[HttpGet]
		[Route("GetServerInfo")]
		public ЗапущенныйЭкзмеплярRecord GetServerInfo()
		{
			return new ЗапущенныйЭкзмеплярRecord
			{
				UserDomainName = Environment.UserDomainName,
				MachineName = Environment.MachineName,
				UserName = Environment.UserName,
				SessionId = _usersKeeper.ServerSessionId
			};
		}
	}
}
