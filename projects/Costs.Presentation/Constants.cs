/*
 * Shared presentation constant holding the default browser zoom level.
 */
namespace Costs.Presentation
{
    public static class Constants
    {
        public const double DefaultBrowserZoomLevel = -0.3;
    }
}
