/*
 * Turns a JSON report description into file bytes: the serializer rebuilds the report object, the
 * generator writes it to a temporary file path, and the bytes are read back before the temporary
 * file is disposed.
 */
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Mirivex.Clr;
using Mirivex.Excel;
using Mirivex.Excel.Domain.SimpleGenerator;
using System.IO;

namespace Costs.Server.Core.BackendServices
{
    public class SimpleReportService : ISimpleReportService
    {
        public SimpleReportService(IУпрощенныйОтчетGenerator упрощенныйОтчетGenerator, УпрощенныйОтчетSerializer отчетSerializer)
        {
            _упрощенныйОтчетGenerator = упрощенныйОтчетGenerator;
            _отчетSerializer = отчетSerializer;
        }

        public byte[] Generate(string отчетJson)
        {
            var отчет = _отчетSerializer.Deserialize(отчетJson);
            using (TempFile tempFile = new TempFile())
            {
                // The bytes are read inside the using block because the temporary file is disposed
                // when that block ends.
                _упрощенныйОтчетGenerator.Generate((string)tempFile, отчет);
                return File.ReadAllBytes((string)tempFile);
            }
        }

        private IУпрощенныйОтчетGenerator _упрощенныйОтчетGenerator;
        private readonly УпрощенныйОтчетSerializer _отчетSerializer;
    }
}
