/*
 * Reserves an output path by creating an empty file there, switching to numbered names while the
 * path exists and asking the UI for another location when creation throws.
 */
namespace Mirivex.Domain.Отчеты.Common
{
	using System;
	using System.IO;
	using Clr;
	using Excel.Domain.Common;

	public static class ReportOutputFileCreator
	{
		public static string CreateOutputFile(string preferedFilePath, IReportCreatorUi reportCreatorUi, ILog log)
		{
			string filePath = preferedFilePath;
			// Suffix counter: an existing report.xlsx leads to report (1).xlsx, then report
			// (2).xlsx.
			int retryCnt = 1;

			while (true)
			{
				try
				{
					if (File.Exists(filePath))
					{
						string dir = Path.GetDirectoryName(preferedFilePath);
						string fileName = Path.GetFileNameWithoutExtension(preferedFilePath);
						string exten = Path.GetExtension(preferedFilePath);

						filePath = Path.Combine(dir, fileName + " (" + (retryCnt++) + ")") + exten;
					}
					else
					{
						using (File.Create(filePath))
						{
						}
						
						return filePath;
					}
				}
				catch (Exception ex)
				{
					log.Error("Невозможно создать выходной файл {0}\n{1}", filePath, ex);
					// The chosen path also becomes the base for later numbered names, and a null
					// answer makes the method return null.
					filePath = preferedFilePath = reportCreatorUi.AskDifferentLocation(filePath, "Невозможно создать файл " + filePath + ". Выбрерите другое имя файла или папку для сохранения");
				}

				if (filePath == null)
					return null;
			}

		}
	}
}
