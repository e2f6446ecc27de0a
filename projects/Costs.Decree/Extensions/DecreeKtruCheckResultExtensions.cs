using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree.Extensions
{
    /// <summary>
    /// Helpers over KTRU check results that look at where each matched code came from.
    /// </summary>
    public static class DecreeKtruCheckResultExtensions
    {
        /// <summary>
        /// Проверка документа на то, что все его коды сравнивались только с кодами классификатора
        /// </summary>
        public static bool CheckedByClassifierCodeOnly(this DecreeKtruCheckResult self)
        {
            // Only codes under the decree are tested. If none are under the decree, All returns
            // true. A null SourceCode counts as not from the classifier.
            return self.MatchedCodes.Where(x => x.UnderDecree).All(x => x.SourceCode?.Type == SourceCodeType.FromClassifier);
        }

        /// <summary>
        /// Проверка, был ли код исключен в соответствии с кодами из классификатора
        /// </summary>
        public static bool ExcludedInClassifier(this DecreeKtruCheckResult self)
        {
            // True if any classifier-sourced code was matched as excluded, whether or not it is
            // under the decree.
            return self.MatchedCodes.Any(x => x.SourceCode?.Type == SourceCodeType.FromClassifier
                                              && x.MatchType == CodeMatchTypeEnum.Excluded);
        }
    }
}
