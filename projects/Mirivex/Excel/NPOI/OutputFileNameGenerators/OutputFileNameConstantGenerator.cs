/*
 * Returns the constructor's path on every call, ignoring the template path and extension.
 */
namespace Mirivex.Excel.NPOI.OutputFileNameGenerators
{
    /// <summary>
    /// Выдает фиксированное имя файла 
    /// </summary>
    class OutputFileNameConstantGenerator : IOutputFileNameGenerator
    {
        string fileName;

        public OutputFileNameConstantGenerator(string fileName)
        {
            this.fileName = fileName;
        }

        public string GetOutputFileName(string templateFilePath, string defaultExtension)
        {
            return fileName;
        }

        /// <summary>
        /// False: callers must save under this exact name without adding suffixes.
        /// </summary>
        public bool CanChangeFileName => false;
    }
}
