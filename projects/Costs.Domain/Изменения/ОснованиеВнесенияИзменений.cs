/*
 * Holds three kinds of grounds for a change as separate references; nothing here requires exactly
 * one of them to be set.
 */
namespace Costs.Domain.Изменения
{
    public class ОснованиеВнесенияИзменений
    {
        public ПоРешениюЗаказчика ПоРешениюЗаказчика { get; set; }

        public ПредписаниеОрганаКонтроля ПредписаниеОрганаКонтроля { get; set; }

        public РешениеСуда РешениеСуда { get; set; }
    }
}
