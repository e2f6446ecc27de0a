using Mirivex.Clr.Standard;
using System.Runtime.Serialization;

namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    /// <summary>
    /// Вариант закона
    /// </summary>
    public enum LawOption
    {
        /// <summary>44-ФЗ</summary>
        [EnumMember(Value = "44fz")]
        [Description("44-ФЗ")]
        Fz44,

        /// <summary>223-ФЗ</summary>
        [EnumMember(Value = "223fz")]
        [Description("223-ФЗ")]
        Fz223
    }
}
