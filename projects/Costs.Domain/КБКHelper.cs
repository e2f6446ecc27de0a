using System;
using Mirivex.Clr;

namespace Costs.Domain
{
    public static class КБКHelper
    {
        /// <summary>
        /// Marked with Id and Version -1, so it stays apart from persisted rows.
        /// </summary>
        public static readonly КБК НЕ_УКАЗАН = CreateEmpty();

        public static int TODO_СТАРЫЙ_ГОД = 2014;

        /// <summary>
        /// формирует пустой кбк для того чтобы все строки в дифф-отчете одинаково форматировались
        /// </summary>
        private static КБК CreateEmpty()
        {
            return new КБК("00000000000000000000")
            {
                Id = -1,
                Version = -1,
            };
        }

        /// <summary>
        /// "признак того, что КБК содержит только КВР или КОСГУ (формат 17 + 3 нуля)"
        /// </summary>
        public static bool ТолькоКОСГУИлиКВР(this КБК кбк)
        {
            // Throws on a null Код or one shorter than 17 characters.
            return кбк.Код.Substring(0,17) == new string('0', 17);
        }

        /// <summary>
        /// Перввая часть кбк, где нет КОСГУ или КВР
        /// </summary>
        public static string ПерваяЧастьКБК(КБК кбк)
        {
            // Uses 14 characters before 2016 and 17 after; throws if Код is shorter.
            if (кбк.ТипКБК == ТипКБК.До2016)
                return кбк.Код.Substring(0, 14);

            return кбк.Код.Substring(0, 17);
        }

        public static bool ТолькоКВР(int? год, КБК кбк)
        {
            // A null year compares false, so the result is false.
            return год >= КБК.КБК_ГОД2016 && кбк.Код.Substring(0,17) == string.Empty.PadLeft(17, '0');
        }

        private static bool СтатьяContainsOrEqual(Статья статьяX, Статья статьяY)
        {
            if (Equals(статьяX, статьяY))
                return true;

            // если статьяX не задана, то она не может входить в состав тригруппы
            if (статьяX == null || статьяY == null)
                return false;

            return HierarchyHelper.IsParent(статьяX, статьяY);
        }

        /// <summary>
        /// Признак равенства КБК по равенству кода
        /// </summary>
        public static bool КодКБКEquals(КБК x, КБК y)
        {
            if (x == null && y == null)
                return true;

            // Compares Код only; ТипКБК is ignored.
            return x != null && y != null && x.Код == y.Код;
        }

        /// <summary>
        /// Определить тип КБК исходя из года
        /// </summary>
        public static ТипКБК Тип(int год)
        {
            // Years before 2016 use the old layout, and 2016 itself uses the new one.
            if (год < 2016) 
                return ТипКБК.До2016;
            else 
                return ТипКБК.После2016;
        }
    }
}
