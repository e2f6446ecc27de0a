/*
 * Forwards each OnSomeEntityDeleted of a registered dictionary presenter to the event bus as a
 * SomeEntityDeletedEvent with the same EntityId, and drops both subscriptions when that presenter
 * closes.
 */
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
    public class DictionaryPresenterOnSomeEntityDeletedEventRegister
    {
        private readonly IEventBus eventBus;

        public DictionaryPresenterOnSomeEntityDeletedEventRegister(IEventBus eventBus)
        {
            this.eventBus = eventBus;
        }

        /// <summary>
        /// Registering one editor twice subscribes both handlers twice, so each deletion is raised
        /// on the bus twice.
        /// </summary>
        public void Register<T>(IDictionaryPresenter<T> editor)
            where T : class
        {
            editor.OnSomeEntityDeleted += editor_OnSomeEntityDeleted<T>;
            editor.Closed += editor_Closed<T>;
        }

        /// <summary>
        /// sender must be an IDictionaryPresenter&lt;T&gt; with the same T used at registration, or
        /// the cast throws.
        /// </summary>
        void editor_Closed<T>(object sender, System.EventArgs e)
            where T : class
        {
            IDictionaryPresenter<T> dictionary = (IDictionaryPresenter<T>)sender;

            dictionary.OnSomeEntityDeleted -= editor_OnSomeEntityDeleted<T>;
            dictionary.Closed -= editor_Closed<T>;
        }

        void editor_OnSomeEntityDeleted<T>(object sender, Mirivex.UICommon.SomeEntityDeletedEventArgs<T> ev)
            where T : class
        {
            eventBus.Raise(new Mirivex.Presentation.DataSources.SomeEntityDeletedEvent<T>
                {
                    EntityId = ev.EntityId
                });
        }
    }
}
