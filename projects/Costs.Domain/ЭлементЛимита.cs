/*
 * Holds a limit amount for one part of a year. It is a value object that also carries an Id, and
 * JsonIgnore keeps that Id out of JSON. Validate rejects negative amounts, CreateCopy builds a
 * fresh instance and ToString shows "part: amount".
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using Newtonsoft.Json;

namespace Costs.Domain
{
    public class ЭлементЛимита : ValueObjectImpl, IValidable, ICopyFactory<ЭлементЛимита>, IEntity
    {
        [JsonIgnore]
        public virtual int Id { get; set; }

        private decimal сумма;
        public virtual decimal Сумма
        {
            get { return сумма; }
            set { сумма = value; }
        }

        private ЧастьГода частьГода;
        public virtual ЧастьГода ЧастьГода
        {
            get { return частьГода; }
            set { частьГода = value; }
        }

        public ЭлементЛимита()
        {

        }

        public ЭлементЛимита(decimal сумма, ЧастьГода частьГода)
        {
            this.сумма = сумма;
            this.частьГода = частьГода;
        }

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            // Zero is allowed; only negative amounts are errors.
            if (сумма < 0)
                result.AddError("Сумма лимита должна быть неотрицательным числом");

            return result;
        }

        public ЭлементЛимита CreateCopy()
        {
            // The copy gets the same amount and part of year, and its Id stays at the default.
            return new ЭлементЛимита(Сумма, ЧастьГода);
        }

        public override string ToString()
        {
            return $"{ЧастьГода}: {Сумма}";
        }
    }
}
