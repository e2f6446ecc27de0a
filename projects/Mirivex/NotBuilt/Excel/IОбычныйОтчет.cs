/*
 * A report given as a sequence of IЛистОбычногоОтчета sheet descriptions.
 */
namespace Mirivex.Excel
{
	using System.Collections.Generic;

	public interface IОбычныйОтчет
	{
		IEnumerable<IЛистОбычногоОтчета> Sheets { get; }
	}
}
