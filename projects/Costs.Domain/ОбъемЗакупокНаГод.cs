using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain
{
    /// <summary> Объем закупок в денежном исчислении в разрезе организации и год. </summary>
    public class ОбъемЗакупокНаГод : Mirivex.Domain.VersionedEntityImpl, Mirivex.Domain.IValidable
    {
        /// <summary> Год, за который выделен объем закупок. </summary>
        public virtual int Год { get; set; }

        /// <summary> Объем. </summary>
        public virtual decimal Объем { get; set; }

        /// <summary> Проверить корректность. </summary>
        public virtual ValidationResult Validate()
        {
            var validationResult = new ValidationResult();

            // Zero passes both checks even though the messages say "positive", because only
            // negative values are rejected.
            if (Год < 0)
            {
                validationResult.AddError("Год должен быть положительным числом");
            }

            if (Объем < 0)
            {
                validationResult.AddError("Объем должен быть положительным числом");
            }

            return validationResult;
        }
    }

}
