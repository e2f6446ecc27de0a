using System;
using Microsoft.Extensions.DependencyInjection;
using Costs.ServerControlCenter.Forms;
using Costs.ServerControlCenter.ServiceInterfaces;
using Mirivex.Clr;

namespace Costs.ServerControlCenter.Infrastructure
{
	/// <summary>
	/// Sets up dependency injection for the application and hands out forms, the logger and
	/// service-control helpers from it. The constructor fills the shared ServiceCollection with
	/// services, forms and the factory itself; the provider is built lazily on first use, so all
	/// registrations must be in place before any Create method touches Services.
	/// </summary>
	internal class FormFactory : IFormFactory
	{
		private IServiceProvider _serviceProvider;
		private readonly ServiceCollection serviceCollection;
		private IServiceProvider Services
		{
			get
			{
				// Built once and cached; registrations added to the collection afterwards are not
				// seen by this provider.
				return _serviceProvider ?? (_serviceProvider = serviceCollection.BuildServiceProvider());
			}
		}

        public FormFactory(ServiceCollection serviceCollection)
		{
			this.serviceCollection = serviceCollection;
			ServicesSetup.RegisterServices(serviceCollection);
			RegisterForms(serviceCollection);
			// Registered as an instance so forms that take IFormFactory receive this same object.
			serviceCollection.AddSingleton<IFormFactory>(this);
		}

		public MainForm CreateMainForm()
		{
			return Services.GetRequiredService<MainForm>();
		}

		public ProxyForm CreateProxyForm()
		{
			return Services.GetRequiredService<ProxyForm>();
		}

		public SupportForm CreateSupportForm()
		{
			return Services.GetRequiredService<SupportForm>();
		}

        public ConnectionsForm CreateConnectionsForm()
		{
			return Services.GetRequiredService<ConnectionsForm>();
		}

		internal static void RegisterForms(ServiceCollection serviceCollection)
		{
			// Forms are transient, so each Create call returns a new window.
			serviceCollection.AddTransient<MainForm>();
			serviceCollection.AddTransient<ProxyForm>();
			serviceCollection.AddTransient<SupportForm>();
			serviceCollection.AddTransient<ConnectionsForm>();
		}

		public Func<int> CreateMysqlServiceStarter()
		{
			// The delegate resolves its services only when invoked and blocks on the async call,
			// yielding 0 when the service started, -2 when StartService reports false and -4 after
			// logging any exception.
			return () =>
			{
				var log = Services.GetRequiredService<ILog>();
				try
				{
					var windowsServiceControlService = Services.GetRequiredService<IWindowsServiceControlService>();
					var serviceStarted = windowsServiceControlService.StartService(CostsServiceName.MirivexMySQL).GetAwaiter().GetResult();
					return serviceStarted ? 0 : -2;
				}
				catch (Exception e)
				{
					log.Error("{0}", e);
					return -4;
				}
			};
		}

		public Func<int> CreateMirivexCostsServerRestarter()
		{
			// Same exit-code scheme as the MySQL starter: 0 restarted, -2 refused, -4 exception.
			return () =>
			{
				var log = Services.GetRequiredService<ILog>();
				try
				{
					var windowsServiceControlService = Services.GetRequiredService<IWindowsServiceControlService>();
					var serviceRestarted = windowsServiceControlService.RestartService(CostsServiceName.MirivexCostsServer).GetAwaiter().GetResult();
					return serviceRestarted ? 0 : -2;
				}
				catch (Exception e)
				{
					log.Error("{0}", e);
					return -4;
				}
			};
		}

        public ILog CreateLogger()
        {
            return Services.GetRequiredService<ILog>();
        }
    }
}
