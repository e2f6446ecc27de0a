/*
 * Editor and mapping view for Поставщик. It raises ViewShown and ЗаполнитьПоИННClick, and the
 * presenter toggles the ИП, Самозанятый and РеквизитыВСтранеРегистрации sections.
 */
using System;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IПоставщикView : IEditorView, IПоставщикMappingView
    {
        event EventHandler ViewShown;
        event EventHandler ЗаполнитьПоИННClick;

        void VisibleИП(bool visible);
        void VisibleСамозанятый(bool visible);
        void VisibleРеквизитыВСтранеРегистрации(bool visible);
    }
}
