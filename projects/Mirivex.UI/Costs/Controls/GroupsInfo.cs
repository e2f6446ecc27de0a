/*
 * Records which group rows of a GridView are collapsed so the same groups can be collapsed again
 * later, as an IState. Each collapsed group is keyed by its grouped-column values plus its row
 * level. The grouped field names are stored too, so Restore acts only when grouping is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;

namespace Costs.Controls {

	/// <summary>
	/// Сохраняем и восстанавливаем информацию об открытых и закрытых группах в гриде.
	/// </summary>
	public class GroupsInfo : Mirivex.Clr.IState
	{
		private readonly object _groupedColumnsHash;

		private readonly ISet<Mirivex.Clr.EquatableArrayWrapper> _collapsedGroups = new HashSet<Mirivex.Clr.EquatableArrayWrapper>();


		public GroupsInfo(GridView gridView) {
			_groupedColumnsHash = GetGroupedColumnsHash(gridView);
			var r = 0;
			// Group rows have negative handles, -1, -2 and so on, and the walk stops at the first
			// handle with no row.
			while (gridView.GetRow(--r) != null) {
				if (!gridView.GetRowExpanded(r))
					_collapsedGroups.Add(GetRecordHash(gridView, r));
			}
		}

		private static Mirivex.Clr.EquatableArrayWrapper GetRecordHash(GridView gridView, int groupRowHandle) {
			// With grouping by columns A then B, a group row under A="x", B="y" gets the key ["x",
			// "y", its level].
			return new Mirivex.Clr.EquatableArrayWrapper(gridView.GroupedColumns.Select(x => gridView.GetGroupRowValue(groupRowHandle, x)).Concat(gridView.GetRowLevel(groupRowHandle).AsEnumerable<object>()).ToArray());
		}

		private static object GetGroupedColumnsHash(GridView gridView) {
			return new Mirivex.Clr.EquatableArrayWrapper(gridView.GroupedColumns.Select(x=>x.FieldName).Cast<object>().ToArray());
		}

		/// <summary>
		/// Returns without change when the grouped field names differ in content or order. Only
		/// recorded groups are collapsed, and the rest keep their current state.
		/// </summary>
		public void Restore(GridView gridView) {
			if (!_groupedColumnsHash.Equals(GetGroupedColumnsHash(gridView)))
				return;
			var r = 0;
			while (gridView.GetRow(--r) != null) {
				if (_collapsedGroups.Contains(GetRecordHash(gridView, r)))
					gridView.CollapseGroupRow(r);
			}
		}
	}
}
