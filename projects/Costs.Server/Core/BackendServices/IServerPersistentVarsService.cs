/*
 * A class with no state or behaviour beyond an empty constructor.
 */
using Newtonsoft.Json;
using Costs.Decree.Dictionary;

namespace Costs.Server.Core.BackendServices
{
	class IServerPersistentVarsService
	{
		public IServerPersistentVarsService()
		{
		}

	}
}
