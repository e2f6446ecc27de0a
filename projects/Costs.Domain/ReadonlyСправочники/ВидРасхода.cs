/*
 * A read-only expense-kind entry with a three-character code and description, always reported as
 * current. IsValid checks the three-digit format. КодРодителя derives the parent by zeroing the
 * lowest non-zero digit. ToString shows "code - description", or only the code when the
 * description is empty.
 */
using Costs.Decree.Dictionary.Interfaces;
using System;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ВидРасхода : IЭлементСправочника
    {
        public string Код { get; private set; }

        public string Описание { get; private set; }

        public bool Актуален => true;

        public ВидРасхода(string код, string описание)
        {
            Код = код;
            Описание = описание;
        }

        /// <summary>
        /// Проверяет корректность кода вида расходов
        /// </summary>
        /// <remarks>
        /// Состоит из трёх цифр: XXX.
        /// Например:
        ///     000
        ///     020
        ///     022
        /// </remarks>
        public static bool IsValid(string код) => код != null && код.Length == 3 && char.IsDigit(код[0]) && char.IsDigit(код[1]) && char.IsDigit(код[2]);

        public override string ToString()
        {
            if (!String.IsNullOrEmpty(Описание))
                return String.Format("{0} - {1}", Код, Описание);
            return Код;
        }

        /// <summary>
        /// Example: "022" gives "020", "020" gives "000", "100" gives "000", and "000" is the root
        /// with a null parent. Код must have at least three characters, or indexing throws.
        /// </summary>
        public string КодРодителя
        {
            get
            {
                if (Код[2] != '0')
                    return string.Format("{0}{1}0", Код[0], Код[1]);
                if (Код[1] != '0')
                    return string.Format("{0}00", Код[0]);
                if (Код[0] != '0')
                    return "000";
                return null;
            }
        }
    }
}
