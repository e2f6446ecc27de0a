/*
 * Four control types under 44-ФЗ, each carrying a Description attribute with its display text and
 * legal reference, valued 0 to 3.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.Caculators
{
    public enum ТипКонтроляПо44фз
    {
        [Description("Малого объема до 600 т.р. (п.4 ч.1 ст.93 44-ФЗ)")]
        МалыйОбъемДо600ЕП = 0,

        [Description("Малого объема до 600 т.р. (п.5 ч.1 ст.93 44-ФЗ)")]
        МалыйОбъемДо600 = 1,

        [Description("Запрос котировок (п.1 ч.10 ст.24 44-ФЗ)")]
        ЗапросКотировок = 2,

        [Description("СМП и СО НО (п.1.1 ст.30 44-ФЗ)")]
        СМПиСОНО = 3,
    }
}
