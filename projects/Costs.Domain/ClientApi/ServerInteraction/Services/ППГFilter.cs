/*
 * Filter values for plan-schedule positions: plan year, notice placement year, whether a notice
 * exists, whether cancelled. Each may be null.
 */
namespace Costs.ClientApi.ServerInteraction.Services
{
  public class ППГFilter
  {
    public int? ГодПГ { get; set; }
    public int? ГодРазмещенияИзвещения { get; set; }
    public bool? СозданоИзвещение { get; set; }
    public bool? Отменена { get; set; }
  }
}
