/*
 * Builds the output path under DirectoryAndFileUtilities.ReportsPath through GetTemporaryFile,
 * naming it after the suggested name when one is given, else after the template file.
 */
using Mirivex.Clr;
using System.IO;

namespace Mirivex.Excel.NPOI.OutputFileNameGenerators
{
    public class OutputFileNameNamingGenerator : IOutputFileNameGenerator
    {
        private readonly string _sugestedFileName;

        public OutputFileNameNamingGenerator(string sugestedFileName)
        {
            _sugestedFileName = sugestedFileName;
        }

        public string GetOutputFileName(string templateFilePath, string defaultExtension)
        {
            string destinationFilePath = "";
            // With a null or empty suggestion, the template name without extension and the
            // extension go as separate arguments; otherwise name and extension are joined with a
            // dot and null is passed instead.
            if (string.IsNullOrEmpty(_sugestedFileName))
                destinationFilePath = DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath), defaultExtension, DirectoryAndFileUtilities.ReportsPath);
            else
                destinationFilePath = DirectoryAndFileUtilities.GetTemporaryFile(_sugestedFileName + "." + defaultExtension, null, DirectoryAndFileUtilities.ReportsPath);

            return destinationFilePath;
        }

        public bool CanChangeFileName => true;
    }
}
