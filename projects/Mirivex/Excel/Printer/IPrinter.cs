/*
 * Generic contract that renders a value of type T as a string.
 */
namespace Mirivex.Excel.Printer
{
	public interface IPrinter<T>
	{
		string Print(T value);
	}
}
