/*
 * Scores a name against a rule and returns a decimal.
 */
using System.Text.RegularExpressions;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public interface IGuessRule
    {
        decimal Match(string name);
    }
}
