using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Элемент классификатора; a new element is current until told otherwise.
    /// </summary>
    public class ЭлементКлассификатора : IЭлементСправочника
    {
        public ЭлементКлассификатора()
        {
        }

        public ЭлементКлассификатора(string код, string описание)
        {
            Код = код;
            Описание = описание;
        }

        public string Код { get; set; }

        public string Описание { get; set; }

        public string КодРодителя { get; set; }

        public bool Актуален { get; set; } = true;

        public override string ToString() => $"{Код} - {Описание}";
    }

    /// <summary>
    /// Элемент классификатора ОКПД.
    /// </summary>
    public class ОКПД : ЭлементКлассификатора
    {
        /// <summary>
        /// The group part (XX.XX) of a code: its first five characters, or the whole code when shorter.
        /// </summary>
        public static string GetГруппа(string код)
        {
            var trimmed = код?.Trim() ?? string.Empty;
            return trimmed.Length > 5 ? trimmed.Substring(0, 5) : trimmed;
        }

        /// <summary>
        /// True for a code of group level (XX.XX) or a more detailed one.
        /// </summary>
        public static bool IsValidПодгруппаОКПД(string код)
        {
            var level = Окпд2илиКтруFormat.GetОкпдLevel(код);
            return level.HasValue && level.Value >= ОКПДLevel.Группа;
        }
    }

    /// <summary>
    /// Элемент классификатора ОКПД2 (ОК 034-2014, КПЕС 2008).
    /// </summary>
    public class ОКПД2_КПЕС2008 : ОКПД
    {
    }
}
