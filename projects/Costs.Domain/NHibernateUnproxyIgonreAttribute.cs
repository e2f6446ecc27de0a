using System;

namespace Costs.Domain
{
    /// <summary>
    /// Не отменять ленивое свойство при делании NHib. Unproxy
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NHibernateUnproxyIgonreAttribute : Attribute
    {
    }
}
