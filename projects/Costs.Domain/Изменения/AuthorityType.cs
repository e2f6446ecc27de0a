using Mirivex.Clr.Standard;

namespace Costs.Domain.Изменения
{
    /// <summary>
    /// Description here is the Mirivex.Clr.Standard attribute, not the System.ComponentModel one.
    /// </summary>
    public enum AuthorityType
    {
        [Description("Федеральная антимонопольная служба")]
        FA = 0,
        [Description("Федеральная служба по оборонному заказу")]
        FO = 1,
        [Description("Орган исполнительной власти субъекта РФ")]
        S = 2,
        [Description("Орган местного самоуправления")]
        M = 3,
    }
}
