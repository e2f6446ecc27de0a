/*
 * Represents a country as a value object identified by its code: equality compares only the code,
 * and the same code and name back the reference-list interface. Membership in the Eurasian
 * Economic Union is decided by looking the code up in a fixed list.
 */
using Costs.Decree.Dictionary.Interfaces;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System.Linq;
using Costs.Domain.Interfaces;

namespace Costs.Domain
{
    public class Страна : ValueObjectImpl, ICopyFactory<Страна>, IЭлементСправочника, IСтранаПроизводителяТовараДляПостановлений
    {
        /// <summary>
        /// Страны ЕАЭС
        /// </summary>
        public static string[] КодыЕвраз = new[]
            {
                "643", //РФ
                "051", //Армения
                "417", //Киргизия
                "112", //Белоруссия
                "398", //Казахстан
            };

        public virtual string Код { get; set; }

        public virtual string Наименование { get; set; }

        string IЭлементСправочника.Код
        {
            get { return Код; }
        }

        string IЭлементСправочника.Описание
        {
            get { return Наименование; }
        }

        string IЭлементСправочника.КодРодителя
        {
            // Countries form a flat list, so there is never a parent code.
            get { return null; }
        }

        public bool Актуален
        {
            get { return true; }
        }

        public Страна CreateCopy()
        {
            // Returns a shallow copy made by MemberwiseClone.
            return (Страна)MemberwiseClone();
        }

        public override string ToString()
        {
            return Наименование;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Страна;
            if (other == null)
            {
                return false;
            }
            // Codes compare case-insensitively under the invariant culture, so two countries whose
            // codes are both null are equal.
            return string.Equals(Код, other.Код, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Null and empty codes both hash to 0.
            if (string.IsNullOrEmpty(Код))
            {
                return 0;
            }
            return Код.GetHashCode();
        }

        /// <summary>
        /// Входит в Евразийский экономический союз
        /// </summary>
        public virtual bool ВходитВЕвразийскийЭкономическийСоюз()
        {
            // The match is exact and case-sensitive, and a null code returns false; for example,
            // "643" returns true.
            return КодыЕвраз.Contains(Код);
        }
    }
}
