/*
 * Contract support requirement: none, bank, treasury, or either bank or treasury. НеТребуется has
 * value 0, so an unset field defaults to it.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum БанковскоеСопровождениеКонтракта
    {
        [Description("Банковское или казначейское сопровождение не требуется")]
        НеТребуется,

        [Description("Требуется банковское сопровождение контракта")]
        ТребуетсяБанковскоеСопровождение,

        [Description("Требуется казначейское сопровождение контракта")]
        ТребуетсяКазначейскоеСопровождение,

        [Description("Требуется банковское или казначейское сопровождение контракта")]
        ТребуетсяБанковскоеИлиКазначейскоеСопровождение,
    }
}
