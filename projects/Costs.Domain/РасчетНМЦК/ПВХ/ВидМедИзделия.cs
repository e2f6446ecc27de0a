using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.РасчетНМЦК.ПВХ
{
    /// <summary>
    /// Reference entry for a kind of medical product; calculation rows copy its weighted price and
    /// coefficients. The inflation coefficient is always the fixed default of 1.04, and validation
    /// never reports an error. ToString falls back to the reference name when no name from the
    /// imported file is set.
    /// </summary>
    public class ВидМедИзделия : IValidable
    {
        /// <summary>
        /// Значение по умолчанию коэффициента инфляции
        /// </summary>
        public const decimal DefaultКоэффициентИнфляции = 1.04M;
        /// <summary>
        /// Наименование в справочнике
        /// </summary>
        public virtual string Наименование { get; set; }
        /// <summary>
        /// Группа
        /// </summary>
        public virtual string Группа { get; set; }
        /// <summary>
        /// Код (на данный момент это должен быть код, который можно будет импортировать из Excel)
        /// </summary>
        public virtual string КодВидаМедИзделия { get; set; }
        /// <summary>
        /// Наименование вида изделия из файла
        /// </summary>
        public virtual string НаименованиеВидаМедИзделия { get; set; }
        /// <summary>
        /// Средневзвешенная цена
        /// </summary>
        public virtual decimal? СредневзвешеннаяЦена { get; set; }
        /// <summary>
        /// Коэффициент локализации
        /// </summary>
        public virtual decimal? КоэффициентЛокализации { get; set; }
        /// <summary>
        /// Коэффициент инфляции
        /// </summary>
        public virtual decimal? КоэффициентИнфляции => DefaultКоэффициентИнфляции;

        /// <summary>
        /// Validate
        /// </summary>
        /// <returns></returns>
        public virtual ValidationResult Validate() => new ValidationResult();

        /// <inheritdoc />
        public override string ToString() => НаименованиеВидаМедИзделия ?? Наименование;
    }
}
