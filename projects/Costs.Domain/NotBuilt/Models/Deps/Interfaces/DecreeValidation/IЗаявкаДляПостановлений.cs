/*
 * A bid as decree checks see it: one flag for foreign-state origin and one for admission.
 */
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IЗаявкаДляПостановлений
    {
        bool ИзИностранныхГосударств { get; }

        bool Допущена { get; }
    }
}
