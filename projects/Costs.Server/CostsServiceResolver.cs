/*
 * Maps service interfaces to implementation types and registers the chosen type as a singleton in
 * the container. The constructor fixes the defaults, Override may replace one, and
 * RegisterSingleton picks the override if present, otherwise the default. Override must therefore
 * run before RegisterSingleton for that interface.
 */
using System.Collections.Generic;
using Costs.Server.Core;
using Costs.ClientApi.Interfaces;
using Costs.Server.Core.BackendServices.FileStore;
using Costs.Server.ExternalServices;

namespace Costs.Server
{
	public class CostsServiceResolver
	{
		private readonly ICostsDiContainer costsDiContainer;
		/// <summary>
		/// Keyed by interface type; both file store interfaces map to the same implementation type.
		/// </summary>
		private Dictionary<System.Type, System.Type> defaultImplementations = new Dictionary<System.Type, System.Type>();
		private Dictionary<System.Type, System.Type> overridenImplementations = new Dictionary<System.Type, System.Type>();

		public CostsServiceResolver(ICostsDiContainer costsDiContainer)
		{
			Default<IFileStorageService, FileStorageService>();
			Default<IFileStorageManager, FileStorageService>();
			Default<IТиповойКонтрактService, ТиповойКонтрактUniversalService>();
			this.costsDiContainer = costsDiContainer;
		}

		public void RegisterSingleton<TInterface>()
		{
			var register = typeof(TInterface);
			// An interface with neither an override nor a default makes the dictionary indexer
			// throw KeyNotFoundException.
			var implementation = overridenImplementations.ContainsKey(register)
				? overridenImplementations[register]
				: defaultImplementations[register];
			costsDiContainer.RegisterSingleton(register, implementation);
		}

		public void Override<TInterface, TImplementation>()
		{
			// Only interfaces with a default can be overridden; a second Override for the same
			// interface replaces the first.
			if (!defaultImplementations.ContainsKey(typeof(TInterface)))
				throw new System.InvalidOperationException("Nothing to override for " + typeof(TInterface).Name);

			overridenImplementations[typeof(TInterface)] = typeof(TImplementation);
		}

		private void Default<TInterface, TImplementation>()
		{
			defaultImplementations[typeof(TInterface)] = typeof(TImplementation);
		}
	}
}
