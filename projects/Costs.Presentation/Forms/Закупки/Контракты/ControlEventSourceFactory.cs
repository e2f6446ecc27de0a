/*
 * Wraps a deferred action so that a DevExpress editor change or any EventHandler subscription can
 * run it, skipping it while a shared suppression check returns true. The factory gives each
 * event-based source the same sender and check.
 */
using System;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
	public class ControlEventSource
	{
		private readonly Action _action;

		private readonly Func<bool> eventsSupressed;

		public ControlEventSource(object sender, Func<EventHandler> p, Func<bool> eventsSupressed)
			: this(() => p()?.Invoke(sender, EventArgs.Empty))
		{
			this.eventsSupressed = eventsSupressed;
		}

		public ControlEventSource(Action action)
		{
			_action = action;
		}

		public ControlEventSource BindOnEditValueChanged(DevExpress.XtraEditors.BaseEdit baseEdit)
		{
			baseEdit.EditValueChanged += (_, _) => DoActions();
			return this;
		}

		public static implicit operator EventHandler(ControlEventSource changeEventSource)
		{
			return (_, _) => changeEventSource.DoActions();
		}

		private void DoActions()
		{
			if (eventsSupressed?.Invoke() ?? false) return;
			_action.Invoke();
		}
	}

	internal class ControlEventSourceFactory
	{
		private readonly object sender;
		private readonly Func<bool> eventsSupressed;

		public ControlEventSourceFactory(object sender, Func<bool> eventsSupressed)
		{
			this.sender=sender;
			this.eventsSupressed=eventsSupressed;
		}

		public ControlEventSource CreateEvent(Func<EventHandler> handler)
		{
			return new ControlEventSource(sender, handler, eventsSupressed);
		}

		/// <summary>
		/// The suppression check is not passed here, so this action runs even while events are
		/// suppressed.
		/// </summary>
		internal ControlEventSource CreateAction(Action p)
		{
			return new ControlEventSource(p);
		}
	}
}
