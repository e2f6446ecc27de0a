/*
 * Generic validator contract that checks export parameters and returns collected validation
 * failures.
 */
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    public interface IEisExportValidator<in T> where T : ОтправкаВЕисParams
    {
        ValidationFailsResult Validate(T @params);
    }
}
