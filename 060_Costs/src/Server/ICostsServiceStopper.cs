using System.Collections.Concurrent;
using Costs.BackupManager.Core.Interface;
using Costs.ClientApi.Services.Interfaces;
using Costs.Domain;
using Costs.Domain.Выборки;
using Costs.Infrastructure.FileStorage;
using Mirivex.Clr;

namespace Costs.Server
{
	/// <summary>
	/// Lets server components request a shutdown of the hosting service.
	/// </summary>
	public interface ICostsServiceStopper
	{
		void Stop();
	}
}
