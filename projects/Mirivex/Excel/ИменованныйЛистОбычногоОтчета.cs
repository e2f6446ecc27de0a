/*
 * Regular report sheet that also carries the name of its template sheet.
 */
namespace Mirivex.Excel
{    
    public class ИменованныйЛистОбычногоОтчета: ЛистОбычногоОтчета
    {
        public string TemplateSheetName { get; set; }
    }
}
