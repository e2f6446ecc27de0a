using System;
using System.ComponentModel;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

using Подразделение = Costs.Domain.Справочники.Подразделение;

namespace Costs.Domain.ПГ
{
    /// <summary>
    /// Payment plan of a special schedule position: a total amount per КБК and year, with funding
    /// source and subdivision.
    /// </summary>
    [System.ComponentModel.Description("План оплаты")]
    public class ПланОплатыОсобойППГ : ПланОплатыBase, ICopyFactory<ПланОплатыОсобойППГ>
    {
        /// <summary>
        /// СуммаВВалюте на данный КБК и год
        /// </summary>
        public virtual decimal ОбщаяСумма { get; set; }

        /// <summary>
        /// Источник финансирования
        /// </summary>
        public virtual ИсточникФинансирования ИсточникФинансирования { get; set; }

        /// <summary>
        /// Подразделение, в расходах которого в доведена основание по плану оплат
        /// </summary>
        public virtual Подразделение Подразделение { get; set; }

        /// <summary>
        /// Проверка на равенство суммы и кбк
        /// </summary>
        public virtual bool РавныСуммаИКБК(ПланОплатыОсобойППГ other)
        {
            // A null argument is never equal.
            if (other == null)
                return false;

            // Requires the exact same runtime type, so a derived instance never matches a base
            // one.
            if (other.GetType() != GetType())
                return false;

            // Compares КБК by code, not by reference. Two plans with no КБК and equal sums count
            // as equal.
            return this.ОбщаяСумма == other.ОбщаяСумма && this.КБК?.Код == other.КБК?.Код;
        }

        /// <summary>
        /// Extends the base equality with the total amount.
        /// </summary>
        protected bool Equals(ПланОплатыОсобойППГ other)
        {
            return base.Equals(other) && this.ОбщаяСумма == other.ОбщаяСумма;
        }

        /// <summary>
        /// Создание объекта
        /// </summary>
        public ПланОплатыОсобойППГ()
        {
        }

        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="год"></param>
        /// <param name="кбк"></param>
        public ПланОплатыОсобойППГ(int год, КБК кбк) : base(год, кбк)
        {
        }

        /// <summary>
        /// Создание копии плана оплаты
        /// </summary>
        /// <returns></returns>
        public virtual ПланОплатыОсобойППГ CreateCopy()
        {
            return (ПланОплатыОсобойППГ)this.CloneWithoutId();
        }

        /// <summary>
        /// A missing КБК is only a warning, so such a plan still passes. Funding source problems
        /// are merged into the same result.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = base.Validate();
            if (this.ИсточникФинансирования != null)
            {
                result.AddFromAnotherValidationResult(this.ИсточникФинансирования.Validate());
            }

            if (this.КБК == null)
            {
                result.AddWarning("КБК должен быть указан");
            }

            return result;
        }

        /// <summary>
        /// Строка
        /// </summary>
        public override string ToString()
        {
            return $"{this.КБК?.ToString() ?? ""} {this.Год} {this.ОбщаяСумма}";
        }
    }
}
