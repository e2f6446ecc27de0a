/*
 * Declares a single parameterless Stop operation.
 */
using System.Collections.Concurrent;
using Costs.Domain;
using Mirivex.Clr;

namespace Costs.Server
{
	public interface ICostsServiceStopper
	{
		void Stop();
	}
}
