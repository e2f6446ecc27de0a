
/*
 * Holds one process-wide rebranding factory; GetRebrandingFactory returns null until SetFactory is
 * called.
 */
namespace Costs.Presentation.Rebranding
{
	public static class RebrandingConfiguration
	{
		private static IRebrandingFactory factory;
		
		public static IRebrandingFactory GetRebrandingFactory()
		{
			return factory;
		}

		public static void SetFactory(IRebrandingFactory factory)
		{
			RebrandingConfiguration.factory = factory;
		}
	}
}
