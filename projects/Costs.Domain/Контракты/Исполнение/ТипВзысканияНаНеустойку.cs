/*
 * Penalty recovery types stored as a byte; only Штраф and Пени carry an EisCode.
 */
using Costs.Domain.EisMappings;

namespace Costs.Domain.Контракты.Исполнение
{
    public enum ТипВзысканияНаНеустойку : byte
    {
        [EisCode("F")]
        Штраф,

        [EisCode("I")]
        Пени,

        Другой,

        ВзыскателемПутемКомпенсации,
    }
}
