/*
 * Holds shared option data for paper-document requests: the payment terms allowed with the support
 * product, and a helper that turns an enum value into display text.
 */
namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;

    public static class PaperDocsGeneratorRequestOptions
    {
        /// <summary>
        /// Holds nullable values so Contains can be called directly with the request's nullable
        /// PaymentTerms.
        /// </summary>
        public static IReadOnlyCollection<PaymentTermsOption?> PaymentTermsForSupport { get; } = Array.AsReadOnly(new PaymentTermsOption?[]
        {
            PaymentTermsOption.OneTime,
            PaymentTermsOption.InstallmentHalfYear,
        });

        /// <summary>
        /// Looks up the enum member whose name equals the value's text and returns its Description
        /// attribute. If there is no attribute, or no member, as for an undefined number like 42,
        /// it returns that text unchanged.
        /// </summary>
        public static string GetDescription<TEnum>(TEnum? value)
            where TEnum : struct, Enum
        {
            return typeof(TEnum)
                    .GetMember(value.ToString())
                    .FirstOrDefault()
                    ?.GetCustomAttribute<DescriptionAttribute>()
                    ?.Description
                ?? value.ToString();
        }
    }
}
