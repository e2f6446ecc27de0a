/*
 * Wraps the contract performance information to be sent; it holds no logic.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Контракты
{
    public class ОтправкаИнформацииОбИсполненииКонтракта
    {
        public ИнформацияОбИсполнении ИнформацияОбИсполнении { get; set; }
    }
}
