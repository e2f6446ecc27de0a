/*
 * Generic base for modal editor presenters whose edited object is a view model that wraps a domain
 * entity. When an item is added, a supplied callback says which execution-information record the
 * new document belongs to. A combo item is built for that record, and the subclass creates the
 * inner entity.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    // Эта вьюмодель получается объединением Информации об исполнении и выделенного из нее документа.
    internal abstract class ViewModelPresenterBase<TEntity, TViewModel> :
        Mirivex.Presentation.ModalEditorPresenter<TViewModel>
        where TEntity : IValidable, ICopyFactory<TEntity>
        where TViewModel : ИИДокументViewModelBase<TEntity, TViewModel>, IValidable, new()
    {
        /// <summary>
        /// Returns the record for a new document and whether that record is itself new; called once
        /// on each CreateEntityOnAddNew.
        /// </summary>
        private readonly Func<(ИнформацияОбИсполнении ии, bool IsNew)> _getИИForNewDocument;
        /// <summary>
        /// Used only when building the combo item for an existing record.
        /// </summary>
        private readonly bool _многоЭтапов;
        private readonly Func<ИнформацияОбИсполнении, string> _getЭтапCaption;
        
        public ViewModelPresenterBase(IEditorView view, IUIMapper uiMapper,
            Func<(ИнформацияОбИсполнении ии, bool IsNew)> getИИForNewDocument,
            bool многоЭтапов, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
                : base(view, uiMapper)
        {
            _getИИForNewDocument = getИИForNewDocument;
            _многоЭтапов = многоЭтапов;
            _getЭтапCaption = getЭтапCaption;
        }

        protected override TViewModel CreateEntityOnAddNew()
        {
            var (ии, isNew) = _getИИForNewDocument();
            ИИComboItem ибMode;
            // A new record uses the shared NewИИ item, so the caption callback is not called in
            // that case.
            if (isNew)
                ибMode = common.ИИComboItem.NewИИ;
            else
                ибMode = new common.ИИComboItem(ии, _многоЭтапов, _getЭтапCaption(ии));

            // The new() constraint on TViewModel allows this parameterless construction; the
            // entity comes from the subclass hook.
            var result = new TViewModel()
            {
                Entity = CreateEntityEntityOnAddNew(),
                ИнформацияОбИсполненииComboItem = ибMode
            };
            return result;
        }

        protected abstract TEntity CreateEntityEntityOnAddNew();
    }
}
