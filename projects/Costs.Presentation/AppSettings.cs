/*
 * Reports test mode only when the AppMode setting equals exactly "Test"; a missing key gives
 * false.
 */
using System.Configuration;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.UICommon;

namespace Costs.Presentation
{
	public class AppSettings
	{
		public static bool IsInTestMode()
		{
			return ConfigurationManager.AppSettings["AppMode"] == "Test";
		}
	}
}
