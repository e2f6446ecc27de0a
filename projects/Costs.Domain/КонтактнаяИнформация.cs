/*
 * Holds a contact person's name parts, phone, email, fax and free-form notes, with no validation
 * on any field. IsEmpty and ToString read the fields for display. CopyTo overwrites every field on
 * another instance, while MergeTo fills only the target's blank fields.
 */
using System.Linq;

namespace Costs.Domain
{
    public class КонтактнаяИнформация
    {
        #region Данные

        /// <summary>
        /// Имя
        /// </summary>
        public string Имя { get; set; }

        /// <summary>
        /// Фамилия
        /// </summary>
        public string Фамилия { get; set; }

        /// <summary>
        /// Отчество
        /// </summary>
        public string Отчество { get; set; }

        /// <summary>
        /// Электронная почта
        /// </summary>
        public string ЭлектроннаяПочта { get; set; }

        /// <summary>
        /// Телефон
        /// </summary>
        public string Телефон { get; set; }

        /// <summary>
        /// Факс
        /// </summary>
        public string Факс { get; set; }

        /// <summary>
        /// Дополнительные сведения
        /// </summary>
        public string Дополнительно { get; set; }

        #endregion

        #region Свойства

        /// <summary>
        /// Признак пустой контактной информации
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // True only when all seven fields are null, empty or whitespace.
                return !new[]
                           {
                               Имя,
                               Фамилия,
                               Отчество,
                               ЭлектроннаяПочта,
                               Телефон,
                               Факс,
                               Дополнительно

                           }.Any(x => !string.IsNullOrWhiteSpace(x));
            }
        }

        #endregion

        /// <summary>
        /// Выводит краткую информацию и контактное лице
        /// </summary>
        public override string ToString()
        {
            var result = string.Empty;
            // Checks here use IsNullOrEmpty, so a whitespace-only field still shows in the text
            // even though IsEmpty treats it as blank. A null Отчество concatenates as empty.
            if (!string.IsNullOrEmpty(Имя))
                result = Имя + " " + Отчество;
            // For example, Имя "А", no Отчество, Фамилия "Б" and Телефон "1" give "А  Б Тел.: 1"
            // with two spaces. Without Имя the result starts with a space: " Б".
            if (!string.IsNullOrEmpty(Фамилия))
                result = result + " " + Фамилия;
            if (!string.IsNullOrEmpty(Телефон))
                result = result + " Тел.: " + Телефон;
            if (!string.IsNullOrEmpty(ЭлектроннаяПочта))
                result = result + " Email: " + ЭлектроннаяПочта;
            if (!string.IsNullOrEmpty(Факс))
                result = result + " Факс: " + Факс;

            // Notes are shown only when no other field contributed text.
            if(string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(Дополнительно))
                result = Дополнительно;

            return result;
        }

        public virtual void CopyTo(КонтактнаяИнформация контактнаяИнформация)
        {
            // All seven fields are overwritten, including with nulls. The target must not be null.
            контактнаяИнформация.Дополнительно = Дополнительно;
            контактнаяИнформация.Имя = Имя;
            контактнаяИнформация.Отчество = Отчество;
            контактнаяИнформация.Телефон = Телефон;
            контактнаяИнформация.Факс = Факс;
            контактнаяИнформация.Фамилия = Фамилия;
            контактнаяИнформация.ЭлектроннаяПочта = ЭлектроннаяПочта;
        }

        /// <summary>
        /// Данные в текущем объекте заполняются только при условии, что соответствующий реквизит в целевом объекте контактнаяИнформация не заполнен, иначе - пропускается.
        /// </summary>
        /// <param name="контактнаяИнформация"></param>
        public virtual void MergeTo(КонтактнаяИнформация контактнаяИнформация)
        {
            // Each target field that is blank (null or whitespace) takes this object's value, even
            // when that value is also blank. Fields the target has already filled stay unchanged.
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.Дополнительно))
            {
                контактнаяИнформация.Дополнительно = Дополнительно;
            }
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.Имя))
            {
                контактнаяИнформация.Имя = Имя;
            }
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.Отчество))
            {
                контактнаяИнформация.Отчество = Отчество;
            }
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.Телефон))
            {
                контактнаяИнформация.Телефон = Телефон;
            }
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.Факс))
            {
                контактнаяИнформация.Факс = Факс;
            }
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.Фамилия))
            {
                контактнаяИнформация.Фамилия = Фамилия;
            }
            if (string.IsNullOrWhiteSpace(контактнаяИнформация.ЭлектроннаяПочта))
            {
                контактнаяИнформация.ЭлектроннаяПочта = ЭлектроннаяПочта;
            }
        }
    }
}
