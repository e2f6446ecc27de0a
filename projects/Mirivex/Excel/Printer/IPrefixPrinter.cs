/*
 * Contract that turns one integer, уровеньВложенности, into a string.
 */
namespace Mirivex.Excel.Printer
{
	public interface IPrefixPrinter
	{
		string Print(int уровеньВложенности);
	}
}
