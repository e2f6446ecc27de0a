/*
 * Expense article with a code, an optional description and a parent article (ГлавнаяСтатья),
 * exposed through Parent as the hierarchy. The first three characters of the code act as КОСГУ,
 * and КОСГУ, IsКодValid and Validate all require them to be digits. Articles are ordered by
 * ordinal comparison of their codes.
 */
using System;
using System.Linq;

using Mirivex.Clr;
using Mirivex.Domain;           // VersionedEntityImpl
using Mirivex.Clr.Standard;     // ValidationResult
using Mirivex.Domain.Standard_1_2; // ICopyFactory

namespace Costs.Domain
{
	/// <summary> Статья расходов. </summary>
    [Description("Статья")]
	public class Статья: VersionedEntityImpl, IValidable, 
                        IHierarchyItem,      // для rigid hierarchy
                        IComparable, ICopyFactory<Статья>
	{
        /// <summary>
        /// Backing field, read directly by CompareTo and КОСГУ.
        /// </summary>
        private        string _Код;
        public virtual string Код 
	    {
            get => _Код;
            set => _Код = value;
	    }


        /// <summary> Запись-пустышка "Не указана". </summary>
        public static Статья НЕ_УКАЗАНА = new Статья ("Не указана") 
                                            { Id = -1, Version = 1 };

        /// <summary> Длина поля КОСГУ. </summary>
        public static int КОСГУ_ДЛИНА = 3;

        /// <summary> Главная статья. </summary>
        public virtual Статья ГлавнаяСтатья { get; set; }

        public virtual string Описание { get; set; }

        /// <summary> Конструктор. </summary>
        public Статья(){}

        /// <summary> Конструктор. </summary>
        public Статья(string код) : this()
        {
            _Код = код;
        }

		/// <summary> Приведение к строке. </summary>
		public override string ToString()
		{
		    // An empty description leaves only the code, so ПолноеНаименование is then the code
		    // alone.
		    if (string.IsNullOrEmpty(Описание))
		    {
		        return Код;
		    }

			return Код + " - " + Описание;
		}

        /// <summary> Полное наименование статьи. </summary>
        public virtual string ПолноеНаименование => ToString();

        /// <summary> Упорядочивание. </summary>
        public virtual int CompareTo(object obj)
        {
            var s = obj as Статья;
            // Returns 1 for null or a non-Статья, which places this article after it; otherwise
            // codes compare ordinally, so 10 sorts before 9.
            return s == null 
                   ? 1 
                   : String.Compare(_Код, s._Код, StringComparison.Ordinal);
        }

        /// <summary> Создать копию. </summary>
        public virtual Статья CreateCopy() { return (Статья)CloneWithoutId();}

		/// <summary> Первые три символа из кода. </summary>
		public virtual string КОСГУ 
		{
			get 
			{
				// Requires a non-null code. A code whose first three characters are not all
				// digits, such as 12X4, yields 000, while 123X yields 123.
				if ( _Код.Length < КОСГУ_ДЛИНА || Код.Substring(0, КОСГУ_ДЛИНА).Any(x => !Char.IsDigit(x)) )
				{
					return new String('0', КОСГУ_ДЛИНА);
				}

				return Код.Substring(0, КОСГУ_ДЛИНА);
			}
		}

        public static bool IsКодValid(string код)
        {
			if ( string.IsNullOrEmpty(код) )
			{
				return false;
			}

			// Same rule as КОСГУ, but it returns false instead of a zero substitute and accepts a
			// null or empty code without throwing.
			if ( код.Length < КОСГУ_ДЛИНА || код.Substring(0, КОСГУ_ДЛИНА).Any(x => !Char.IsDigit(x)) )
			{
				return false;
			}

			return true;
		}

		/// <summary> Проверить корректность. </summary>
        public virtual ValidationResult Validate()
		{
		    var res = new ValidationResult();
		    if (String.IsNullOrEmpty(Код))
		    {
		        res.AddError("Код статьи должен быть указан");
		    }
            // An empty code also fails this check, so it gets both errors.
            if (Код == null || Код.Length < КОСГУ_ДЛИНА || Код.Substring(0, КОСГУ_ДЛИНА).Any(x => !Char.IsDigit(x)))
            {
                res.AddError("Первые {0} цифры кода должны содержать КОСГУ", КОСГУ_ДЛИНА);
            }

            if (this.HasLoop())
            {
                res.AddError("Статья не может быть старшей для самой себя непосредственно или косвенно");
            }

		    return res;
		}

        /// <summary> Иерархия. </summary>
        public virtual IHierarchyItem Parent => ГлавнаяСтатья;
    }
}
