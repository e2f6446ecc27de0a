/*
 * Gives an imported record a settable integer index, RecordIndex.
 */
namespace Costs.Tools.Core
{
	public interface IRecordFromExcelDto
	{
		int RecordIndex { get; set; }
	}
}
