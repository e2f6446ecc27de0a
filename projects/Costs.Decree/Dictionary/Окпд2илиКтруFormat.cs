using System.Linq;
using System.Text.RegularExpressions;

namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Уровень детализации кода ОКПД/ОКПД2, from the class (2 digits) down to the subcategory.
    /// </summary>
    public enum ОКПДLevel
    {
        /// <summary>XX</summary>
        Класс = 1,
        /// <summary>XX.X</summary>
        Подкласс = 2,
        /// <summary>XX.XX</summary>
        Группа = 3,
        /// <summary>XX.XX.X</summary>
        Подгруппа = 4,
        /// <summary>XX.XX.XX (the fifth level)</summary>
        Вид = 5,
        Пятый = Вид,
        /// <summary>XX.XX.XX.XX0</summary>
        Категория = 6,
        /// <summary>XX.XX.XX.XXX</summary>
        Подкатегория = 7,
    }

    /// <summary>
    /// Formats of ОКПД/ОКПД2 and КТРУ codes: recognising them, their level of detail and whether the
    /// embedded classifiers know them.
    /// </summary>
    public static class Окпд2илиКтруFormat
    {
        /// <summary>
        /// Codes of medicines (ОКПД2 21.20, лекарственные средства).
        /// </summary>
        public const string КодЛекарства = "21.20";

        private static readonly Regex КтруRegex = new Regex(@"^\d{2}\.\d{2}\.\d{2}\.\d{3}-\d+$", RegexOptions.Compiled);

        private static readonly Regex ОкпдRegex = new Regex(@"^\d{2}(\.\d{1,2}(\.\d{1,2}(\.\d{3})?)?)?$", RegexOptions.Compiled);

        private static readonly Regex НачалоОкпдRegex = new Regex(@"^\d{2}(\.\d{1,2}(\.\d{1,2}(\.\d{1,3})?)?)?", RegexOptions.Compiled);

        /// <summary>
        /// XX.XX.XX.XXX-XXXXX..., X a digit.
        /// </summary>
        public static bool IsValidКТРУ(string код)
        {
            return код != null && КтруRegex.IsMatch(код.Trim());
        }

        /// <summary>
        /// The level of an ОКПД/ОКПД2 code, or null when the text is no such code.
        /// </summary>
        public static ОКПДLevel? GetОкпдLevel(string код)
        {
            var trimmed = код?.Trim();
            if (string.IsNullOrEmpty(trimmed) || !ОкпдRegex.IsMatch(trimmed))
                return null;

            var parts = trimmed.Split('.');
            switch (parts.Length)
            {
                case 1:
                    return ОКПДLevel.Класс;
                case 2:
                    return parts[1].Length == 1 ? ОКПДLevel.Подкласс : ОКПДLevel.Группа;
                case 3:
                    // the subgroup has one digit in its third group, the kind two
                    return parts[1].Length != 2 ? (ОКПДLevel?)null
                        : parts[2].Length == 1 ? ОКПДLevel.Подгруппа : ОКПДLevel.Вид;
                default:
                    if (parts[1].Length != 2 || parts[2].Length != 2)
                        return null;
                    return parts[3].EndsWith("0") ? ОКПДLevel.Категория : ОКПДLevel.Подкатегория;
            }
        }

        public static bool ЯвляетсяКодомОкпд(string код) => GetОкпдLevel(код).HasValue;

        /// <summary>
        /// True when the level reached is the required one or a more detailed one.
        /// </summary>
        public static bool РавенИлиВключает(ОКПДLevel требуемый, ОКПДLevel уровень) => уровень >= требуемый;

        public static bool ОкпдЕстьВСправочнике(string код) => КлассификаторStandard.ОКПД.Contains(код?.Trim());

        public static bool Окпд2ЕстьВСправочнике(string код) => КлассификаторStandard.ОКПД2_КПЕС2008.Contains(код?.Trim());

        /// <summary>
        /// True when the ОКПД2 classifier has more detailed codes under this one.
        /// </summary>
        public static bool ЕстьПотомкиОКПД2(string код) => КлассификаторStandard.ОКПД2_КПЕС2008.GetChilds(код?.Trim()).Any();

        /// <summary>
        /// The ОКПД2 part of a КТРУ code (before the hyphen), or null when the text is no КТРУ code.
        /// </summary>
        public static string CutОкпд2FromКтру(string ктру)
        {
            return IsValidКТРУ(ктру) ? GetОкпд2Part(ктру) : null;
        }

        /// <summary>
        /// The text before the first hyphen (the whole text when there is none), trimmed.
        /// </summary>
        public static string GetОкпд2Part(string код)
        {
            if (код == null) return null;
            var trimmed = код.Trim();
            var index = trimmed.IndexOf('-');
            return index < 0 ? trimmed : trimmed.Substring(0, index);
        }

        /// <summary>
        /// True when the text begins with an ОКПД2 code (a КТРУ code does).
        /// </summary>
        public static bool StartsWithОкпд2(string код)
        {
            return код != null && НачалоОкпдRegex.IsMatch(код.Trim());
        }
    }
}
