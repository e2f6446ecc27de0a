/*
 * Maps Закупка ids to the sessions editing them, with sessions added, listed and removed per id.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Mirivex.Clr;

namespace Costs.Server.BackendServices
{
	public interface IЗакупкаEditorsCoordinator
	{
		void AddЗакупкаId(string session, int id);
		IEnumerable<string> GetEditorSessions(int id);
		void RemoveЗакупкаId(string session, int id);
	}
}
