/*
 * Specialises the document row editor for penalty write-offs. The constructor hands its arguments
 * to the base in the base's own order, and CreateVmRow wraps the edited entity in a
 * СписаниеНеустойкиRowViewModel for the given execution information, with the stage caption that
 * GetЭтапCaptionByИИ gives for it.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Presentation;
using System;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    /// <summary>
    /// Editor for penalty write-off rows; it needs nothing beyond what the base editor takes.
    /// </summary>
    internal sealed class СписаниеНеустойкиRowViewModelEditor : ДокументRowViewModelEditor<СписаниеНеустойкиViewModel, СписаниеНеустойки>
    {
        public СписаниеНеустойкиRowViewModelEditor(
            Func<ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory,
            bool многоЭтапов,
            ModalEditorPresenter<СписаниеНеустойкиViewModel> modalEditorPresenter,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(многоЭтапов, modalEditorPresenter, информацияОбИсполненииFactory, getЭтапCaption)
        {
        }

        protected override ДокументИсполненияRowViewModel CreateVmRow(СписаниеНеустойкиViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии)
            => new СписаниеНеустойкиRowViewModel(ии, vm.Entity, многоЭтапов, GetЭтапCaptionByИИ(ии));
    }
}
