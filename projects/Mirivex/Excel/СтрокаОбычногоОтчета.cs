/*
 * One report line: its data source, line type and height multiplier.
 */
namespace Mirivex.Excel
{
    public class СтрокаОбычногоОтчета
    {
        public IReportDataSource DataSource { get; set; }
        public string Type { get; set; }
        public int HeightMultiplier { get; set; }
    }
}
