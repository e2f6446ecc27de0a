/*
 * Builds a simplified report file through a remote service. Generate normalizes the report's
 * cells, serializes the report to a string, sends it, and writes the returned bytes to the given
 * path. The remote call is awaited synchronously, so Generate blocks its caller until the file
 * arrives.
 */
using System.Threading.Tasks;

using Costs.ClientApi.ServerInteraction.Services;

using Mirivex.Excel;
using Mirivex.Excel.Domain.Common;
using Mirivex.Excel.Domain.SimpleGenerator;

using Newtonsoft.Json;

namespace Costs.Presentation.Отчеты
{
    class УпрощенныйОтчетRemoteGeneratorService : IУпрощенныйОтчетGenerator
    {
        readonly УпрощенныйОтчетRemoteService _отчетRemoteService;

        public УпрощенныйОтчетRemoteGeneratorService(УпрощенныйОтчетRemoteService отчетRemoteService)
        {
            _отчетRemoteService = отчетRemoteService;
        }

        public void Generate(string outputFilePath, УпрощенныйОтчет отчет)
        {
            var сериализованныйОтчет = SerializeОтчет(отчет);

            // Blocking on Result of a thread-pool task keeps Generate synchronous. A failed remote
            // call surfaces here as an AggregateException, and no file is written.
            var файл = Task.Run(async () => await _отчетRemoteService.GenerateAsync(сериализованныйОтчет)).Result;
            System.IO.File.WriteAllBytes(outputFilePath, файл);
        }

        /// <summary>
        /// Rewrites the cells of the passed report in place before serializing, so the caller's
        /// object is changed too. Tokens of any type other than String and Blank keep their
        /// original cell value.
        /// </summary>
        private string SerializeОтчет(УпрощенныйОтчет отчет)
        {
            var parser = new TokenParser();

            foreach (var sheet in отчет.Sheets)
            {
                foreach (var line in sheet.Lines)
                {
                    for (int i = 0; i < line.ColumnCount; i++)
                    {
                        var cell = line[i];
                        if (cell == null) continue;

                        var token = parser.Parse(cell);

                        if (token.Type == TokenParsedType.String)
                        {
                            // Every cell recognized as a text token is replaced by the token value:
                            // its text, cut to what a spreadsheet cell holds.
                            line[i] = token.Value as string;
                        }
                        else if (token.Type == TokenParsedType.Blank)
                        {
                            // Cells parsed as Blank become null, the same as the null cells
                            // skipped above.
                            line[i] = null;
                        }
                    }
                }
            }

            return new УпрощенныйОтчетSerializer().Serialize(отчет);
        }
    }
}
