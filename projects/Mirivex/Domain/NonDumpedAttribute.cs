using System;

namespace Mirivex.Domain
{
    /// <summary>
    /// Indicates that the property or field must not be dumped.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NonDumpedAttribute : Attribute
    {}
}
