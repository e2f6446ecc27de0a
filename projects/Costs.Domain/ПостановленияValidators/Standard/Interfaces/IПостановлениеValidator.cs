using Costs.Decree.Models;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.ПостановленияValidators.Standard.Interfaces
{
    /// <summary>
    /// Контракт валидатора <see cref="Постановление832Validator"/>
    /// </summary>
    public interface IПостановлениеValidator
    {
        /// <summary>
        /// См. реализация
        /// </summary>
        /// <returns></returns>
        ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = ЗаконEnum.НеУказан);
    }
}
