/*
 * Builds the list row for a Неустойка that is edited through a modal editor. The constructor
 * passes the factory, the multi-stage flag, the presenter and the stage-caption function on to the
 * base editor. CreateVmRow then wraps the view model's entity together with the given
 * ИнформацияОбИсполнении into a НеустойкаRowViewModel.
 */
using Costs.Domain.Контракты.Исполнение;
using System;

using DevExpress.XtraEditors;

using Mirivex.Presentation;
using Mirivex.UICommon;

using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Неустойки;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Неустойки;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    internal sealed class НеустойкаRowViewModelEditor : ДокументRowViewModelEditor<НеустойкаViewModel, Неустойка>, IModalExtendedEditor<ДокументИсполненияRowViewModel>
    {
        private ModalEditorPresenter<НеустойкаViewModel> _modalEditorPresenter;

        public НеустойкаRowViewModelEditor(Func<common.ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory, bool многоЭтапов, ModalEditorPresenter<НеустойкаViewModel> modalEditorPresenter, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(многоЭтапов, modalEditorPresenter, информацияОбИсполненииFactory, getЭтапCaption)
        {
            this._modalEditorPresenter = modalEditorPresenter;
        }

        protected override ДокументИсполненияRowViewModel CreateVmRow(НеустойкаViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии)
        {
            // The caption is looked up by the same ии passed in, so the row's stage text matches
            // the execution info it is built for.
            return new НеустойкаRowViewModel(ии, vm.Entity, многоЭтапов, this.GetЭтапCaptionByИИ(ии));
        }
    }
}
