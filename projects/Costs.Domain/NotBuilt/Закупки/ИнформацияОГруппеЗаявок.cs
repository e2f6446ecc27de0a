/*
 * Holds the data of one group of applications in a procurement: the supplier country, two flags
 * and a count, as a value object that always validates and prints itself by its count.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    public class ИнформацияОГруппеЗаявок : ValueObjectImpl, IValidable
    {
        public Справочники.ГосударствоПоставщика СтранаПоставщика { get; set; }
        public bool УчреждениеУИС { get; set; }
        public bool ОрганизацияИнвалидов { get; set; }
        /// <summary>
        /// 2 может быть только для 3-го типа формы извещения.
        /// </summary>
        public int Количество { get; set; }

        /// <summary>
        /// New objects start with the country set to Другое rather than left unset.
        /// </summary>
        public ИнформацияОГруппеЗаявок()
        {
            СтранаПоставщика = Справочники.ГосударствоПоставщика.Другое;
        }

        public ИнформацияОГруппеЗаявок(int количество)
            : this()
        {
            СтранаПоставщика = Справочники.ГосударствоПоставщика.Другое;
            Количество = количество;
        }

        public ValidationResult Validate()
        {
            // No field is checked, so any Количество passes, including zero or a negative number.
            return ValidationResult.Ok;
        }

        public override string ToString()
        {
            return $"Группа заявок: {Количество}";
        }
    }
}
