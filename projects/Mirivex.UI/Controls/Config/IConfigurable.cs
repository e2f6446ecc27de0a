namespace Mirivex.Controls.Config
{
    /// <summary>
    /// All objects write into one shared FormConfig, so their attribute names must not clash.
    /// </summary>
    public interface IConfigurable
    {
        /// <summary>
        /// Конфигурируемый объект должен записать настройки в формочку
        /// </summary>
        void WriteToConfig(FormConfig config);
        /// <summary>
        /// Конфигурируемый объект должен считать настройки из Формочки
        /// </summary>
        void ApplyFromConfig(FormConfig config);
    }
}
