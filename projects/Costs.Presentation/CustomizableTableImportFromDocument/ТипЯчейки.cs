/*
 * Declares four enums for the table import namespace: ТипЯчейки, ColumnHeaderAlignment,
 * ColumnHeaderState and Статус. All their values are implicit and numbered from 0 in declaration
 * order.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal enum ТипЯчейки
    {
        Неизвестный,
        ОбъектЗакупки,
        ХарактеристикаОбъектаЗакупки
    }

    internal enum ColumnHeaderAlignment
    {
        Horizontal,
        Vertical
    }

    internal enum ColumnHeaderState
    {
        /// <summary>
        /// Dropped comes first, so default(ColumnHeaderState) is Dropped rather than None.
        /// </summary>
        Dropped,
        Dragging,
        Hovered,
        None
    }

    public enum Статус
    {
        НетОшибокИлиПредупреждений,
        ЕстьПредупреждения,
        Ошибка,
        ОшибкаЕдизм
    }
}
