namespace Costs.Statistic
{
	using System;
	using Costs.Statistic.Статистика;

	/// <summary>
	/// Сведения о контроллере, в котором возникла ошибка.
	/// </summary>
	public class ExceptionInfoControllerInfo
	{
		public string Name { get; set; }

		public string Method { get; set; }

		public string Uri { get; set; }
	}

	/// <summary>
	/// Описание исключения для статистики ошибок.
	/// </summary>
	public class ExceptionInfo
	{
		public ExceptionInfo(Exception exception, ExceptionInfoControllerInfo controller = null)
		{
			Type = exception?.GetType().FullName;
			Message = exception?.Message;
			StackTrace = exception?.ToString();
			Controller = controller;
		}

		public string Type { get; set; }

		public string Message { get; set; }

		public string StackTrace { get; set; }

		public ExceptionInfoControllerInfo Controller { get; set; }
	}

	/// <summary>
	/// Отправляет ошибки приложения в статистику (категория <see cref="КатегорияСтатистики.ОшибкаПриложения"/>).
	/// </summary>
	public static class StatisticsExceptionCollector
	{
		public static void OnExceptionOccured(ExceptionInfo exceptionInfo, string action)
		{
			Statistics.Event(КатегорияСтатистики.ОшибкаПриложения, action, (object)exceptionInfo);
		}

		public static void OnExceptionOccured(string action, Exception exception)
		{
			OnExceptionOccured(new ExceptionInfo(exception), action);
		}
	}
}
