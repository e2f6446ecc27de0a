/*
 * Tracks running instances: it adds and removes them, lists connections as records, checks
 * sessions by id, and exposes ServerSessionId and the active-user count.
 */
using System.Collections.Generic;
using Costs.Licensing;
using Costs.Server.Licensing;

namespace Costs.Server
{
	public interface IUsersKeeper: IActiveUserCountProvider
	{
		void Add(ЗапущенныйЭкзмеплярInfo info);
		void Remove(ЗапущенныйЭкзмеплярInfo info);
		IList<ЗапущенныйЭкзмеплярRecord> GetConnections();
		bool IsSessionAlive(string sessionId);
		string ServerSessionId { get; }
	}
}
