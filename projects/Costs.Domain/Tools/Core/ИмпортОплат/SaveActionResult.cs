/*
 * Pairs a ДокументОбОплатеDto with its ValidationResult; Failed is false when WithStruct yields
 * null.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
  public class SaveActionResult
  {
    public ДокументОбОплатеDto ДокументОбОплатеDto { get; set; }
    public ValidationResult ValidationResult { get; set; }

    public bool Failed => ValidationResult.WithStruct(x => x.HasErrors()) ?? false;
  }
}
