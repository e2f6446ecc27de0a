/*
 * Holds one single application in a procurement: the participating supplier, an optional sum and
 * the application number, as a value object that always validates and prints itself by its
 * participant.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    public class ИнформацияОЕдиничнойЗаявке : ValueObjectImpl, IValidable
    {
        /// <summary>
        /// Поставщик не указан только если его не было переделано в Групповую заявку
        /// </summary>
        public Справочники.Поставщик Участник { get; set; }

        public decimal? Сумма { get; set; }
        public string НомерЗаявки { get; set; }

        public ИнформацияОЕдиничнойЗаявке()
        { }

        public ИнформацияОЕдиничнойЗаявке(Справочники.Поставщик поставщик)
            : this()
        {
            Участник = поставщик;
        }

        public ValidationResult Validate()
        {
            return ValidationResult.Ok;
        }

        public override string ToString()
        {
            // A null Участник interpolates as empty text, giving "Единичная заявка: ".
            return $"Единичная заявка: {Участник}";
        }

        public int appRating;
    }
}
