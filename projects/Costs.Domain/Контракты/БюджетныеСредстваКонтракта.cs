/*
 * Stores a budget-funds code and name as one value with case-insensitive equality. SetValues lets
 * the code decide emptiness: a blank code clears both fields to the class constants. IsEmpty
 * treats blank or constant values in both fields as empty. Equals and GetHashCode both use the
 * invariant case-insensitive comparer, so they agree.
 */
using System;

namespace Costs.Domain.Контракты
{
    public class БюджетныеСредстваКонтракта
    {
        public virtual string КодБюджетныхСредств {get; set;}
        public virtual string НаименованиеБюджетныхСредств {get; set;}
        private const string ПУСТОЙ_КОД_БЮДЖЕТНЫХ_СРЕДСТВ = "";
        private const string ПУСТОЕ_НАИМЕНОВАНИЕ_БЮДЖЕТНЫХ_СРЕДСТВ = "";

        public БюджетныеСредстваКонтракта()
        {
        }

        public БюджетныеСредстваКонтракта(string кодБюджетыхСредств, string наименованиеБюджетныхСредств) : this()
        {
            SetValues(кодБюджетыхСредств, наименованиеБюджетныхСредств);
        }

        public void ResetValues()
        {
            SetValues(ПУСТОЙ_КОД_БЮДЖЕТНЫХ_СРЕДСТВ, ПУСТОЕ_НАИМЕНОВАНИЕ_БЮДЖЕТНЫХ_СРЕДСТВ);
        }

        public void SetValues(string кодБюджетыхСредств, string наименованиеБюджетныхСредств)
        {
            КодБюджетныхСредств = string.IsNullOrWhiteSpace(кодБюджетыхСредств) ? ПУСТОЙ_КОД_БЮДЖЕТНЫХ_СРЕДСТВ : кодБюджетыхСредств;
            // The name is cleared whenever the code is blank, even if a name was given:
            // SetValues(" ", "X") stores the constant name, not "X".
            НаименованиеБюджетныхСредств = string.IsNullOrWhiteSpace(кодБюджетыхСредств) ? ПУСТОЕ_НАИМЕНОВАНИЕ_БЮДЖЕТНЫХ_СРЕДСТВ : наименованиеБюджетныхСредств;
        }

        public bool IsEmpty
        {
            get
            {
                return 
                    (string.IsNullOrWhiteSpace(КодБюджетныхСредств) || КодБюджетныхСредств == ПУСТОЙ_КОД_БЮДЖЕТНЫХ_СРЕДСТВ) &&
                    (string.IsNullOrWhiteSpace(НаименованиеБюджетныхСредств) || НаименованиеБюджетныхСредств == ПУСТОЕ_НАИМЕНОВАНИЕ_БЮДЖЕТНЫХ_СРЕДСТВ);
            }
        }

        public override string ToString()
        {
            return НаименованиеБюджетныхСредств;
        }

        public override bool Equals(object obj)
        {
            var other = obj as БюджетныеСредстваКонтракта;

            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj)) return true;
            // Exact type equality is required, so an instance of a derived class never equals a
            // base instance.
            if (obj.GetType() != this.GetType()) return false;

            return string.Equals(КодБюджетныхСредств, other.КодБюджетныхСредств, StringComparison.InvariantCultureIgnoreCase)
                   && string.Equals(НаименованиеБюджетныхСредств, other.НаименованиеБюджетныхСредств, StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Hashing uses only the code. Equal objects have case-insensitively equal codes, so
            // their hashes match, and a null code hashes to 0.
            if (КодБюджетныхСредств == null)
            {
                return 0;
            }

            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(КодБюджетныхСредств);
        }
    }
}
