/*
 * Presenter for an editable list of T that is also a data source of the collection. It raises
 * value-changed, value-set and link-click events, exposes the items, recalculates, and selects
 * rows and handles the add action.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid
{
	public interface IEditableObjectListPresenter<T> : IDataSource<ICollection<T>>
		where T : class
	{
		event ValueActionHandler<ICollection<T>> ValueChanged;
		event EventHandler ValueSet;
		event EventHandler<EditableObjectListPresenterLinkEventArgs<T>> LinkClick;

		List<T> Items { get; }
		void Recalculate();

		T GetSelectedRow();

		void SelectRow(T row);

		void OnAddClicked();
	}

	public interface IObjectConstructor<T> where T : class
	{
		/// <summary>
		/// Sets the property chosen by a lambda to a value of that property's type, for example x
		/// =&gt; x.Name with a string.
		/// </summary>
		void SetProperty<TProp>(Expression<Func<T, TProp>> member, TProp value);
	}
}
