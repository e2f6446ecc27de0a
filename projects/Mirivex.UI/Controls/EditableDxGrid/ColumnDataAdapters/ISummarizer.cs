/*
 * Summary accumulator with a start call, a per-row add call and a result property.
 */
namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
	public interface ISummarizer
	{
		object SummaryResult { get; }

		void StartSummary();

		void AddToSummary(object rowObject);
	}
}
