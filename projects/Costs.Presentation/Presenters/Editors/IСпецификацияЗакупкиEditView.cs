/*
 * Editor view for СпецификацияЗакупки that the presenter configures piece by piece. The presenter
 * supplies ОКПД2 and КТРУ classifier presenter factories and rebuilds the layout from six flags
 * plus module settings. It also swaps the ЕдиницаИзмерения data source and toggles the Лп and
 * МедИзд fields. The view exposes the selected classifier code and description, the ЭтоЛп data
 * source and a nested Лп container mapping view.
 */
using System;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.UIMappings;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IСпецификацияЗакупкиEditView : IEditorViewOk,
        IСпецификацияЗакупкиMappingView
    {
        event EventHandler НеобходимоУказатьСведенияОбУпаковкеChanged;
        
        string GetОкпд2OrКтруCode();
        /// <summary>
        /// Takes two factories, each mapping a PresenterId to a КлассификаторPresenter, one for
        /// ОКПД2 and one for КТРУ.
        /// </summary>
        void SetКодPresenterCreators(
            Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator,
            Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator
        );
        void SetОбоснованиеТекстовыхХарактеристикVisible(bool visible);
        void SetХарактеристикиVisible(bool visible);
        void SetНазваниеReadOnly(bool readOnly);
        string GetОписаниеКлассификатора();
        void SetПереключательКоличествоТекстомVisible(bool visible);
        void ОчиститьИСкрытьВсеКоличество();
        void UpdateLayout(bool показыватьМинимальныеТребования,
            bool показыватьОбоснование,
            bool показыватьГалкуНеобходимыСведенияОбУпаковке,
            bool показыватьЛекарственныйПрепарат,
            bool невозможноОпределитьКоличество, 
            bool показыватьТоварныйЗнак,
            IModuleSettings moduleSettings);
        void UpdateЕдиницаИзмеренияDataSource(IDataSource<ЕдиницаИзмерения> единицаИзмеренияDataSource);

        void ShowЕдиницаИзмеренияИзмененаMessage();

        
        IЛекарственныйПрепаратContainerВИзвещенииMappingView ЛекарственныйПрепаратContainerВИзвещенииMappingView { get; }
        /// <summary>
        /// Write-only: the presenter sets the warning but cannot read it back.
        /// </summary>
        bool СтоимостьWarningVisible { set; }

        IDataSource<bool> ЭтоЛп { get; }
        void SetМедИзделиеIcon(bool visible);
        void SetЭтоЛпVisible(bool v);
        void SetМедИздVisible(bool v);
        void УдалитьЛекарства();
    }
}
