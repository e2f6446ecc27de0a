using Mirivex.Clr.Standard;
using System.Runtime.Serialization;

namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    /// <summary>
    /// Подписант
    /// </summary>
    public enum SignatoryOption
    {
        /// <summary>О.В. Петрова - ведущий специалист договорного отдела</summary>
        [EnumMember(Value = "olga")]
        [Description("О.В. Петрова — ведущий специалист договорного отдела (доверенность № 3 от 28.03.2025)")]
        Anna,

        /// <summary>И.С. Орлов - генеральный директор</summary>
        [EnumMember(Value = "igor")]
        [Description("И.С. Орлов — генеральный директор (Устав)")]
        Mihail
    }
}
