using Mirivex.Clr.Standard;
using System.Runtime.Serialization;

namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    /// <summary>
    /// Тип и версия продукта
    /// </summary>
    public enum ProductOption
    {
        /// <summary>ЭЭО (с ЛП)</summary>
        [EnumMember(Value = "eeo_lp")]
        [Description("ЭЭО (с ЛП)")]
        EeoWithLp,

        /// <summary>ЭЭО (без ЛП)</summary>
        [EnumMember(Value = "eeo_no_lp")]
        [Description("ЭЭО (без ЛП)")]
        EeoWithoutLp,

        /// <summary>ЭЭД (Сопровождение)</summary>
        [EnumMember(Value = "eed_support")]
        [Description("ЭЭД (Сопровождение)")]
        EedSupport,

        /// <summary>ЭЭД (Лицензионный)</summary>
        [EnumMember(Value = "eed_license")]
        [Description("ЭЭД (Лицензионный)")]
        EedLicense
    }
}
