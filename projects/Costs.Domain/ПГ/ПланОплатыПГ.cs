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
    [Mirivex.Clr.Standard.Description("План оплаты позиции плана-графика")]
    public class ПланОплатыПГ : Costs.Domain.ПланыОплат.ПланОплатыBase, Mirivex.Domain.Standard_1_2.ICopyFactory<ПланОплатыПГ>
    {
        /// <summary>
        /// Источник финансирования
        /// </summary>
        public virtual ИсточникФинансирования ИсточникФинансирования { get; set; }

        /// <summary>
        /// СуммаВВалюте на данный КБК и год
        /// </summary>
        public virtual decimal ОбщаяСумма { get; set; }

        /// <summary>
        /// Подразделение, в расходах которого в доведена основание по плану оплат
        /// </summary>
        public virtual Подразделение Подразделение { get; set; }

        #region Конструирование/Деструктор

        /// <summary>
        /// Создание объекта
        /// </summary>
        public ПланОплатыПГ()
        {
        }

        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="год"></param>
        /// <param name="кбк"></param>
        /// <param name="источникФинансирования"></param>
        public ПланОплатыПГ(int год, КБК кбк, ИсточникФинансирования источникФинансирования) : base(год, кбк)
        {
            // The base constructor sets only year and КБК, so the funding source is set here.
            this.ИсточникФинансирования = источникФинансирования;
        }

        #endregion Конструирование/Деструктор

        /// <summary>
        /// Создание копии плана оплаты
        /// </summary>
        /// <returns></returns>
        public virtual ПланОплатыПГ CreateCopy()
        {
            return (ПланОплатыПГ)this.CloneWithoutId();
        }

        /// <summary>
        /// As in the special plan, a missing КБК adds a warning, not an error.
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

        #region Методы

        /// <summary>
        /// Shows only the year, for example "2024 год". КБК and amount are omitted.
        /// </summary>
        public override string ToString()
        {
            return $"{this.Год} год";
        }

        #endregion Методы
    }
}
