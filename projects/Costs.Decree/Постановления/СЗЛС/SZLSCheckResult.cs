namespace Costs.Decree.Постановления.СЗЛС
{
    using System;

    /// <summary>
    /// Result of a medicines-list check; InclusionDate is nullable and stays null when no inclusion
    /// date is known.
    /// </summary>
    public class SZLSCheckResult
    {
        /// <summary>
        /// Препарат подпадает под СЗЛС
        /// </summary>
        public bool UnderDecree { get; set; }

        /// <summary>
        /// Дата включения.
        /// </summary>
        public DateTime? InclusionDate { get; set; }
    }
}
