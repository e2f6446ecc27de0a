/*
 * Base for export validators: holds the result that subclass checks add to, and creates it in the
 * constructor so it is never null at first use.
 */
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    /// <summary>
    /// Валидация для экспорта
    /// </summary>
    public abstract class ЭкспортValidatorBase
    {
        protected ValidationFailsResult result;

        protected ЭкспортValidatorBase()
        {
            ClearResult();
        }


        protected void ClearResult()
        {
            result = new ValidationFailsResult();
        }
    }
}
