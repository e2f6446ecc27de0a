/*
 * Maps each ВыгрузитьВЕисAction value to a ТипЗагрузки, and several actions share one type.
 */
using System;
using Costs.Domain.ИнтеграцияООС;

namespace Costs.Presentation.Licensing {
    public static class ВыгрузитьВЕисActionExtension {
        public static ТипЗагрузки ToТипЗагрузки(this ВыгрузитьВЕисAction выгрузитьВЕисAction) {
            // Both Извещение and ИзменениеИзвещения give Извещение, and the three contract actions
            // give Контракт. An action not listed here, including any enum member added later,
            // reaches the default and throws NotImplementedException instead of getting a fallback
            // type.
            switch (выгрузитьВЕисAction) {
                case ВыгрузитьВЕисAction.Извещение:
                case ВыгрузитьВЕисAction.ИзменениеИзвещения:
                    return ТипЗагрузки.Извещение;
                case ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика: 
                    return ТипЗагрузки.ОтменаИзвещения;
                case ВыгрузитьВЕисAction.Контракт:
                case ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте:
                case ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте:
                    return ТипЗагрузки.Контракт;
                case ВыгрузитьВЕисAction.Исполнение: 
                    return ТипЗагрузки.ИсполненииКонтракта;
                case ВыгрузитьВЕисAction.ЗапросЦен:
                case ВыгрузитьВЕисAction.ИзменениеЗапросаЦен:
                    return ТипЗагрузки.ЗапросЦенНаПоставкуТоваровВыполнениеРаботОказаниеУслуг;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
