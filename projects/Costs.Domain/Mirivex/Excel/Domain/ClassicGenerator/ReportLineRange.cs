/*
 * Filled copy of a template: its SheetData view, the data source that fills it, and the
 * TemplateRange it came from.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	internal class ReportLineRange : RangeBase
	{
		public SheetData Data { get; set; }
		public IReportDataSource DataSource { get; set; }
		public TemplateRange Source { get; private set; }

		public ReportLineRange(TemplateRange source)
		{
			Source = source;
		}
	}
}
