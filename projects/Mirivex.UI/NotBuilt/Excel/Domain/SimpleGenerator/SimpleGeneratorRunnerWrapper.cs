/*
 * Adapts SimpleGeneratorRunner to the parameterless IGeneratorRunner.Generate by holding the
 * workbook generator it needs, so generation can be started through the interface alone.
 */
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    internal class SimpleGeneratorRunnerWrapper : IGeneratorRunner
    {
        private readonly SimpleGeneratorRunner _generatorRunner;
        private readonly WorkbookGeneratorForУпрощенныйОтчет _workbookGenerator;

        public SimpleGeneratorRunnerWrapper(SimpleGeneratorRunner generatorRunner, WorkbookGeneratorForУпрощенныйОтчет workbookGenerator)
        {
            _generatorRunner = generatorRunner;
            _workbookGenerator = workbookGenerator;
        }

        public void Generate()
        {
            _generatorRunner.Generate(_workbookGenerator);
        }
    }
}
