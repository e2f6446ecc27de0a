/*
 * Enums for control views: schedule kind stored as a byte, purchase stage with 0 as unknown, and
 * subsection categories.
 */
using Mirivex.Clr.Standard;

namespace Costs.ClientApi.Контроль44
{
    public enum ПгKind : byte
    {
        Unknown,
        ПГ2017,
        ПГ2020
    }

    public enum ЭтапЗакупки
    {
        Неизвестно = 0,
        [Description("План-график")]
        ПланГрафик = 1,
        Проведение,
        Контракт
    }

    public enum Подраздел
    {
        МалыйОбъемДо100,
        МалыйОбъемДо600,
        ЗапросКотировок,
        СМПиСОНО
    }
}
