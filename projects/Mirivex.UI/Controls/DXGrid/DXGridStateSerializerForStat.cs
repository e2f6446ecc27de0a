/*
 * Packs a grid's column state into a JSON object holding two comma-separated strings: the names of
 * columns with an enabled filter and the names of visible columns. The columns come from a
 * supplied delegate, which is called once for each of the two strings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mirivex.Controls.DXGrid {
	public class DXGridStateSerializerForStat {
		private readonly Func<IEnumerable<ColumnWrapper>> columnWrappersProvider;

		public DXGridStateSerializerForStat(Func<IEnumerable<ColumnWrapper>> columnWrappersProvider) {
			this.columnWrappersProvider = columnWrappersProvider;
		}

		public string SerializeState() {
			// The anonymous type's property names become the JSON keys, for example
			// {"Filters":"A,B","VisibleColumns":"A"}.
			var record = new {
				Filters = GetEnabledFilters(),
				VisibleColumns = GetVisibleColumns()
			};

			return JsonConvert.SerializeObject(record);
		}

		private string GetVisibleColumns() {
			var visibleColumns = new List<string>();
			foreach (var columnWrapper in columnWrappersProvider()) {
				if (columnWrapper.IsVisible) {
					visibleColumns.Add(columnWrapper.ColumnName);
				}
			}

			// Yields an empty string, not an empty array, when no column matches.
			return string.Join(",", visibleColumns);
		}

		private string GetEnabledFilters() {
			var enabledFilters = new List<string>();
			foreach (var columnWrapper in columnWrappersProvider()) {
				if (columnWrapper.FilterEnabled) {
					enabledFilters.Add(columnWrapper.ColumnName);
				}
			}

			return string.Join(",", enabledFilters);
		}
	}
}
