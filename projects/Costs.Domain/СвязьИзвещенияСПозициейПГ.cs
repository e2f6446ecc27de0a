/*
 * Links one procurement, by IdЗакупки, to its notice and plan-schedule position numbers. It adds
 * the plan ИКЗ, the contract status and number, the outcome and the cancellation flag.
 */
#region

using Costs.Domain.Закупки;

#endregion

namespace Costs.Domain
{
  public class СвязьИзвещенияСПозициейПГ
  {
    public int IdЗакупки { get; set; }
    public string РеестровыйНомерИзвещения { get; set; }
    public string РеестровыйНомерПозицииПланГрафика { get; set; }
    public int? НомерЗакупкиВРамкахППГ { get; set; }
    public string ИКЗПозицииПланаЗакупок { get; set; }
    public bool КонтрактЗаключен { get; set; }
    public string РеестровыйНомерКонтракта { get; set; }
    public РезультатПроведения? РезультатПроведения { get; set; }
    public bool ЗакупкаОтменена { get; set; }
  }
}
