/*
 * Row editor for delivery documents (ДокументОПоставке). The base class receives the shared
 * settings; this class adds what delivery rows need beyond them, namely a provider of contract
 * specifications and the document-type service, and forwards both into every row it creates.
 */
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    internal sealed class ПоставкаRowViewModelEditor : ДокументRowViewModelEditor<ПоставкаViewModel, ДокументОПоставке>
    {
        private ModalEditorPresenter<ПоставкаViewModel> _modalEditorPresenter;
        /// <summary>
        /// Kept as a function rather than a list, so each row gets the provider itself and can call
        /// it whenever it needs the specifications, instead of a snapshot taken when the editor was
        /// built.
        /// </summary>
        private readonly Func<IEnumerable<СпецификацияКонтракта>> _спецификацииProvider;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

        /// <param name="информацияОбИсполненииFactory">разворачивание объявленных ИИ до конкретных ИИ (по объявленным статьям/нескольким кодам БК).</param>
        public ПоставкаRowViewModelEditor(
            Func<ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory,
            bool многоЭтапов,
            ModalEditorPresenter<ПоставкаViewModel> modalEditorPresenter,
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(
                  многоЭтапов,
                  modalEditorPresenter,
                  информацияОбИсполненииFactory,
                  getЭтапCaption
                  )
        {
            _modalEditorPresenter = modalEditorPresenter;
            _спецификацииProvider = спецификацииProvider;
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
        }

        /// <summary>
        /// Builds a ПоставкаRowViewModel for one ИнформацияОбИсполнении; besides the entity and the
        /// stage caption from GetЭтапCaptionByИИ, the entity's SID is passed as a separate
        /// argument.
        /// </summary>
        protected override ДокументИсполненияRowViewModel CreateVmRow(ПоставкаViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии)
            => new ПоставкаRowViewModel(ии, vm.Entity, многоЭтапов, _спецификацииProvider, _типДокументаИсполненияКонтрактаService, GetЭтапCaptionByИИ(ии), vm.Entity.SID);
    }
}
