namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    /// <summary>
    /// The calculation counts in packages. The two constants on registry contracts read these
    /// values when an object is created, so reassigning these public static fields changes later
    /// contracts.
    /// </summary>
    public class NMCKDrugsPackageConstants
    {
        /// <summary>
        /// Устанавливаем название ОКЕИ-единицы с которой работаем для препарата.
        /// </summary>
        public static string PackageOkeiName = "Упаковка";

        /// <summary>
        /// Устанавливаем код ОКЕИ упаковки с которой работаем для препарата.
        /// НМЦК работает с упаковками, а не с единичными штуками ЛП.
        /// </summary>
        public static string PackageOkeiCode = "778";

        /// <summary>
        /// Устанавливаем код ОКЕИ потребительской упаковки
        /// </summary>
        public static string ConsumerPackageOkeiCode = "P778";
    }
}
