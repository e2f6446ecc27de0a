/*
 * Contract price kinds: maximum, estimated or plain contract price, with display text taken from
 * Description.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.Контракты
{
    public enum ТипЦеныКонтракта
    {
        [Description("Максимальная цена контракта")]
        МаксимальнаяЦена,

        [Description("Ориентировочная цена контракта")]
        ОриентировочнаяЦена,

        [Description("Цена контракта")]
        ЦенаКонтракта,
    }
}
