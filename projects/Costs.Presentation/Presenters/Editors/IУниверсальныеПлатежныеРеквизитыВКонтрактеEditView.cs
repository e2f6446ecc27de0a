/*
 * Editor and mapping view for УниверсальныеПлатежныеРеквизитыВКонтракте that raises Load and
 * Shown. The presenter notifies it of НазначениеПлатежныхРеквизитов changes, with an optional
 * ТипЛицевогоСчета change, and of ТипЛицевогоСчета changes.
 */
using System;
using Costs.Presentation.Forms.Закупки.Контракты.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IУниверсальныеПлатежныеРеквизитыВКонтрактеEditView : 
        IУниверсальныеПлатежныеРеквизитыВКонтрактеMappingView,
        IEditorView
    {
        event EventHandler Load;
        event EventHandler Shown;

        void OnНазначениеПлатежныхРеквизитовChanged(bool изменятьТипЛицевогоСчета);

        void OnТипЛицевогоСчетаChanged();
    }
}
