/*
 * Argument types: one holds a list of КодМНН codes, initially empty; the other holds a single
 * КодМНН.
 */
using System.Collections.Generic;

namespace Costs.Domain.ЛекарственныеПрепараты
{
    public class GetDrugsWithoutTnByCodeArgs
    {
        public List<string> КодМННList { get; set; } = new List<string>();
    }

    public class ЛекарственныйПрепаратArg
    {
        public string КодМНН { get; set; }
    }
}
