/*
 * Wraps ColumnBuilder<T> as a fluent builder for grid columns. Its main addition is ЭлементЛимита,
 * which adds one decimal sum column per limit element from the transformer provider, plus a yearly
 * total when there is more than one element. The other methods forward to the inner builder and
 * return this for chaining. The finished columns are read through Builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Costs.Domain;
using Costs.Domain.Лимиты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Presentation
{
	public class ЭлементЛимитаColumnBuilder<T>
	{
		private readonly IЭлементЛимитаTransformerProvider transformerProvider;

		/// <summary>
		/// Most forwarders replace this with whatever the inner call returns. ЭлементЛимита and
		/// HideByDefault call it in place and keep the same instance.
		/// </summary>
		private ColumnBuilder<T> columnBuilder;

		public ЭлементЛимитаColumnBuilder(IЭлементЛимитаTransformerProvider transformerProvider)
		{
			this.transformerProvider = transformerProvider;
			this.columnBuilder = new ColumnBuilder<T>();
		}

		public ColumnBuilder<T> Builder
		{
			get { return this.columnBuilder; }
		}

		/// <summary>
		/// Example: if the transformer yields two elements, a first half and a second half, the
		/// columns are "За год" (reading ВесьГод) and then one per half. With a single element no
		/// total column is added.
		/// </summary>
		public ЭлементЛимитаColumnBuilder<T> ЭлементЛимита(Func<T, ЧастьГода, decimal> valueAccessor)
		{
			var элементыЛимита = this.transformerProvider.CreateЭлементЛимитаTransformer().Aggregate(new List<ЭлементЛимита>()).ToList();

			if (элементыЛимита.Count() > 1)
				this.columnBuilder.DecimalSumm("За год", x => valueAccessor(x, ЧастьГода.ВесьГод));

			// Each lambda captures its own лимит from the foreach, so every column reads the
			// ЧастьГода of its own element.
			foreach(var лимит in элементыЛимита)
				this.columnBuilder.DecimalSumm(this.GetColumnNameЭлементЛимита(лимит), x => valueAccessor(x, лимит.ЧастьГода));

			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Int(string caption, Func<T, int?> valueAccessor)
		{
			this.columnBuilder = this.columnBuilder.IntFunc(caption, valueAccessor);

			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> HideByDefault()
		{
			this.columnBuilder.HideByDefault();
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Object(string caption, Func<T, IComparable> valueAccessor)
		{
			// The Func is wrapped in a new lambda before it is handed to the inner Object call.
			this.columnBuilder = this.columnBuilder.Object(caption, x => valueAccessor(x));
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Object(string caption, Expression<Func<T, object>> valueAccessor)
		{
			this.columnBuilder = this.columnBuilder.Object(caption, valueAccessor);
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Date(string caption, Expression<Func<T, DateTime?>> valueAccessor)
		{
			this.columnBuilder = this.columnBuilder.Date(caption, valueAccessor);
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Hierarchical(string caption, Func<T, object> valueAccessor, Func<T, List<string>> hierarhicalAccessor)
		{
			this.columnBuilder = this.columnBuilder.Hierarchical(caption, valueAccessor, hierarhicalAccessor);
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> String(string caption, Func<T, string> valueAccessor)
		{
			this.columnBuilder = this.columnBuilder.StringFunc(caption, valueAccessor);
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Width(int width)
		{
			this.columnBuilder = this.columnBuilder.Width(width);
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> Enum(string caption, Func<T, Enum> valueAccessor)
		{
			this.columnBuilder = this.columnBuilder.EnumFunc(caption, valueAccessor);
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> DecimalSumm(string caption, Func<T, decimal?> valueAccessor)
		{
			// The fixed format "{0:#,0.00}" shows two decimals and group separators; 1234.5
			// becomes "1,234.50" under an English culture.
			this.columnBuilder = this.columnBuilder.DecimalSummFunc(caption, valueAccessor, "{0:#,0.00}");
			return this;
		}

		public ЭлементЛимитаColumnBuilder<T> ShowIf(bool condition)
		{
			this.columnBuilder = this.columnBuilder.ShowIf(condition);
			return this;
		}

		#region Вспомогательные

		/// <summary>
		/// A ВесьГод element gets the same "За год" caption as the total column. Other parts use
		/// their GetDescription text with the first character upper-cased.
		/// </summary>
		private string GetColumnNameЭлементЛимита(ЭлементЛимита элементЛимита)
		{
			if (элементЛимита.ЧастьГода != ЧастьГода.ВесьГод)
				return элементЛимита.ЧастьГода.GetDescription().UpperFirstChar();

			return "За год";
		}

		#endregion
	}
}
