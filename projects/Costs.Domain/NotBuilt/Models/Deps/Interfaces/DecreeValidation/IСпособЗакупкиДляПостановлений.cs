/*
 * Purchase method for decree checks: law, placement type and subtype, electronic form, and two
 * single-supplier tests, the second for purchases without a notice.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IСпособЗакупкиДляПостановлений
    {
        Закон Закон { get; }
        ТипРазмещения ТипРазмещения { get; }
        ПодтипРазмещения ПодтипРазмещения { get; }

        bool ВЭлектроннойФорме { get; }

        bool ЕдинственныйПоставщик();
        bool ЕдинственныйПоставщикБезИзвещения();
    }
}
