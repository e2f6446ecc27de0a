/*
 * Holds an output path and an opened template workbook for one report, and leaves it to subclasses
 * to decide how the output workbook is built from that template. The constructor resolves a
 * relative template path, fails with FileNotFoundException when the file is missing, and reads the
 * template once. CreateWorkbook passes the stored output path and template to the abstract
 * overload. Dispose closes the template and may run only once.
 */
using System;
using System.IO;
using System.Reflection;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    using CSharpJExcel.Jxl;
    using CSharpJExcel.Jxl.Write;

    internal abstract class ClassicWorkbookGeneratorForReport : IWorkbookGeneratorForReport, IDisposable
    {
        readonly Workbook _templateWorkbook;
        bool _isDipsosed;

        public string OutputFilePath { get; }
        public string TemplateFilePath { get; }
        
        protected ClassicWorkbookGeneratorForReport(string outputFilePath, string templateFilePath)
        {
            // The existence check and the open below both use the path resolved against the
            // assembly directory.
            OutputFilePath = outputFilePath;
            TemplateFilePath = templateFilePath;
            var absoluteTemplateFilePath = Path.IsPathRooted(TemplateFilePath)
                ? TemplateFilePath
                : Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TemplateFilePath);
            if (!File.Exists(absoluteTemplateFilePath))
            {
                throw new FileNotFoundException("Не найден файл шаблона отчета", templateFilePath);
            }

            _templateWorkbook = Workbook.getWorkbook(File.OpenRead(absoluteTemplateFilePath));
        }
       
        public WritableWorkbook CreateWorkbook()
        {
            return CreateWorkbook(OutputFilePath, _templateWorkbook);
        }

        protected abstract WritableWorkbook CreateWorkbook(string filepath, Workbook template);

        public void Dispose()
        {
            // A second Dispose throws InvalidOperationException instead of being ignored.
            if (_isDipsosed)
                throw new InvalidOperationException("Объект уже разрушен.");

            _templateWorkbook.close();
            _isDipsosed = true;
        }
    }
}
