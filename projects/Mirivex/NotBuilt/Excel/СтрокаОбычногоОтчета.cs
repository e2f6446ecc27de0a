/*
 * One regular-report line: a data source tagged with a type string.
 */
namespace Mirivex.Excel
{    
    public class СтрокаОбычногоОтчета
    {
        public IReportDataSource DataSource { get; set; }

        public string Type { get; set; }
    }
}
