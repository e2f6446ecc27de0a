/*
 * Holds the header values of the medical-device price justification report as settable properties:
 * date, purchase name, characteristics, total and methodology text.
 */
using Costs.Presentation.Controls.Models;
using Mirivex.Excel;


namespace Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting
{
  public class ОбоснованиеНМЦКМедИзделияGlobalDataSource
  {
    public string Дата { get; set; }

    public string НазваниеЗакупки { get; set; }

    public string ХарактеристикиОбъектовЗакупки { get; set; }

    public decimal НМЦКЗакупки { get; set; }

    public string РасчетВыполненВСоответствииСРекомендациями { get; set; }
  }
}
