/*
 * Writes a simplified report to a file through an injected generator, after the base class has
 * chosen an output location. Any failure during location choice or generation is passed to the
 * base failure reporting rather than thrown to the caller.
 */
using Mirivex.Clr;
using Mirivex.Excel;
using Mirivex.Excel.Domain.Common;
using Mirivex.Excel.Domain;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    public class УпрощенныйОтчетHandler : ОтчетHandlerBase
    {
        private readonly IУпрощенныйОтчетGenerator _упрощенныйОтчетGenerator;

        public УпрощенныйОтчетHandler(ILog log, IReportCreatorUi fileCreatorUi, IУпрощенныйОтчетGenerator упрощенныйОтчетGenerator)
            : base(log, fileCreatorUi)
        {
            _упрощенныйОтчетGenerator = упрощенныйОтчетGenerator;
        }

        public void Run(УпрощенныйОтчет отчет, string outputFilePath)
        {
            try
            {
                // A null location stops the run without generating anything and without reporting
                // a failure.
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null)
                {
                    return;
                }

                _упрощенныйОтчетGenerator.Generate(outputFilePath, отчет);
            }
            catch (System.Exception exception)
            {
                // The message uses the path as it stands when the exception occurs: either the
                // adjusted path or the one originally passed in.
                ReportFailure("Ошибка построения отчета " + outputFilePath, exception);
            }
        }
    }
}
