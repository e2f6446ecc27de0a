/*
 * Public entry point for simplified Excel reports. It builds one internal SimpleGenerator from the
 * given log and report UI and forwards both Run overloads to it unchanged.
 */
using Mirivex.Excel.Domain.Common;
using Mirivex.Excel.Domain.SimpleGenerator;
using Mirivex.Clr;

namespace Mirivex.Excel
{
    public class SimpleGeneratorService
    {
        private readonly SimpleGenerator _generator;

        public SimpleGeneratorService(ILog log, IReportCreatorUi reportCreatorUi)
        {
            _generator = new SimpleGenerator(log, reportCreatorUi);
        }

        public void Run(УпрощенныйОтчет отчет)
        {
            _generator.Run(отчет);
        }

        public void Run(УпрощенныйОтчет отчет, string outputFilePath)
        {
            _generator.Run(отчет, outputFilePath);
        }
    }
}
