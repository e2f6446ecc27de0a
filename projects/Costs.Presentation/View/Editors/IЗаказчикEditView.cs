/*
 * Combines the customer and credentials mappings with the editor view contracts. It adds tab
 * activation, enable switches for the organization, logins and INN/KPP, and click events for
 * search, СГОЗ lookup and two password actions.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    public interface IЗаказчикEditView : UIMappings.IЗаказчикMappingView, UIMappings.IЗаказчикCredentialsMappingView, IEditorView, IEditorViewOk
    {
        void ActivateTab(ЗаказчикEditViewTab tab);

        void SetОрганизацияEnabled(bool enabled);
        void SetLoginsEnabled(bool enabled);

        event EventHandler SearchClick;

        event EventHandler ОпределитьСГОЗClick;

        event EventHandler PasswordManualClick;

        event EventHandler Password223Click;

        void SetInnKppEnabled(bool enabled);
    }

    /// <summary>
    /// Вкладки формы редактирования заказчика
    /// </summary>
    public enum ЗаказчикEditViewTab
    {
        /// <summary>
        /// Each member names one tab that ActivateTab can bring forward.
        /// </summary>
        Организация,
        КонтактнаяИнформация,
        Бюджеты,
        СГОЗ,
        ДанныеЕИС
    }
}
