/*
 * Builds a time-offset source that reads and writes the same value as the date-time source but
 * uses its display offset negated.
 */
namespace Costs.Controls.ControlWrappers.DateTimeWrappers {
	using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
	using Mirivex.UICommon;

	public static class DateTimeDataSourceExtensions {
		public static TimeOffsetDataSource GetInvertedOffsetDataSource(this DateTimeDataSource ds) {
			return new TimeOffsetDataSource(() => -ds.DisplayTimeOffset, () => ds.Value, x => ds.Value = x);
		}
	}
}
