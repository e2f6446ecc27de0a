/*
 * Wraps one Windows Forms control of type T together with its own EventsGuard, and hands derived
 * classes a factory for event sources bound to that control. The guard is exposed so callers can
 * suppress events, and every source made through CreateEvent checks that guard's state.
 */
namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки
{
	public abstract class ElementsDefinitionBase<T> where T : System.Windows.Forms.Control
	{
		#region Поля

		private readonly Costs.Presentation.Forms.Закупки.Контракты.ControlEventSourceFactory
			controlEventSourceFactory;

		private readonly T _control;

		private readonly Costs.Controls.EventsGuard eventsGuard = new Costs.Controls.EventsGuard();

		#endregion

		#region Конструктор

		public ElementsDefinitionBase(T control)
		{
			_control = control;
			// The callback reads EventsSupressed each time it runs, not once here, so suppression
			// switched on or off later through EventsGuard still reaches the factory.
			controlEventSourceFactory =
				new Costs.Presentation.Forms.Закупки.Контракты.ControlEventSourceFactory(control,
					() => { return eventsGuard.EventsSupressed; });
		}

		#endregion

		#region Свойства

		public T Control => _control;

		public Costs.Controls.EventsGuard EventsGuard => eventsGuard;

		#endregion

		#region Методы

		/// <summary>
		/// Derived classes use this to subscribe handlers; the handler is supplied lazily through a
		/// Func.
		/// </summary>
		protected Costs.Presentation.Forms.Закупки.Контракты.ControlEventSource CreateEvent(
			System.Func<System.EventHandler> handler)
		{
			return controlEventSourceFactory.CreateEvent(handler);
		}

		#endregion

		//ElementsDefinitionBase
	}

}
