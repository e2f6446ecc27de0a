/*
 * Base for providers that pair a procedure calculator with a mapping view. Subclasses implement
 * the view-taking FillModel and FillView, and the public parameterless versions call them with the
 * stored view. The protected helpers move one stage date at a time: view to stage, then Calculate,
 * or stage to view. ToString returns the calculator's Название.
 */
using System;
using Costs.Domain.Caculators.КонкурентныеПроцедуры;
using Costs.Presentation.UIMappings;
using Costs.Tools.Калькуляторы;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.КонкурентныеПроцедуры
{
	public abstract class КонкурентныеПроцедурыCalculatorЗакупкаProvider<TCalculator> : IКонкурентныеПроцедурыCalculatorProvider
		where TCalculator: IКонкурентныеПроцедурыCalculator
	{
		protected TCalculator calculator;
		private readonly IКонкурентныеПроцедурыЗакупкаMappingView view;
		protected abstract void FillView(IКонкурентныеПроцедурыЗакупкаMappingView view);
		protected abstract void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView view);
		
		public void FillView()
		{
			FillView(view);
		}

		public void FillModel()
		{
			FillModel(view);
		}

		public IКонкурентныеПроцедурыCalculator Calculator => calculator;

		protected КонкурентныеПроцедурыCalculatorЗакупкаProvider(TCalculator calculator, IКонкурентныеПроцедурыЗакупкаMappingView view)
		{
			this.calculator = calculator;
			this.view = view;
		}

		/// <summary>
		/// Acts only if the source is valid, holds a date and the stage exists. Otherwise the stage
		/// keeps its old date and no recalculation runs.
		/// </summary>
		protected void FillModel(IКонкурентныеПроцедурыStage строка, IDataSource<DateTime?> дата)
		{
			if (дата.IsValid)
			{
				if (дата.Value.HasValue && строка != null)
				{
					строка.Дата = дата.Value;
					calculator.Calculate(строка);
				}
			}
		}
		
		protected void FillModel(IКонкурентныеПроцедурыStage строка, DateTime? inDate, IDataSource<DateTime?> дата)
		{
			if (дата.IsValid)
			{
				if (дата.Value.HasValue && строка != null)
				{
					inDate = дата.Value;
					calculator.Calculate(строка);
				}
			}
		}
		
		/// <summary>
		/// A null stage, or a stage without a date, leaves the view's field as it was instead of
		/// clearing it.
		/// </summary>
		protected void FillView(IDataSource<DateTime?> дата, IКонкурентныеПроцедурыStage строка)
		{
			Costs.Controls.GlobalFormObjects.Log.Debug("КонкурентныеПроцедуры FillView");

			if (строка != null)
			{
				if (строка.Дата.HasValue)
				{
					дата.Value = строка.Дата.Value;
				}	
			}
		}

		public override string ToString() => Calculator.Название;
	}
}
