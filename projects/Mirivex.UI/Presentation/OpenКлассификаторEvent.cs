/*
 * Defines a bus event that asks to open an entry of a given КлассификаторTypeEnum by code.
 * EditorEventRegister raises this event when an open click comes from a presenter that is not
 * modal.
 */
using Costs.Decree.Dictionary;
using Mirivex.Domain;

namespace Mirivex.Presentation
{
	public class OpenКлассификаторEvent : IEvent
	{
		public КлассификаторTypeEnum КлассификаторType { get; set; }
		public string Code { get; set; }

		public OpenКлассификаторEvent(КлассификаторTypeEnum классификаторType, string code)
		{
			КлассификаторType = классификаторType;
			Code = code;
		}
	}

	public class EditorEventRegister
	{
		private readonly IEventBus eventBus;
		public EditorEventRegister(IEventBus eventBus)
		{
			this.eventBus = eventBus;
		}

		public void RegisterКлассификатор(IКлассификаторСПереключениемPresenter presenter)
		{
			presenter.ViewOnOpenКлассификаторClicked += (sender, e) =>
			{
				// Clicks inside a modal presenter are dropped and never reach the bus.
				if (!presenter.IsModal)
					eventBus.Raise(new OpenКлассификаторEvent(e.КлассификаторType, e.Code));
			};
		}
	}
}
