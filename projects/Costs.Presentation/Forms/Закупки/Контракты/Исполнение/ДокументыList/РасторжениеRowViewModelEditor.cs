/*
 * Row editor for termination documents (Расторжение): it passes its settings to the
 * ДокументRowViewModelEditor base and builds a row view model for each ИнформацияОбИсполнении.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;


namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    internal sealed class РасторжениеRowViewModelEditor : ДокументRowViewModelEditor<РасторжениеViewModel, Расторжение>
    {
        /// <summary>
        /// Holds its own reference to the same presenter that is also given to the base
        /// constructor.
        /// </summary>
        private ModalEditorPresenter<РасторжениеViewModel> _modalEditorPresenter;

        /// <param name="информацияОбИсполненииFactory">разворачивание объявленных ИИ до конкретных ИИ (по объявленным статьям/нескольким кодам БК).</param>
        public РасторжениеRowViewModelEditor(
            Func<ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory,
            bool многоЭтапов,
            ModalEditorPresenter<РасторжениеViewModel> modalEditorPresenter,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(
                  многоЭтапов,
                  modalEditorPresenter,
                  информацияОбИсполненииFactory,
                  getЭтапCaption
                  )
        {
            _modalEditorPresenter = modalEditorPresenter;
        }

        /// <summary>
        /// Builds a РасторжениеRowViewModel from the edited entity, the multi-stage flag and the
        /// caption GetЭтапCaptionByИИ returns for ии; EntitiesExtractor keeps only one Расторжение
        /// per ИнформацияОбИсполнении.
        /// </summary>
        protected override ДокументИсполненияRowViewModel CreateVmRow(РасторжениеViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии)
            => new РасторжениеRowViewModel(ии, vm.Entity, многоЭтапов, GetЭтапCaptionByИИ(ии));
    }
}
