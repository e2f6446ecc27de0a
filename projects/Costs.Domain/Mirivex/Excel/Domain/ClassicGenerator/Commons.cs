/*
 * Formula prefix constant that TextParser uses to recognise formula results.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using CSharpJExcel.Jxl.Write;

	internal static class Commons
	{
		public const string FormulaPrefix = @"=";
	}
}
