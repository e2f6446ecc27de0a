using Mirivex.Domain;


namespace Costs.Presentation.Rebranding.SplashScreen
{
    /// <summary>
    /// Commands sent to the splash screen.
    /// </summary>
    public enum CostsSplashScreenCmd
    {
        /// <summary>
        /// Показать текст лицензиионного соглашения
        /// </summary>
        ShowLicense,
        /// <summary>
        /// Обновить состояние загрузки сплешскрина
        /// </summary>
        UpdateLoadState
    }
}
