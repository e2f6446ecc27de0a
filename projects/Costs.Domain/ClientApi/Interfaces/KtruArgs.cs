/*
 * Holds a list of codes plus the IncludeChars flag for a lookup request.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces
{
    public class KtruArgs
    {
        public List<string> Codes { get; set; }
        public bool IncludeChars { get; set; }
    }
}
