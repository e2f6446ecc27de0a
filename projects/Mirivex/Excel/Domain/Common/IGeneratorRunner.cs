/*
 * Starts one report generation run, taking no arguments.
 */
namespace Mirivex.Excel.Domain.Common
{
    public interface IGeneratorRunner
    {
        void Generate();
    }
}
