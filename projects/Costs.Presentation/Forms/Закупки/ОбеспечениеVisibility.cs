/*
 * A Flags enum of powers of two from 1 to 128. For example, ОбеспечениеЗаявок |
 * ОбеспечениеГарантии gives 6, and НеПоказывать is 0.
 */
using System;

namespace Costs.Presentation.Forms.Закупки
{
    [Flags]
    public enum ОбеспечениеVisibility
    {
        НеПоказывать = 0,
        ОбеспечениеИсполненияКонтракта = 1,
        ОбеспечениеЗаявок = 2,
        ОбеспечениеГарантии = 4,
        ОбеспечениеПоставок = 8,
        ОбеспечениеОбслуживания = 16,
        ТребуетсяГарантияКачества = 32,
        ТребуетсяБанкКазначСопровождениеКонтракта = 64,
        AccountBudget = 128,
    }
}
