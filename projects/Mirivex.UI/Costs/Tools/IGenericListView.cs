/*
 * Generic list dialog of T. Set up columns, an ID accessor and multi-select, set captions, fill
 * items and optionally preset a result, then show it modally and read Result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.Controls.GroupList;

namespace Costs.Tools
{
	// ReSharper disable once TypeParameterCanBeVariant
	public interface IGenericListView<T> : IDisposable
	{
		
		void Setup(ColumnBuilder<T> columnBuilder, Func<T, object> idAccessor, bool multiSelect);
		string Caption { get; set; }
		bool ShowCaption { get; set; }
		string ViewTitle { get; set; }
		string OkButtonCaption { get; set; }
		bool EnableEmptySelection { get; set; }
		void Fill(IEnumerable<T> items);
		void SetResult(IEnumerable<T> items);
		IList<T> Result { get; }
		DialogResult ShowDialog();
	}
}
