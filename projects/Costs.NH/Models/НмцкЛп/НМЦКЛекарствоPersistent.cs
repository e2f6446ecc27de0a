/*
 * Flat description of one medicine. It holds the МНН codes and name, trade name, form and dosage,
 * registration certificate, manufacturer and country, and package make-up. It also holds lists of
 * codes and barcodes of interchangeable medicines. Every member is a plain settable property with
 * no logic.
 */
using System.Collections.Generic;

namespace Costs.NH.Models.НмцкЛп
{
    public class НМЦКЛекарствоPersistent
    {
        public string КодМНН { get; set; }
        public string ВнешнийКодМНН { get; set; }
        public string НаименованиеМНН { get; set; }
        public string ТорговоеНаименование { get; set; }
        public string ЛекарственнаяФорма { get; set; }

        /// <summary>
        /// The dosage is split into a numeric value and a unit given both as a code and as a
        /// display name. ПолнаяФормаДозировки stores the combined text separately rather than
        /// computing it.
        /// </summary>
        public decimal ЗначениеДозировки { get; set; }
        public string ЕдиницаИзмеренияДозировкиКод { get; set; }
        public string ЕдиницаИзмеренияДозировкиНазвание { get; set; }

        /// <summary> Лекарственная форма + Значение дозировки + Единица измерения дозировки </summary>
        public string ПолнаяФормаДозировки { get; set; }

        public string НомерРегУдостоверения { get; set; }
        public string ВладелецРегУдостоверения { get; set; }

        public string Производитель { get; set; }
        public string СтранаПроизводителяКод { get; set; }
        public string СтранаПроизводителяНазвание { get; set; }

        public string НазваниеУпаковки { get; set; }
        public string КомплектностьУпаковки { get; set; }
        /// <summary>
        /// The primary package count is decimal and can be fractional. The secondary count is an
        /// integer.
        /// </summary>
        public decimal КолвоУпаковкиПервичное { get; set; }
        public int КолвоУпаковкиВторичное { get; set; }

        public IList<string> ВзаимозаменяемыеЛекарстваСмннКоды { get; set; }

        public IList<string> ШтрихкодAggregated { get; set; }

        public IList<string> ВзаимозаменяемыеЛекарстваШтрихкоды { get; set; }
    }
}
