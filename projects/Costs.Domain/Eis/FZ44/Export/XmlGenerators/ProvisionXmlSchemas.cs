/*
 * Nested static classes group string constants whose values are the XML element names, so a
 * generator refers to a constant such as Elements.EpNotification2020.customer instead of a
 * literal.
 */
namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    /// <summary>
    /// Element names of the EIS notice schemes, so generators name them in one place.
    /// </summary>
    public static class ProvisionXmlSchemas
    {
        /// <summary>
        /// Elements is the only group here, and it holds one nested class, EpNotification2020.
        /// </summary>
        public static class Elements
        {
            /// <summary>
            /// Elements of the 2020 electronic notices (epNotification*2020).
            /// </summary>
            public static class EpNotification2020
            {
                /// <summary>
                /// Each value is spelled exactly like its constant, in lower camel case, so the
                /// identifier in code shows the XML name.
                /// </summary>
                public const string notificationInfo = "notificationInfo";
                public const string modificationInfo = "modificationInfo";
                public const string purchaseObjectsInfo = "purchaseObjectsInfo";
                public const string customerRequirementsInfo = "customerRequirementsInfo";
                /// <summary>
                /// customerRequirementsInfo (plural) and customerRequirementInfo (singular) are
                /// distinct names that differ by one letter, so choose by the scheme element rather
                /// than by resemblance.
                /// </summary>
                public const string customerRequirementInfo = "customerRequirementInfo";
                public const string customer = "customer";
                public const string applicationGuarantee = "applicationGuarantee";
                public const string contractGuarantee = "contractGuarantee";
                public const string contractConditionsInfo = "contractConditionsInfo";
                public const string maxPriceInfo = "maxPriceInfo";
                public const string mustPublicDiscussion = "mustPublicDiscussion";
                public const string advancePaymentSum = "advancePaymentSum";
                public const string sumInPercents = "sumInPercents";
                public const string contractExecutionPaymentPlan = "contractExecutionPaymentPlan";
                public const string contractExecutionTermsInfo = "contractExecutionTermsInfo";
                public const string tenderPlan2020Info = "tenderPlan2020Info";
                public const string bankSupportContractRequiredInfo = "bankSupportContractRequiredInfo";
                public const string provisionWarranty = "provisionWarranty";
            }
        }
    }
}
