using System;

namespace Costs.Domain
{
    /// <summary>
    /// Another text by which an enum member is known (e.g. the value an outside source writes for it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class AliasAttribute : Attribute
    {
        public string Alias { get; }

        public AliasAttribute(string alias)
        {
            Alias = alias;
        }
    }
}
