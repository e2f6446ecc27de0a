using Mirivex.Excel.Domain;

namespace Mirivex.Excel.NPOI
{
    /// <summary>
    /// Both overloads take the template path, the data and a flag saying whether the result is
    /// shown to the user. The first overload chooses the output file itself. The second writes to
    /// the path it is given.
    /// </summary>
    public interface IExcelGeneratorService
    {
        /// <summary>
        /// Запускает создание файла из шаблона и данных, выбирая файл для результата класс отчета
        /// </summary>
        /// <param name="templateFile">Шаблон Excel</param>
        /// <param name="отчет">Данные</param>
        /// <param name="showToUser">Показывать результат пользователю</param>
        void Run(string templateFile, ОбычныйОтчет отчет, bool showToUser);
        /// <summary>
        /// Запускает создание файла из шаблона и данных
        /// </summary>
        /// <param name="templateFile">Шаблон Excel</param>
        /// <param name="отчет">Данные</param>
        /// <param name="saveToFile">Файл, куда будет записан результат</param>
        /// <param name="showToUser">Показывать результат пользователю</param>
        void Run(string templateFile, ОбычныйОтчет отчет, string saveToFile, bool showToUser);
    }
}
