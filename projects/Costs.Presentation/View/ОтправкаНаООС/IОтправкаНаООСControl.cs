using System;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// Panel for uploading to the procurement portal, with a check-for-errors action alongside the
    /// upload.
    /// </summary>
    public interface IОтправкаНаООСControl
    {
        event ВыгрузитьВЕисEventHandler ПроверитьНаОшибкиClicked;

        event ВыгрузитьВЕисEventHandler ВыгрузитьВЕисClicked;

        event ВыгрузитьВЕисActionChangedEventHandler ВыбранноеДействиеChanged;

        /// <summary>
        /// Enables or disables a single upload action independently of the others.
        /// </summary>
        void SetActionEnabled(Licensing.ВыгрузитьВЕисAction action, Boolean enabled);

        /// <summary>
        /// Возвращает ID извещения на сайте ЕИС
        /// </summary>
        String IDИзвещения { get; }

        /// <summary>
        /// Позволяет узнать выбрана ли версия извещения не прошедшая форматно-логический контроль
        /// </summary>
        Boolean ВерсияНеПрошедшаяКонтроль { get; }

        /// <summary>
        /// Raised when the choice of a version that failed the format check changes.
        /// </summary>
        event EventHandler ВерсияНеПрошедшаяКонтрольChanged;

        /// <summary>
        /// Задать текст ToolTip для конкретной версии извещения не прошедшей ФЛК
        /// </summary>
        void SetВерсияНеПрошедшаяКонтрольToolTip(String title, String text);

        /// <summary>
        /// Задать ID для конкретной версии извещения не прошедшего ФЛК
        /// </summary>
        void SetВерсияНеПрошедшаяКонтрольId(Int64? value);

        /// <summary>
        /// Nullable: null means no action is checked.
        /// </summary>
        Licensing.ВыгрузитьВЕисAction? GetCheckedAction();

        /// <summary>
        /// Включает или отключает кнопку "С запросом ценовых предложений"
        /// </summary>
        void SetЗапросЦенVisible(Boolean visible);
    }
}
