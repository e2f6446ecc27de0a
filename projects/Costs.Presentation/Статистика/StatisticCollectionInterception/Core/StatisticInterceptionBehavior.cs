using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Costs.Statistic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Unity.Interception.InterceptionBehaviors;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
	public class StatisticInterceptionBehavior<T> : IInterceptionBehavior
	{
		/// <summary>
		/// The stopwatch, handler and stat object are instance fields shared by every call, so
		/// nested or concurrent intercepted calls on one behavior overwrite each other's timing and
		/// data.
		/// </summary>
		private readonly Stopwatch sw = new Stopwatch();
		private readonly StatisticHandlerMethod<T> statisticHandler;
		private StatisticCollectionMethodHandler<T> methodHandler;

		private JObject stat = new JObject();

		public StatisticInterceptionBehavior(StatisticHandlerMethod<T> statisticHandler)
		{
			if (statisticHandler == null)
			{
				throw new ArgumentNullException("statisticHandler");
			}

			this.statisticHandler = statisticHandler;

			StatisticEventSender = Statistics.Event;
		}

		/// <summary> Будет иметь значение по умолчанию, для замены, если необходимо - переназначить данное свойство </summary>
		public Action<string, string, string> StatisticEventSender { get; set; }

		public IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext)
		{
			// A fresh object per call keeps fields from the previous call out of this one.
			stat = new JObject();

			methodHandler = statisticHandler.GetMethodByName(input.MethodBase.Name);
			// Обработчик не задан
			if (methodHandler == null)
			{
				// Methods without a handler pass straight through with no timing and no event.
				return getNext()(input, getNext);
			}

			BeforeMethodExecuting();

			var result = getNext()(input, getNext);

			AfterMethodExecuted(input, result);

			return result;
		}

		private void BeforeMethodExecuting()
		{
			sw.Start();
		}

		private void AfterMethodExecuted(IMethodInvocation input, IMethodReturn result)
		{
			sw.Stop();
			if (methodHandler.MeasureExecutionTime)
			{
				stat.Add("TimeInMs", sw.ElapsedMilliseconds);
			}

			// Reset is needed because Start resumes from the elapsed total; without it each call
			// would report the sum of all earlier calls.
			sw.Reset();

			HandleInputParams(input);
			HandleResult(result);
			StatisticEventSender(methodHandler.КатегорияСтатистики, methodHandler.Action, stat.ToString(Formatting.None));
		}

		private void HandleInputParams(IMethodInvocation input)
		{
			// Все входные параметры
			foreach (var handler in methodHandler.InputParamsHandlers)
			{
				try
				{
					// A missing parameter name, a failing rule or a duplicate tag (JObject.Add
					// throws on an existing key) only drops that one field.
					stat.Add(handler.ParamTag, handler.HandleParam(input.Inputs[handler.ParamName]));
				}
				catch (Exception)
				{
					// ignored. Если подготовка параметра не удалась, не записываем его
				}
			}
		}

		private void HandleResult(IMethodReturn result)
		{
			// Статистика по методу: результат метода (true|false)
			bool fail = result.Exception != null;
			// Fail is always written, even when no result rules exist.
			stat.Add("Fail", fail);

			if (!fail)
			{
				var handlers = methodHandler.ResultHandlers;
				// Если нет правил обработки результата метода
				if (!handlers.Any())
				{
					return;
				}

				foreach (var handler in handlers)
				{
					try
					{
						// возвращается пара, описывающая заголовок параметра и его обработанное значение
						var t = handler.HandleParam(result.ReturnValue);
						// Item1 becomes the JSON key, so two rules returning the same key keep
						// only the first value.
						stat.Add(t.Item1, t.Item2);
					}
					catch (Exception)
					{ // ignored. Если подготовка параметра не удалась, не записываем его
					}
				}
			}
			// Если в вызове была ошибка, то ее сообщение записываем как JSON параметр ExceptionMessage
			// наружу не выбрасываем exception, помечаем, что вызов был завершен с ошибкой - 'Fail'=true
			else
			{
				Exception ex = result.Exception;
				// The inner exception's message is preferred, since the real error is often
				// wrapped one level down.
				stat.Add("ExceptionMessage", ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
		}

		public IEnumerable<Type> GetRequiredInterfaces()
		{
			return Type.EmptyTypes;
		}

		public bool WillExecute
		{
			get { return true; }
		}
	}
}
