using Mirivex.Clr.Standard;
using System.Runtime.Serialization;

namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    /// <summary>
    /// Условие оплаты по договору
    /// </summary>
    public enum PaymentTermsOption
    {
        /// <summary>Единовременная оплата</summary>
        [EnumMember(Value = "one_time")]
        [Description("Единовременная оплата")]
        OneTime,

        /// <summary>Рассрочка ежемесячно</summary>
        [EnumMember(Value = "installment_month")]
        [Description("Рассрочка: Месяц")]
        InstallmentMonth,

        /// <summary>Рассрочка ежеквартально</summary>
        [EnumMember(Value = "installment_quarter")]
        [Description("Рассрочка: Квартал")]
        InstallmentQuarter,

        /// <summary>Рассрочка ежеполугодия</summary>
        [EnumMember(Value = "installment_half_year")]
        [Description("Рассрочка: Полугодие")]
        InstallmentHalfYear
    }
}
