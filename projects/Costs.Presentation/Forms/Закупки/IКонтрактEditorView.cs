/*
 * View contract for the contract editor, combining the contract and quality-guarantee mapping
 * views and adding events for user actions, loading, and saving the specification. The presenter
 * subscribes to these events and drives the view through setters and methods that toggle
 * visibility, show warnings, and switch guarantee input modes.
 */
using System;
using Costs.Presentation.UIMappings;

namespace Costs.Forms.Закупки
{
    public interface IКонтрактEditorView :
        IКонтрактMappingView, IГарантииКачестваТРУMappingView
    {
        event EventHandler ГенерироватьРегНомерClicked;
        event EventHandler СсылкаНеКоличествоClicked;
        event EventHandler СсылкаГдеВзятьНомерБгClicked;
        event EventHandler Load;
        event EventHandler СпецификацияSaved;

        /// <summary>
        /// These totals are write-only: the presenter pushes computed sums and never reads them
        /// back.
        /// </summary>
        decimal ЦенаКонтрактаВИтогах { set; }

        decimal ОплаченоНаСумму { set; }

        decimal ПоставленоНаСумму { set; }

        void SetБанковскоеИКазначейскоеСопровождениеVisible(bool v);

        void SetПроцентПривлеченияVisible(bool visible);

        void ShowWarning(string text);

        void ВвестиСрокГарантииТекстом(bool текстом);

        void ExpandГарантия(bool expand);

        void SetПлатежныеРеквизитыTabPageVisible(bool visible);
    }
}
