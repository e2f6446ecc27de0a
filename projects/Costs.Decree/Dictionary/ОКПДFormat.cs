namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Проверки кода ОКПД/ОКПД2 по уровням детализации (класс, подкласс, группа, подгруппа, вид).
    /// </summary>
    public static class ОКПДFormat
    {
        public static bool Valid(string код) => Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(код);

        public static bool HasПодкласс(string код) => HasLevel(код, ОКПДLevel.Подкласс);

        public static bool HasГруппа(string код) => HasLevel(код, ОКПДLevel.Группа);

        public static bool HasПодгруппа(string код) => HasLevel(код, ОКПДLevel.Подгруппа);

        public static bool HasВид(string код) => HasLevel(код, ОКПДLevel.Вид);

        /// <summary>
        /// True when the code is detailed at least down to the given level; an invalid code gives
        /// false.
        /// </summary>
        private static bool HasLevel(string код, ОКПДLevel уровень)
        {
            var level = Окпд2илиКтруFormat.GetОкпдLevel(код);
            return level.HasValue && Окпд2илиКтруFormat.РавенИлиВключает(уровень, level.Value);
        }
    }
}
