/*
 * A registry number with a list of GUIDs; Guids has no initializer and may be null.
 */
#region

using System.Collections.Generic;

#endregion

namespace Costs.Domain.Services.Interfaces.ИнтеграцияСЕис
{
  public class ContractPerformance223Ids
  {
    public string RegNum { get; set; }
    public List<string> Guids { get; set; }
  }
}
