/*
 * Attribute carrying one code string, set through its constructor.
 */
using System;

namespace Costs.Domain.EisMappings
{
    public class EisCodeAttribute : Attribute
    {
        public string Code { get; set; }

        public EisCodeAttribute(string code)
        {
            Code = code;
        }
    }
}
