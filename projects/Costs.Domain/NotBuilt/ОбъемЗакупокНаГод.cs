using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain
{
    public class ОбъемЗакупокНаГод : VersionedEntityImpl, IValidable
    {
        /// <summary>
        /// Год
        /// </summary>
        public virtual int Год
        {
            get; set;
        }

        /// <summary>
        /// Объем
        /// </summary>
        public virtual decimal Объем
        {
            get; set;
        }

        /// <summary>
        /// Метод проверки объекта на корректность заполнения его полей
        /// </summary>
        /// <returns>Результат проверки</returns>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            // Zero passes both checks despite the wording of the messages.
            if(Год < 0)
                result.AddError("Год должен быть положительным числом");

            if(Объем < 0)
                result.AddError("Объем должен быть положительным числом");

            return result;
        }
    }
}
