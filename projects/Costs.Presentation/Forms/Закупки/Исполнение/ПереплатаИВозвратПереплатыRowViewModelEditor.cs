/*
 * Adapts the shared document row editor to overpayment and overpayment-return documents. The base
 * editor is given the stage factory, the multi-stage flag, the modal presenter and the stage
 * caption function, and it drives the editing. This subclass only supplies the concrete row type
 * that is built for each stage record.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Clr;
using Mirivex.Presentation;
using ИИContainer = Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументRowViewModelEditor<Costs.Presentation.Forms.Закупки.Исполнение.ПереплатаИВозвратПереплатыViewModel, Costs.Domain.Контракты.Исполнение.ПереплатаИВозвратПереплатыCollections>;
 
namespace Costs.Presentation.Forms.Закупки.Исполнение
{
    internal class ПереплатаИВозвратПереплатыRowViewModelEditor : ИИContainer
    {
        /// <summary>
        /// All four arguments go to the base editor unchanged, by name. No state is kept in this
        /// class.
        /// </summary>
        public ПереплатаИВозвратПереплатыRowViewModelEditor(Func<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory, bool многоЭтапов, ModalEditorPresenter<ПереплатаИВозвратПереплатыViewModel> modalEditorPresenter, Func<ИнформацияОбИсполнении, string> getЭтапCaption) 
            : base(многоЭтапов: многоЭтапов, modalEditorPresenter: modalEditorPresenter, информацияОбИсполненииFactory: информацияОбИсполненииFactory, getЭтапCaption: getЭтапCaption)
        {
        }

        /// <summary>
        /// The base editor calls this to build a row for one stage record. The view model argument
        /// is not read, and the caption comes from the base lookup for that record.
        /// </summary>
        protected override Закупки.Контракты.Исполнение.ДокументИсполненияRowViewModel CreateVmRow(ПереплатаИВозвратПереплатыViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии)
        {
            return new ПереплатаИВозвратПереплатыRowViewModel(информацияОбИсполнении: ии, многоЭтапов: многоЭтапов, этапCaption: GetЭтапCaptionByИИ(ии));
        }
    }
}
