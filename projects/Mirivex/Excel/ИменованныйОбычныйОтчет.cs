/*
 * Regular report that also carries an output file name without extension.
 */
namespace Mirivex.Excel
{
    public class ИменованныйОбычныйОтчет: ОбычныйОтчет
    {
        public string OutputFileNameWithoutExtension { get; set; }
    }
}
