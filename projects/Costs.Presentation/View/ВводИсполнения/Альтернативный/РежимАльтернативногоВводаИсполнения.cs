/*
 * A value type holding the settings of the alternative execution-entry mode: the default contract
 * filter and the БезФайла flag, set through the constructor or the properties.
 */
using Costs.Presentation.Presenters;

namespace Costs.Presentation.View.ВводИсполнения.Альтернативный
{
    public struct РежимАльтернативногоВводаИсполнения
    {
        public IГодЗаказчикFilter ФильтрКонтрактовПоУмолчанию { get; set; }
        public bool БезФайла { get; set; }

        public РежимАльтернативногоВводаИсполнения(
              IГодЗаказчикFilter фильтрКонтрактовПоУмолчанию
            , bool безФайла)
        {
            ФильтрКонтрактовПоУмолчанию = фильтрКонтрактовПоУмолчанию;
            БезФайла = безФайла;
        }
    }
}
