/*
 * Turns optional text into a Guid, giving null for null, empty or unparseable input instead of
 * throwing.
 */
using System;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Common
{
    public static class GuidFiller
    {
        public static Guid? ParseOptionalGuid( string s )
        {
            Guid result;
            if (!String.IsNullOrEmpty(s) && Guid.TryParse(s, out result))
                return result;
            return null;
        }
    }
}
