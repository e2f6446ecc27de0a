/*
 * Row editor for payment documents (ДокументОбОплате): it hands the shared settings to the
 * ДокументRowViewModelEditor base and supplies only how a payment row view model is built.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    internal sealed class ОплатаRowViewModelEditor : ДокументRowViewModelEditor<ОплатаViewModel, ДокументОбОплате>
    {
        /// <summary>
        /// Maps a string to its description; it is passed unchanged into every row created here.
        /// </summary>
        private readonly Func<string, string> _getСтатьяОписание;

        public ОплатаRowViewModelEditor(
            Func<ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory,
            bool многоЭтапов,
            ModalEditorPresenter<ОплатаViewModel> modalEditorPresenter,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption,
            Func<string, string> getСтатьяОписание)
            : base(
                  многоЭтапов,
                  modalEditorPresenter,
                  информацияОбИсполненииFactory,
                  getЭтапCaption
                  )
        {
            _getСтатьяОписание = getСтатьяОписание;
        }

        /// <summary>
        /// Builds an ОплатаRowViewModel for one ИнформацияОбИсполнении, with the stage caption
        /// taken from the base class's GetЭтапCaptionByИИ.
        /// </summary>
        protected override ДокументИсполненияRowViewModel CreateVmRow(ОплатаViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии)
            => new ОплатаRowViewModel(ии, vm.Entity, многоЭтапов, GetЭтапCaptionByИИ(ии), _getСтатьяОписание);
    }
}
