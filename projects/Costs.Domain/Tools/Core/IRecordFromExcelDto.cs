/*
 * Requires each implementer to expose a settable integer RecordIndex.
 */
namespace Costs.Tools.Core;

public interface IRecordFromExcelDto
{
    public int RecordIndex { get; set; }
}
