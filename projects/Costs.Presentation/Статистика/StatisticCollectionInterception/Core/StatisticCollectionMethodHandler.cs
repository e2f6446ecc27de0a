using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using JetBrains.Annotations;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
	/// <summary>
	/// Describes how one intercepted method of T is reported: the statistics category and action it
	/// is sent under, and the rules that turn its inputs and result into JSON fields.
	/// </summary>
	public class StatisticCollectionMethodHandler<T>
	{
		public StatisticCollectionMethodHandler([NotNull] string категорияСтатистики, [NotNull] string action,
		                                        [NotNull] Expression<Action<T>> expression)
		{
			MeasureExecutionTime = true;
			КатегорияСтатистики = категорияСтатистики;
			Action = action;
			// The expression must be a method call such as x => x.Foo(a); any other body throws
			// InvalidCastException here. Only the name is kept, so overloads share one handler.
			MethodName = ((MethodCallExpression)expression.Body).Method.Name;
		}

		/// <summary> Измерять время выполнения метода (сбор статистики). По умолчанию TimeInMs записывается в каждую запись. Если код метода не выполняется (например, только проверка условий)
		/// или это очень быстрый метод, то можно отключить измерение, чтобы не замедлять работу интерцептора и не записывать бесполезные значения в сбор данных </summary>
		[DefaultValue(true)]
		public bool MeasureExecutionTime { get; set; }

		public List<IInputParamrsCollectRule> InputParamsHandlers = new List<IInputParamrsCollectRule>();

		public List<IMethodResultCollectRule> ResultHandlers = new List<IMethodResultCollectRule>();

		[NotNull] public string КатегорияСтатистики { get; private set; }

		[NotNull] public string Action { get; private set; }

		[NotNull] public string MethodName { get; set; }
	}
}
