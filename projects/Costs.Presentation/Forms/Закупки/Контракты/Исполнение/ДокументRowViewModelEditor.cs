/*
 * Adapts a typed modal editor for one kind of execution document to the row-level editor interface
 * of the execution document list. Each operation opens the modal editor and, if it returns a view
 * model, does two things. It resolves the execution record from the chosen combo item through the
 * supplied factory, and it lets the subclass build the row through CreateVmRow. Adding on the base
 * of a row works on a copy of that row, while editing passes the row itself in as the template.
 */
using System;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal abstract class ДокументRowViewModelEditor<TViewModel, EntityT> 
        : IModalExtendedEditor<ДокументИсполненияRowViewModel> 
            where TViewModel : class, IValidable, IДокументИсполненияViewModel<EntityT>, new()
            where EntityT : IEntity
    {
        private readonly bool _многоЭтапов;
        private ModalEditorPresenter<TViewModel> _modalEditorPresenter;

        private readonly Func<ИИComboItem, ИнформацияОбИсполнении> _информацияОбИсполненииFactory;

        private readonly Func<ИнформацияОбИсполнении, string> _getЭтапCaption;

        protected string GetЭтапCaptionByИИ(ИнформацияОбИсполнении ии)
        {
            return _getЭтапCaption(ии);
        }

        /// <summary>
        /// Subclasses build the concrete row from the confirmed editor view model and the resolved
        /// execution record.
        /// </summary>
        protected abstract ДокументИсполненияRowViewModel CreateVmRow(TViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии);


        public ДокументRowViewModelEditor(bool многоЭтапов, ModalEditorPresenter<TViewModel> modalEditorPresenter,
            Func<ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
        {
            _modalEditorPresenter = modalEditorPresenter;
            _информацияОбИсполненииFactory = информацияОбИсполненииFactory;
            _getЭтапCaption = getЭтапCaption;
            _многоЭтапов = многоЭтапов;
        }

        public EditorAddMode AddMode => _modalEditorPresenter.AddMode;

        public EditorMode Mode => _modalEditorPresenter.Mode;



        public ДокументИсполненияRowViewModel StartAdd()
        {
            var vm = _modalEditorPresenter.StartAdd();

            // A null result from the modal editor is passed on as null, and no row is created.
            if (vm == null)
                return null;

            var ии = _информацияОбИсполненииFactory(vm.ИнформацияОбИсполненииComboItem);
            var res = CreateVmRow(vm, _многоЭтапов, ии);

            return res;
        }

        public ДокументИсполненияRowViewModel StartAddOnBase(ДокументИсполненияRowViewModel vmRowTemplate)
        {
            var copy = vmRowTemplate.CreateCopy();
            return Edit(copy, x => _modalEditorPresenter.StartAddOnBase(x));
        }

        public ДокументИсполненияRowViewModel StartEdit(ДокументИсполненияRowViewModel vmRowTemplate)
        {
            return Edit(vmRowTemplate, x => _modalEditorPresenter.StartEdit(x));
        }

        public void StartView(ДокументИсполненияRowViewModel obj)
        {
            // Read-only viewing is not offered by this editor, so calling this always throws.
            throw new NotSupportedException();
        }

        private ДокументИсполненияRowViewModel Edit(ДокументИсполненияRowViewModel vmRowTemplate, Func<TViewModel, TViewModel> edit)
        {
            // The row is turned back into an editor view model. The combo item is rebuilt from the
            // row's execution record, stage mode and stage caption. The entity is cast to the
            // editor's entity type, and the cast throws if the row holds an entity of another
            // type.
            var vmTemplate = new TViewModel
            {
                ИнформацияОбИсполненииComboItem = new ИИComboItem(vmRowTemplate.ИнформацияОбИсполнении, _многоЭтапов, vmRowTemplate.ЭтапCaption),
                Entity = (EntityT)vmRowTemplate.Entity
            };

            var vm = edit(vmTemplate);

            if (vm == null)
                return null;



            var ии = _информацияОбИсполненииFactory(vm.ИнформацияОбИсполненииComboItem);
            var res = CreateVmRow(vm, _многоЭтапов, ии);

            return res;
        }
    }
}
