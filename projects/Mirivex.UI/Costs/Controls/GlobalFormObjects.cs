using System;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Costs.Настройки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Controls
{
	/// <summary>
	/// Container для глобальных данных, свойства которых удобно положить в EditFormBase
	/// </summary>
	public static class GlobalFormObjects
	{
		/// <summary>
		/// Идентификатор сессии
		/// </summary>
		public static string SessionId { get; set; }

		/// <summary>
		/// Настройки клиента
		/// </summary>
		public static IClientSettings ClientSettings { get; set; }

		/// <summary>
		/// Настройки свойств соединения
		/// </summary>
		public static Func<ProxySettings> Proxy { get; set; }

		/// <summary>
		/// Окно показа сообщений об ошибках
		/// </summary>
		public static Action<ValidationResult> ShowErrors { get; set; } = delegate { };

		/// <summary>
		/// Главное окно
		/// </summary>
		public static IWin32Window MainForm { get; set; }

		/// <summary>
		/// Шина событий
		/// </summary>
		public static IEventBus EventBus { get; set; } = new DummyEventBus();

		/// <summary>
		/// Имя зарегистрированного в СФЕРЕ пользователя
		/// </summary>
		public static string UserName { get; set; } = WindowsIdentity.GetCurrent().Name;
		
		/// <summary>
		/// Логгер
		/// </summary>
		public static ILog Log { get; set; } = new DummyLogger();

		/// <summary>
		/// Визуальный построитель отчетов
		/// </summary>
		public static Mirivex.Excel.Domain.Common.IReportCreatorUi ReportCreatorUi { get; set; }

		/// <summary>
		/// Контекст для BackGroundWorker-а
		/// </summary>
		public static SynchronizationContext SyncContext { get; set; }
		
		/// <summary>
		/// Сервис очень долгого ожидания
		/// </summary>
		public static IWaitFormService WaitFormService { get; set; }

		/// <summary>
		/// Провайдер окон показа сообщений
		/// </summary>
		public static Func<IMessageView> MessageViewProvider = () => new DummyMessageView();

		public static event EventHandler MdiClosing;
		public static event EventHandler MdiClosingCanceled;

		public static void ReportMdiClosing()
		{
			// Raised with a null sender and null args, so handlers must not read either.
			MdiClosing?.Invoke(null, null);
		}

		public static void ReportMdiClosingCanceled()
		{
			MdiClosingCanceled?.Invoke(null, null);
		}

		/// <summary>
		/// Used until a real provider is assigned. Every question is answered as declined, and
		/// messages are dropped silently.
		/// </summary>
		class DummyMessageView : IMessageView
		{
			public void Error(string text, string caption = null)
			{
			}

			public void Info(string text, string caption = null)
			{
			}

			public bool Question(string text, string caption = null, bool defaultOk = true)
			{
				return false;
			}

			public bool? YesNoCancelQuestion(string text, string caption = null)
			{
				return null;
			}

			public void Warning(string text, string caption = null)
			{
			}

			public bool Question(string text, string caption, string okText, string cancelText)
			{
				return false;
			}
		}

		/// <summary>
		/// Default bus that ignores everything, so raising or subscribing before a real bus is
		/// assigned does nothing.
		/// </summary>
		class DummyEventBus : IEventBus
		{
			public void Raise<T>(T e) where T : IEvent
			{
			}

			public void Subscribe<T>(IEventListener<T> listener) where T : IEvent
			{
			}

			public void Unsubscribe<T>(IEventListener<T> listener) where T : IEvent
			{
			}
		}
	}
}
