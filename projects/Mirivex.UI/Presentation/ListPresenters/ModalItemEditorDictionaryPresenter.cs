/*
 * Dictionary presenter whose editors are modal and return their result directly. Each action
 * creates a fresh editor from the provider, and the returned entity goes straight to onFinished,
 * normally OnEditingFinished, so the list row is updated as soon as the dialog closes. Read-only
 * viewing is not supported.
 */
using System;

using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

using Costs.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation.ListPresenters
{
    public class ModalItemEditorDictionaryPresenter<T> : DictionaryPresenterBase<T> where T : class, IEntity, ICopyFactory<T>
    {
        private readonly Func<IModalEditor<T>> _editorProvider;

        public ModalItemEditorDictionaryPresenter(
            PresenterId id,
            IDictionaryView view,
            IEntityService<T> entityService,
            Func<IModalEditor<T>> editorProvider) : base(id, view, entityService)
        {
            _editorProvider = editorProvider;
        }

        protected override void StartAdd(Action<T> onFinished)
        {
            // The editor's result is passed on even when null; OnEditingFinished ignores a null
            // entity.
            onFinished(_editorProvider().StartAdd());
        }

        /// <summary>
        /// The copy is opened through the editor's StartEdit, the same path as an ordinary edit.
        /// </summary>
        protected override void StartAddOnBase(T entity, Action<T> onFinished)
        {           
            // ReSharper disable once PossibleNullReferenceException
            var заказчикCopy = entity.CreateCopy();
            Edit(onFinished, заказчикCopy);
        }

        protected override void StartView(Int32 id)
        {
            // Opening a row while AllowEdit is false lands here and throws.
            throw new NotSupportedException();
        }

        protected override void StartEdit(Int32 id, Action<T> onFinished)
        {
            // Loads the entity by Id from the service before handing it to the modal editor.
            var entity = entityService.Get(id);
            Edit(onFinished, entity);
        }

        #region Опастные методы
        /// <summary>
        /// A null result, for example after cancel, skips the callback so the list is left
        /// untouched.
        /// </summary>
        private void Edit(Action<T> onFinished, T o)
        {
            var result = _editorProvider().StartEdit(o);
            if (result != null)
            {
                onFinished(result);
            }
        }
        #endregion
    }
}
