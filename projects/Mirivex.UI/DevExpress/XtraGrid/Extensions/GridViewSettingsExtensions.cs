/*
 * Sets up GridView columns from member lambdas. With hands the caller a settings object tied to
 * the view. Each Add on that object calls AddColumn, which turns the lambda into a dotted field
 * path through GetFieldName, adds a visible column and places it after the columns already
 * visible. The generic settings fix the row type once, while the non-generic ones take it on each
 * Add. Both settings classes hold only the view.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Extensions
{
	/// <summary>
	/// Типизированная настройка колонок таблицы: <c>gridView.With&lt;TRow&gt;(s =&gt; s.Columns.Add(x =&gt; x.Prop, "Заголовок"))</c>.
	/// Каждая добавленная колонка видима, её поле - путь к члену строки (x.A.B - "A.B"), колонки идут в порядке добавления.
	/// </summary>
	public static class GridViewSettingsExtensions
	{
		/// <summary>
		/// Returns the same view so calls can be chained.
		/// </summary>
		public static GridView With<TRow>(this GridView gridView, Action<IColumnViewSettings<TRow>> setup)
		{
			setup(new ColumnViewSettings<TRow>(gridView));
			return gridView;
		}

		public static GridView With(this GridView gridView, Action<IColumnViewSettings> setup)
		{
			setup(new ColumnViewSettings(gridView));
			return gridView;
		}

		internal static string GetFieldName(LambdaExpression expression)
		{
			var body = expression.Body;
			// A cast such as x => (object)x.Count wraps the member in a Convert node. It is
			// unwrapped so the member chain can be read.
			if (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
				body = unary.Operand;
			var names = new List<string>();
			// The loop walks from the outermost member inward, inserting each name at the front.
			// For x => x.A.B it reads B, then A, then stops at x, giving "A.B".
			while (body is MemberExpression member)
			{
				names.Insert(0, member.Member.Name);
				body = member.Expression;
			}
			// Rejects x => x (no member) and chains that do not end at the lambda parameter, such
			// as x => x.Get().A.
			if (names.Count == 0 || !(body is ParameterExpression))
				throw new ArgumentException("Ожидается выражение вида x => x.Член: " + expression, nameof(expression));
			return string.Join(".", names);
		}

		internal static GridColumn AddColumn(GridView gridView, LambdaExpression expression, string caption, Action<GridColumn> setup)
		{
			var fieldName = GetFieldName(expression);
			var column = gridView.Columns.AddField(fieldName);
			// The path "A.B" gives the name "colA_B".
			column.Name = "col" + fieldName.Replace(".", "_");
			// Without a caption the grid keeps its default caption.
			if (caption != null)
				column.Caption = caption;
			column.Visible = true;
			// VisibleCount already includes this column, so the column goes last. With two columns
			// already visible the count is 3 and the index is 2.
			column.VisibleIndex = gridView.Columns.VisibleCount - 1;
			// Setup runs last, so it can override the caption, visibility or position set above.
			setup?.Invoke(column);
			return column;
		}
	}

	/// <summary>
	/// Настройка колонок таблицы строк типа TRow.
	/// </summary>
	public interface IColumnViewSettings<TRow>
	{
		IColumnSettingsCollection<TRow> Columns { get; }
	}

	public interface IColumnSettingsCollection<TRow>
	{
		GridColumn Add<TValue>(Expression<Func<TRow, TValue>> member, string caption);
		GridColumn Add<TValue>(Expression<Func<TRow, TValue>> member, Action<GridColumn> setup);
	}

	/// <summary>
	/// Настройка колонок, где тип строки указывается в выражении каждой колонки.
	/// </summary>
	public interface IColumnViewSettings
	{
		IColumnSettingsCollection Columns { get; }
	}

	public interface IColumnSettingsCollection
	{
		GridColumn Add<TRow, TValue>(Expression<Func<TRow, TValue>> member, string caption);
		GridColumn Add<TRow, TValue>(Expression<Func<TRow, TValue>> member, Action<GridColumn> setup);
	}

	internal sealed class ColumnViewSettings<TRow> : IColumnViewSettings<TRow>, IColumnSettingsCollection<TRow>
	{
		private readonly GridView gridView;

		public ColumnViewSettings(GridView gridView)
		{
			this.gridView = gridView;
		}

		public IColumnSettingsCollection<TRow> Columns => this;

		/// <summary>
		/// The caption overload passes no setup, and the setup overload passes no caption.
		/// </summary>
		public GridColumn Add<TValue>(Expression<Func<TRow, TValue>> member, string caption)
			=> GridViewSettingsExtensions.AddColumn(gridView, member, caption, null);

		public GridColumn Add<TValue>(Expression<Func<TRow, TValue>> member, Action<GridColumn> setup)
			=> GridViewSettingsExtensions.AddColumn(gridView, member, null, setup);
	}

	internal sealed class ColumnViewSettings : IColumnViewSettings, IColumnSettingsCollection
	{
		private readonly GridView gridView;

		public ColumnViewSettings(GridView gridView)
		{
			this.gridView = gridView;
		}

		public IColumnSettingsCollection Columns => this;

		public GridColumn Add<TRow, TValue>(Expression<Func<TRow, TValue>> member, string caption)
			=> GridViewSettingsExtensions.AddColumn(gridView, member, caption, null);

		public GridColumn Add<TRow, TValue>(Expression<Func<TRow, TValue>> member, Action<GridColumn> setup)
			=> GridViewSettingsExtensions.AddColumn(gridView, member, null, setup);
	}
}
