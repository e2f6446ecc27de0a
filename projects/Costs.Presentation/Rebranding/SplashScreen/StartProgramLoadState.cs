
/*
 * Holds the current startup phase and its completion percentage.
 */
namespace Costs.Presentation.Rebranding.SplashScreen
{
	public class StartProgramLoadState
	{
		public StartProgramLoadPhase Phase { get; set; }

		public int PhasePercent { get; set; }
	}
}
