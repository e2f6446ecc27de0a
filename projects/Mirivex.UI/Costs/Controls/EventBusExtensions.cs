/*
 * Subscribes a listener until the view closes, then unsubscribes it and forces a garbage
 * collection; a null view subscribes nothing.
 */
using System;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Controls
{
	public static class EventBusExtensions
	{
		public static void SubscribeViewToEventBus<EventT>(this IEventBus self,
			IEventListener<EventT> handler, IView view) where EventT : IEvent
		{
			var v = view;
			if (v != null)
			{
				self.Subscribe(handler);
				v.Closed += (s, e) =>
				{
					self.Unsubscribe(handler);
					GC.Collect();
				};
			}
		}
	}
}
