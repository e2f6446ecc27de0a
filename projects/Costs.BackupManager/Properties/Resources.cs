/*
 * Builds one ResourceManager for this assembly's Resources.resx on first use and reuses it.
 * UpArrow reads its bitmap through that manager for the Culture set here.
 */
namespace Costs.BackupManager.Properties
{
	using System.Drawing;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// Строго типизированный доступ к ресурсам утилиты (Resources.resx).
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager =>
			resourceManager ?? (resourceManager = new ResourceManager("Costs.BackupManager.Properties.Resources", typeof(Resources).Assembly));

		/// <summary>
		/// While this is null, GetObject uses the current UI culture.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		internal static Bitmap UpArrow => (Bitmap)ResourceManager.GetObject("UpArrow", Culture);
	}
}
