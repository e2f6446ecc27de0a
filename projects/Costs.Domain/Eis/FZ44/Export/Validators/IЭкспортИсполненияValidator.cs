/*
 * Validator contract with two separate checks over the same execution-export parameters: one for
 * the execution and one for the contract.
 */
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    public interface IЭкспортИсполненияValidator
    {
        ValidationFailsResult ValidateИсполнение(ОтправкаВЕисИсполненияParams @params);
        ValidationFailsResult ValidateКонтракт(ОтправкаВЕисИсполненияParams @params);
    }
}
