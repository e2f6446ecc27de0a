/*
 * Adapts the runner to IGeneratorRunner by binding it to a single workbook generator, so callers
 * can start generation with no arguments.
 */
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    internal class ClassicGeneratorRunnerWrapper : IGeneratorRunner
    {
        readonly ClassicGeneratorRunner _generatorRunner;
        readonly ClassicWorkbookGeneratorForReport _workbookGenerator;

        public ClassicGeneratorRunnerWrapper(ClassicGeneratorRunner generatorRunner, ClassicWorkbookGeneratorForReport workbookGenerator)
        {
            _generatorRunner = generatorRunner;
            _workbookGenerator = workbookGenerator;
        }

        public void Generate()
        {
            // Each call produces a new output workbook from the stored generator.
            _generatorRunner.Generate(_workbookGenerator);
        }
    }
}
