/*
 * Editor view for СпецификацияКонтракта, shaped like the СпецификацияЗакупки view. The presenter
 * supplies ОКПД2 and КТРУ factories, sets a КТРУ entry, and pushes amounts and prices without НДС.
 * It also toggles the ЕдИзм change reasons and the Лп and МедИзд markers. The view exposes a
 * multiselect country data source, ЭтоЛп and an enum data source of СтавкиНДС.
 */
using System;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IСпецификацияКонтрактаEditView : IEditorView, IСпецификацияКонтрактаMappingView
    {
        MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара> СтраныПроизводителяControlDataSource { get; }
        string GetОкпд2OrКтруCode();
        void SetОКПДPresenterCreators(
            Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator,
            Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator
        );

        /// <summary>
        /// Unlike the other setters it returns a bool; the interface gives no meaning to that
        /// result.
        /// </summary>
        bool SetItIsЛекарство(bool visible);

        void SetНазваниеReadOnly(bool readOnly);
        string GetОписаниеКлассификатора();
        void ОчиститьИСкрытьВсеКоличество();

        void SetСуммаИЦенаБезНДС(decimal? суммаБезНдс, decimal? ценаБезНдс);
        void SetПереключательКоличествоТекстомVisible(bool visible);
        void SetПричинаИзмененияЕдизмVisible(bool visible);
        void SetИнаяПричинаИзмененияЕдизмVisible(bool visible);
        void SetМедИзделиеIcon(bool visible);
        void SetСтоимостьИКоличество();
        void SetKtru(Domain.ReadonlyСправочники.КТРУ ктру);

        IDataSource<bool> ЭтоЛп { get; }
        void SetЭтоЛпVisible(bool v);
        void SetМедИздVisible(bool v);
        EnumDataSource<СтавкиНДС> СтавкаНДСEnumDataSource { get; }
    }
}
