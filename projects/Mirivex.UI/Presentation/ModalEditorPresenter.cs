/*
 * Template for modal entity editors. Each Start method sets Mode and AddMode, asks BeforeFillView
 * whether to continue (false aborts with null), sets the window title and delegates to a
 * MappedEditViewEditor that returns the edited model. The validation callback handed to that
 * editor chains BeforeFillObject, ValidateBeforeOk, the entity's own Validate and ExtraValidation.
 * Edit and view work on the object returned by CloneForEdit, a JSON serialize/deserialize round
 * trip by default.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;
using Mirivex.Domain;
using Mirivex.Helpers;
using Mirivex.Presentation.Mapping;
using Costs.NetUtils;

namespace Mirivex.Presentation
{
    /// <summary>
    /// Шаблонный метод модальных окон 
    /// </summary>
    public abstract class ModalEditorPresenter<T> : IModalExtendedEditor<T> where T : class, IValidable
    {
        private readonly IEditorViewOk _view;
        private readonly Costs.Controls.MappedEditViewEditor<T> _editor;
        public EditorMode Mode { get; private set; }
        public EditorAddMode AddMode { get; private set; }
        protected abstract T CreateEntityOnAddNew();

        protected virtual void OnErrorsOccured(ErrorsEventArgs args)
        {
        }

        public ModalEditorPresenter(IEditorViewOk view, IUIMapper uiMapper)
        {
            _view = view;

            // Validate and BeforeFormShown are handed to the editor as callbacks; when it calls
            // them is decided inside MappedEditViewEditor.
            _editor = new Costs.Controls.MappedEditViewEditor<T>(
                view,
                uiMapper,
                Validate,
                null,
                BeforeFormShown);
 
        }

        protected virtual bool BeforeFormShown(T t)
        {
            return true;
        }

        /// <summary>
        /// If ValidateBeforeOk fails, a single generic error is returned and neither
        /// entity.Validate nor ExtraValidation runs. Otherwise both results are merged into one
        /// ValidationResult.
        /// </summary>
        private ValidationResult Validate(T entity)
        {
            BeforeFillObject();
            if (!ValidateBeforeOk())
            {
                return ValidationResult.Error("Найдены ошибки");
            }
            return new ValidationResult()
                .AddFromAnotherValidationResult(entity.Validate())
                .AddFromAnotherValidationResult(ExtraValidation(entity));
        }

        protected virtual bool BeforeFillView(T entity) 
        {
            return true;
        }

        protected virtual bool OpenAsView(T объект) 
        {
            return false;
        }

        /// <summary>
        /// Unlike StartAdd, the entity comes from the caller; AddMode is Copy so hooks can tell the
        /// two add paths apart.
        /// </summary>
        public T StartAddOnBase(T entityCopy)
        {
            var entity = entityCopy;
            SetEditorMode(EditorMode.Add);
            SetEditorAddType(EditorAddMode.Copy);
            if (!BeforeFillView(entity))
            {
                return null;
            }
            SetTitle(entity);
            return _editor.Edit(entity, EditorMode.Add);
        }

        /// <summary>
        /// The new entity comes from CreateEntityOnAddNew, and AddMode becomes Add.
        /// </summary>
        public virtual T StartAdd()
        {
            var entity = CreateEntityOnAddNew();
            SetEditorMode(EditorMode.Add);
            SetEditorAddType(EditorAddMode.Add);
            if (!BeforeFillView(entity))
            {
                return null;
            }
            SetTitle(entity);
            return _editor.Edit(entity, EditorMode.Add);
        }

        /// <summary>
        /// The caller's object is replaced by its clone before any hook sees it. If OpenAsView
        /// returns true, Mode becomes View, which also disables OK.
        /// </summary>
        public T StartEdit(T объект)
        {
            объект = CloneForEdit(объект);
            if (OpenAsView(объект))
            {
                SetEditorMode(EditorMode.View);
            }
            else
            {
                SetEditorMode(EditorMode.Edit);
            }
            if (!BeforeFillView(объект))
            {
                return null;
            }
            SetTitle(объект);
            return _editor.Edit(объект, EditorMode.Edit);
        }

        protected virtual T CloneForEdit(T объект)
        {
            return CostsJsonSerializer.SerializeAndDeserialize(объект);
        }

        /// <summary>
        /// The editor's result is discarded, and OK is disabled by SetEditorMode.
        /// </summary>
        public void StartView(T объект)
        {
            объект = CloneForEdit(объект);
            SetEditorMode(EditorMode.View);
            if (!BeforeFillView(объект))
            {
                return;
            }
            SetTitle(объект);
            _editor.Edit(объект, EditorMode.View);
        }

        public T GetEditedObject()
        {
            return _editor.GetModel();
        }

        protected virtual void BeforeFillObject()
        {
        }

        protected virtual bool ValidateBeforeOk()
        {
            return true;
        }

        protected virtual ValidationResult ExtraValidation(T entity)
        {
            return new ValidationResult();
        }

        /// <summary>
        /// OK is enabled in Add and Edit modes and disabled only in View mode.
        /// </summary>
        private void SetEditorMode(EditorMode editorMode)
        {
            Mode = editorMode;

            _view.OkEnabled = editorMode != EditorMode.View;
        }

        private void SetEditorAddType(EditorAddMode addType)
        {
            AddMode = addType;
        }

        /// <summary>
        /// Reads Mode, so SetEditorMode must run first. In Add mode the title is the type
        /// description plus " (добавление)". Otherwise, for a description D and an object whose
        /// ToString() is X, the title is D "X".
        /// </summary>
        private void SetTitle(T editedObject)
        {
            if (Mode == EditorMode.Add)
            {
                _view.Title = typeof(T).GetMirivexTypeDescription() + " (добавление)";
                return;
            }
            _view.Title = String.Format("{0} \"{1}\"", typeof(T).GetMirivexTypeDescription(), editedObject);
        }
    }
}
