/*
 * Callback that FormulaTokenResolver calls to turn a formula token into a value.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	public delegate void FormulaDataSourceResolver(string token, out object value);
}
