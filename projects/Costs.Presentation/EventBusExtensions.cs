/*
 * Extension methods on IEventBus that subscribe presenters and data sources to bus events and set
 * up the matching unsubscription. The variants tied to a view unsubscribe when that view raises
 * its closing or closed event, then force a garbage collection. The other lookup variant and
 * SubscribeToEntityChangedEvent instead return an Action that the caller must invoke to
 * unsubscribe. The last two methods pass the work to register objects.
 */
using System;
using Costs.Presentation.Events;
using Costs.Presentation.Presenters;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;

namespace Costs.Presentation
{
    public static class EventBusExtensions
    {
        public static void SubscribeMainFormToEventBus(this IEventBus self, MainFormPresenter presenter,
            IMainView view)
        {
            // These six event types must match the six unsubscribed in the Form_Closing handler; a
            // type added only here leaves the presenter subscribed after the form closes.
            self.Subscribe<OpenКлассификаторEvent>(presenter);
            self.Subscribe<СоздатьЗакупкуИзНмцкАРBusEvent>(presenter);
            self.Subscribe<СоздатьЗакупкуИзНмцкЛпBusEvent>(presenter);
            self.Subscribe<СоздатьЗакупкуИзПланированияЗакупкиBusEvent>(presenter);
            self.Subscribe<ЗапроситьКпBusEvent>(presenter);
            self.Subscribe<ОткрытьПоискДокументацииBusEvent>(presenter);

            // The lambda captures the bus and the presenter, so they stay reachable from the view
            // until it is collected.
            view.Form_Closing += (s, e) =>
            {
                self.Unsubscribe<OpenКлассификаторEvent>(presenter);
                self.Unsubscribe<СоздатьЗакупкуИзНмцкАРBusEvent>(presenter);
                self.Unsubscribe<СоздатьЗакупкуИзНмцкЛпBusEvent>(presenter);
                self.Unsubscribe<СоздатьЗакупкуИзПланированияЗакупкиBusEvent>(presenter);
                self.Unsubscribe<ЗапроситьКпBusEvent>(presenter);
                self.Unsubscribe<ОткрытьПоискДокументацииBusEvent>(presenter);
                // A full, blocking collection runs on every close, after the presenter has been
                // removed from the bus.
                GC.Collect();
            };
        }

        public static void SubscribeLookupControllerToEventBus<T>(this IEventBus self,
                            LookupEditDataSource<T> lookupController,
                            Mirivex.UICommon.IView view)
                            where T : class
        {
            // With a null view nothing is subscribed, and the caller gets no sign of it.
            if (view != null)
            {
                self.Subscribe<EntityChangedEventArgs<T>>(lookupController);
                self.Subscribe<SomeEntityDeletedEvent<T>>(lookupController);
                view.Closed += (s, e) =>
                {
                    self.Unsubscribe<EntityChangedEventArgs<T>>(lookupController);
                    self.Unsubscribe<SomeEntityDeletedEvent<T>>(lookupController);
                    GC.Collect();
                };
            }
        }

        public static Action SubscribeLookupControllerToEventBus<T>(this IEventBus self,
            LookupEditDataSource<T> lookupController)
            where T : class
        {
            self.Subscribe<EntityChangedEventArgs<T>>(lookupController);
            self.Subscribe<SomeEntityDeletedEvent<T>>(lookupController);
            // Nothing unsubscribes automatically; if the caller drops this action, the data source
            // stays subscribed.
            return () =>
            {
                self.Unsubscribe<EntityChangedEventArgs<T>>(lookupController);
                self.Unsubscribe<SomeEntityDeletedEvent<T>>(lookupController);
            };
        }

        public static Action SubscribeToEntityChangedEvent<T>(this IEventBus self,
            IBusEventListener<EntityChangedEventArgs<T>> listener)
            where T : class
        {
            self.Subscribe(listener);
            // Same contract as above: the caller keeps this action and invokes it to remove the
            // listener.
            return () => { self.Unsubscribe(listener); };
        }

        public static void RegisterКлассификаторToEventBus(this IEventBus self, IКлассификаторСПереключениемPresenter presenter)
        {
            // A new register object is created on each call and wraps this bus.
            new EditorEventRegister(self).RegisterКлассификатор(presenter);
        }

        public static void RegisterDictionaryPresenterToEventBus<T>(this IEventBus self,
            Mirivex.UICommon.IDictionaryPresenter<T> dictionaryPresenter) where T : class
        {
            new DictionaryPresenterOnSomeEntityDeletedEventRegister(self).Register(dictionaryPresenter);
        }
    }
}
