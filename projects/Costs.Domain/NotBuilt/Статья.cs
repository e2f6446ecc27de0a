/*
 * Describes an expense or income article that can sit under a parent article (ГлавнаяСтатья),
 * exposed to hierarchy helpers through Parent. The first three characters of Код are read as the
 * КОСГУ. Validate checks the code format and uses HasLoop over the Parent chain to reject cycles.
 */
using System;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    /// Статьи расходов и статьи доходов
    /// </summary>
    [Description("Статья")]
    public class Статья : VersionedEntityImpl, IValidable, IHierarchyItem, IComparable, ICopyFactory<Статья>
    {
        /// <summary>
        /// Размер кода КОСГУ
        /// </summary>
        public static int КОСГУ_ДЛИНА = 3;

        /// <summary>
        /// Статья, не содержащая ничего
        /// </summary>
        public static Статья НЕ_УКАЗАНА = new Статья("Не указана")
                                         {
                                             Id = -1,
                                             Version = 1,
                                         };

        public virtual Статья ГлавнаяСтатья { get; set; }

        private string код;

        public virtual string Код
        {
            get { return код; }
            set { код = value; }
        }

        public virtual string Описание { get; set; }

        public Статья()
        {
        }

        public Статья(string код) : this()
        {
            this.код = код;
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(Описание))
            {
                return Код;
            }

            return Код + " - " + Описание;
        }

        public virtual string ПолноеНаименование
        {
            get { return ToString(); }
        }

        public virtual int CompareTo(object obj)
        {
            var статья = obj as Статья;
            // A null or non-Статья argument sorts before this article. Otherwise codes are
            // compared ordinally, character by character.
            if (статья == null)
            return 1;
            return string.Compare(код, статья.код, StringComparison.Ordinal);
        }

        public virtual Статья CreateCopy()
        {
            // CloneWithoutId comes from the base class, and its result is cast back to Статья.
            return (Статья)CloneWithoutId();
        }

        /// <summary>
        /// Код статьи, разделяемый на части
        /// </summary>
        public virtual string КОСГУ
        {
            get
            {
                // Returns the first three characters when all are digits, otherwise "000". For
                // example, "226x" gives "226" and "A12" gives "000".
                if (Код.Length < КОСГУ_ДЛИНА ||
                    // если КОСГУ состоит НЕ из цифр
                    Код.Substring(0, КОСГУ_ДЛИНА).Any(x => !char.IsDigit(x)))
                {
                    return new string('0', КОСГУ_ДЛИНА);
                }

                return Код.Substring(0, КОСГУ_ДЛИНА);
            }
        }

        /// <summary>
        /// Метод проверки объекта на корректность заполнения его полей
        /// </summary>
        /// <returns>Результат проверки</returns>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            // An empty code triggers both this error and the КОСГУ error below.
            if (string.IsNullOrEmpty(Код))
            {
                result.AddError("Код статьи должен быть указан");
            }

            if (Код == null || Код.Length < КОСГУ_ДЛИНА ||
                // если КОСГУ состоит НЕ из цифр
                Код.Substring(0, КОСГУ_ДЛИНА).Any(x => !char.IsDigit(x)))
            {
                result.AddError("Первые {0} цифры кода должны содержать КОСГУ", КОСГУ_ДЛИНА);
            }

            // HasLoop walks Parent, so an article that is its own ancestor is reported.
            if (this.HasLoop())
            {
                result.AddError("Статья не может быть старшей для самой себя непосредственно или косвенно");
            }

            return result;
        }

        public virtual IHierarchyItem Parent 
        {
            get { return ГлавнаяСтатья;}
        }
    }
}
