/*
 * Concrete dictionary presenter that opens an aggregate-root editor for add, copy, edit and view.
 * It obtains the editor from EditorProvider behind a wait form, passing the add flag as true,
 * false or null. It registers itself on the global event bus for EntityChangedEventArgs<T> and
 * reloads the whole list whenever one arrives.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Controls;

namespace Mirivex.Presentation.ListPresenters
{
    public class DictionaryPresenter<T> : DictionaryPresenterBase<T>, IEventListener<EntityChangedEventArgs<T>>
        where T : class, IEntity, ICopyFactory<T>
    {
        public Func<bool?, IAggregateRootEditor<T>> EditorProvider { get; set; }
        
        protected DictionaryPresenter(PresenterId id, IDictionaryView view, IEntityService<T> entityService, Func<bool?, IAggregateRootEditor<T>> editorProvider = null)
            : base(id, view, entityService)
        {
            EditorProvider = editorProvider;
            GlobalFormObjects.EventBus.SubscribeViewToEventBus<EntityChangedEventArgs<T>>(this, view);
        }

        /// <summary>
        /// Throws when no EditorProvider was supplied. NotifyViewShownWaitUtil keeps a wait form up
        /// while the editor is being created.
        /// </summary>
        protected IAggregateRootEditor<T> GetEditor(bool? add = null)
        {
            if (EditorProvider == null)
                throw new InvalidOperationException("EditorProvider is null");
            return NotifyViewShownWaitUtil.ShowWait(() => EditorProvider(add));
        }

        /// <summary>
        /// onFinished is not passed on. This class refreshes its list in Handle when an
        /// EntityChangedEventArgs&lt;T&gt; arrives on the event bus.
        /// </summary>
        protected override void StartAdd(Action<T> onFinished)
        {
            GetEditor(add: true).StartAdd();
        }

        protected override void StartAddOnBase(T entity, Action<T> onFinished)
        {
            // The editor receives the result of CreateCopy() rather than the focused entity
            // itself.
            GetEditor(add: true).StartAddOnBase(entity.CreateCopy());
        }

        protected override void StartView(int id)
        {
            // The view editor is requested with add left null, unlike the flags used for adding and editing.
            GetEditor(add: null).StartView(id);
        }

        protected override void StartEdit(int id, Action<T> onFinished)
        {
            GetEditor(add: false).StartEdit(id);
        }

        /// <summary>
        /// Any change event for T triggers a full RefreshList, which keeps focus, selection and
        /// view state.
        /// </summary>
        public void Handle(EntityChangedEventArgs<T> e)
        {
            RefreshList();
        }
    }
}
