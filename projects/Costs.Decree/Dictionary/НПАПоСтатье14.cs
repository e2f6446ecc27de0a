namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Нормативный правовой акт, устанавливающий запрет, ограничение или условие допуска по статье 14 44-ФЗ.
    /// </summary>
    public class НПАПоСтатье14 : ЭлементКлассификатора
    {
        public НПАПоСтатье14()
        {
        }

        public НПАПоСтатье14(string код, string shortName, string описание)
            : base(код, описание)
        {
            ShortName = shortName;
        }

        public string Code => Код;

        /// <summary>
        /// Краткое наименование акта, for lists in one line.
        /// </summary>
        public string ShortName { get; set; }
    }
}
