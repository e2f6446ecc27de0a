/*
 * Exposes only the customer's organization level for decree checks, which may be null.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IЗаказчикДляПостановлений
    {
        УровеньОрганизации? УровеньОрганизации { get; }
    }
}
