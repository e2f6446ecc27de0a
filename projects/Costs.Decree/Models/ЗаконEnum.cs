namespace Costs.Decree.Models
{
    /// <summary>
    /// Законы приймения
    /// </summary>
    public enum ЗаконEnum
    {
       /// <summary>
       /// Zero, so it is the default value and the default of the law parameters.
       /// </summary>
       НеУказан = 0,
        /// <summary>
        /// No94
        /// </summary>
        ФЗ_94,
        /// <summary>
        /// No223
        /// </summary>
        ФЗ_223,
        /// <summary>
        /// No44
        /// </summary>
        ФЗ_44
    }
}
