/*
 * Builds the output file name by passing the template's name, stripped of its extension, plus the
 * given extension and the reports folder to a shared helper; renaming is always allowed.
 */
using System.IO;
using Mirivex.Clr;

namespace Mirivex.Excel.NPOI.OutputFileNameGenerators
{
	public class OutputFileNameSimpleGenerator : IOutputFileNameGenerator
	{
		public string GetOutputFileName(string templateFilePath, string defaultExtension)
		{
			return DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath), defaultExtension, DirectoryAndFileUtilities.ReportsPath);
		}

		public bool CanChangeFileName => true;
	}
}
