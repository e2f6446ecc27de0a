/*
 * Payment plan of a 223 procurement-plan position: adds a single amount to the year and КБК
 * handled by the base plan, copies itself through CloneWithoutId, and validates with an empty
 * result.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.ReadonlyСправочники;

using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;


namespace Costs.Domain.ПЗ223
{
    [System.ComponentModel.Description("План оплаты")]
    public class ПланОплатыПЗ223 : Costs.Domain.ПланыОплат.ПланОплатыBase, Mirivex.Domain.IValidable, Mirivex.Domain.Standard_1_2.ICopyFactory<ПланОплатыПЗ223>
    {
        /// <summary>
        /// Сумма
        /// </summary>
        public virtual decimal Сумма { get; set; }

        public ПланОплатыПЗ223()
        {
        }

        public ПланОплатыПЗ223(int год, КБК кбк) : base(год, кбк)
        {
        }

        public virtual ПланОплатыПЗ223 CreateCopy()
        {
            return (ПланОплатыПЗ223)this.CloneWithoutId();
        }

        /// <summary>
        /// Returns a fresh ValidationResult and runs no checks on the amount or the base fields.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            return new ValidationResult();
        }
    }
}
