/*
 * Writes each sheet of a report, in order, into a new workbook with a fresh engine per sheet, then
 * writes the workbook out.
 */
namespace Mirivex.Excel.Domain.SimpleGenerator
{
    internal class SimpleGeneratorRunner
    {
        private readonly УпрощенныйОтчет _отчет;

        public SimpleGeneratorRunner(УпрощенныйОтчет отчет)
        {
            _отчет = отчет;
        }

        public void Generate(WorkbookGeneratorForУпрощенныйОтчет workbookGenerator)
        {
            var workbook = workbookGenerator.CreateWorkbook();
            try
            {
                for (int i = 0; i < _отчет.Sheets.Count; i++)
                {
                    var sheet = workbook.createSheet(_отчет.Sheets[i].ИмяЛиста, i);
                    var ge = new SimpleGeneratorEngine();
                    ge.MakeAllDirtyWork(sheet, _отчет.Sheets[i]);
                }

                workbook.write();
            }
            finally
            {
                // Runs whether filling or writing failed or not, so the workbook is closed on
                // every path.
                workbook.close();
            }
        }
    }
}
