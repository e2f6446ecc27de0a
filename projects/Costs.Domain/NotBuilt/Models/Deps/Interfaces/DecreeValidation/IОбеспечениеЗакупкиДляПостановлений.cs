/*
 * Computes a security amount from a start price passed in, such as НМЦК.
 */
namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IОбеспечениеЗакупкиДляПостановлений
    { 
        decimal CalculateРазмерОбеспечения(decimal начальнаяЦена);
    }
}
