/*
 * Contract that generates an УпрощенныйОтчет into the file at the given output path.
 */
namespace Mirivex.Excel.Domain.SimpleGenerator
{
	public interface IУпрощенныйОтчетGenerator
	{
		void Generate(string outputFilePath, УпрощенныйОтчет отчет);
	}
}
