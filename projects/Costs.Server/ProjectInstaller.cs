/*
 * Installer picked up through RunInstaller; its designer part registers the service to start
 * automatically as LocalSystem.
 */
using System.Configuration.Install;

namespace Costs.Server
{
	using System.ComponentModel;
	using System.ServiceProcess;

	[RunInstaller(true)]
	public partial class ProjectInstaller : Installer
	{
		public ProjectInstaller() => InitializeComponent();
	}
}
