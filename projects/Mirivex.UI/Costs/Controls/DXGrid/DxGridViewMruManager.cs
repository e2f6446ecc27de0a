/*
 * An MRU list kept under a per-grid registry key in the current user's hive, with a separate
 * branch for advanced banded views and the current time as its clock.
 */
namespace Costs.Controls.DXGrid {
	using Microsoft.Win32;
	using Mirivex.Clr;
	using Mirivex.Controls.DXGrid;

	public sealed class DxGridViewMruManager : MruManager {
		public string MruRegKey { get; private set; }

		/// <summary>
		/// For key Orders on a banded view the path is
		/// SOFTWARE\Mirivex\Costs\AdvBandedGridViews\MRU\Orders; for other views the AdvBanded
		/// prefix is left out.
		/// </summary>
		public DxGridViewMruManager(string mruRegKey, bool isAdvBandedGridView)
			: base(new MruRegistryStorage(Registry.CurrentUser.CreateSubKey
				("SOFTWARE\\Mirivex\\Costs\\" + (isAdvBandedGridView ? "AdvBanded" : "") + "GridViews\\MRU\\" + mruRegKey)),
				new DateTimeNowSource()) {
			MruRegKey = mruRegKey;
		}
	}
}
