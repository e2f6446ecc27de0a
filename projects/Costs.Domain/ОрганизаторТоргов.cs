/*
 * Describes a procurement organizer identified by ИНН, КПП, name and its registry number. Validate
 * requires the registry number. ToString falls back from the name to the registry number to "-".
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    /// Организатор торгов
    /// </summary>
    [Description("Организатор торгов")]
    public class ОрганизаторТоргов : VersionedEntityImpl, IValidable, ICopyFactory<ОрганизаторТоргов>
    {
        #region ОСНОВНЫЕ ПОЛЯ

        /// <summary>
        /// ИНН
        /// </summary>
        public virtual string ИНН { get; set; }

        /// <summary>
        /// КПП
        /// </summary>
        public virtual string КПП { get; set; }

        public virtual string Наименование { get; set; }

        /// <summary>
        /// РеестровыйНомерВСПЗ
        /// </summary>
        public virtual string РеестровыйНомерВСПЗ { get; set; }

        #endregion // ОСНОВНЫЕ ПОЛЯ

        #region Конструкторы

        public ОрганизаторТоргов()
        {
            
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public ОрганизаторТоргов(string наименование)
        {
            Наименование = наименование;
        }

        #endregion // Конструкторы

        #region Методы

        /// <summary>
        /// Метод проверки объекта на корректность заполнения его полей
        /// </summary>
        /// <returns>Результат проверки</returns>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();
            // Only null or empty fails, so a whitespace-only registry number passes. The message
            // inserts Наименование as is, even when it is empty.
            if(string.IsNullOrEmpty(РеестровыйНомерВСПЗ))
            {
                result.AddError("Необходимо указать реестровый номер организатора торгов " + Наименование + ".");
            }
            return result;
        }

        #endregion // Методы

        /// <summary>
        /// Перекрытый метод отображения объекта в виде строки
        /// </summary>
        /// <returns>Возвращаемая строка</returns>
        public override string ToString()
        {
            // The name takes priority. A whitespace-only name is still returned because this check
            // is IsNullOrEmpty.
            if (!string.IsNullOrEmpty(Наименование))
            {
                return Наименование;
            }
            // Here whitespace-only registry numbers are skipped, unlike in Validate.
            if (!string.IsNullOrWhiteSpace(РеестровыйНомерВСПЗ))
            {
                return "Реестровый номер в СПЗ: " + РеестровыйНомерВСПЗ;
            }
            return "-";
        }

        public virtual ОрганизаторТоргов CreateCopy()
        {
            // CloneWithoutId comes from the base class, and its result is cast back to this type.
            return (ОрганизаторТоргов)CloneWithoutId();
        }

    }
}
