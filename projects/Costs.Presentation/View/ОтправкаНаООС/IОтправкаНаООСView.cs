/*
 * Declares the EIS upload screen contract: events for the check and upload buttons and for a
 * change of the selected action, per-action enabling, the notice ID, and the failed-control
 * version flag with its tooltip and ID setters.
 */
using Costs.Domain.ИнтеграцияООС;
using Costs.Presentation.Licensing;
using System;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    public interface IОтправкаНаООСView
    {
        event ВыгрузитьВЕисEventHandler ПроверитьНаОшибкиClicked;
        event ВыгрузитьВЕисEventHandler ВыгрузитьВЕисClicked;
        event ВыгрузитьВЕисActionChangedEventHandler ВыбранноеДействиеChanged;

        void SetActionEnabled(ВыгрузитьВЕисAction action, bool enabled);

        string IDИзвещения { get; }
        bool ВерсияНеПрошедшаяКонтроль { get; }
        event EventHandler ВерсияНеПрошедшаяКонтрольChanged;
        void SetВерсияНеПрошедшаяКонтрольToolTip(string title, string text);
        void SetВерсияНеПрошедшаяКонтрольId(long? value);
        ВыгрузитьВЕисAction? GetCheckedAction();
    }
}
