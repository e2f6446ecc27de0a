namespace Mirivex.Excel.NPOI.OutputFileNameGenerators
{
    /// <summary>
    /// Задает способ создания имени файла для отчета
    /// </summary>
    interface IOutputFileNameGenerator
    {
        /// <summary>
        /// Получить имя файла для создания результата
        /// </summary>
        /// <param name="templateFilePath">Шаблон</param>
        /// <param name="defaultExtension">Расширение по умолчанию</param>
        string GetOutputFileName(string templateFilePath, string defaultExtension);

        /// <summary>
        /// Можно ли в реализации менять имя файла (как правило, присоединять какие-либо суффиксы или префиксы). 
        /// Если при использовании обработчика задается имя файла для результата - оно может этого не поддерживать, оно может только использовать это имя для сохранения (не меняя его)
        /// </summary>
        bool CanChangeFileName { get; }
    }
}
