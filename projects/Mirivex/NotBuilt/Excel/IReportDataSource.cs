/*
 * Name lookup that ReportParser and TextTokenResolver call to get each token's value.
 */
namespace Mirivex.Excel
{
	public interface IReportDataSource
	{
		object Get(string name);
	}
}
