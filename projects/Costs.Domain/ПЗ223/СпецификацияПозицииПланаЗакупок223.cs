using System.ComponentModel;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
namespace Costs.Domain.ПЗ223
{
    /// <summary>
    /// Purchase object within a position: classification codes, delivery region, quantity and unit.
    /// </summary>
    [System.ComponentModel.Description("Объект закупки")]
    public class СпецификацияПозицииПланаЗакупок223 : Mirivex.Domain.VersionedEntityImpl, Mirivex.Domain.IValidable, Mirivex.Domain.Standard_1_2.ICopyFactory<СпецификацияПозицииПланаЗакупок223>
    {
        /// <summary>
        /// ОКВЭД 2
        /// </summary>
        public virtual string ОКВЭД2 { get; set; }

        /// <summary>
        /// ОКПД 2
        /// </summary>
        public virtual string ОКПД2 { get; set; }

        /// <summary>
        /// Код субъекта РФ в котором происходит поставка
        /// </summary>
        public virtual string РегионПоставки { get; set; }

        /// <summary>
        /// ОКАТО
        /// </summary>
        public virtual string ОКАТО { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public virtual decimal? Количество { get; set; }

        /// <summary>
        /// Невозможно определить количество на момент размещения контракта в ЕИС
        /// </summary>
        public virtual bool НевозможноОпределитьКоличество { get; set; }

        /// <summary>
        /// Единица измерения
        /// </summary>
        public virtual Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        /// <summary>
        /// Доп. информация
        /// </summary>
        public virtual string ДопИнформация { get; set; }

        /// <summary>
        /// Тип объекта закупки
        /// </summary>
        public virtual ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }

        /// <summary>
        /// Копирование объекта
        /// </summary>
        /// <returns></returns>
        public virtual СпецификацияПозицииПланаЗакупок223 CreateCopy()
        {
            // Copy without identifier, for reuse in another position.
            return (СпецификацияПозицииПланаЗакупок223)this.CloneWithoutId();
        }

        /// <summary>
        /// No checks: the result is always empty.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult();
            return result;
        }

        /// <summary>
        /// Example: ОКПД2 "01.11" with info "wheat" gives "(01.11) wheat". Null parts become empty,
        /// so both null gives "() ".
        /// </summary>
        public override string ToString()
        {
            return "(" + ОКПД2 + ") " + ДопИнформация;
        }
    }
}
