/*
 * Checks Eis parameters for a Заказчик under a Закон, returning bool.
 */
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IEisAuthenticationParamsValidatorPresenter
    {
        bool CheckEisParams(Заказчик заказчик, Закон закон);
    }
}
