namespace Mirivex.Excel.Domain.SimpleGenerator
{
    /// <summary>
    /// Implementations write straight to the given path. The УпрощенныйОтчетNpoiGenerator
    /// implementation creates or truncates that file.
    /// </summary>
    public interface IУпрощенныйОтчетGenerator
    {
        /// <summary>
        /// Записывает файл представления данных без шаблона, это - более быстрая версия отчетов.
        /// </summary>
        /// <param name="outputFilePath">Файл, в котором отчет будет сохранен</param>
        /// <param name="отчет">Отчет</param>
        void Generate(string outputFilePath, УпрощенныйОтчет отчет);
    }
}
