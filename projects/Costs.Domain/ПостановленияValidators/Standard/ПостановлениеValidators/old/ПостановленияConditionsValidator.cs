/*
 * Returns the given condition text or an empty string, depending on the code and the publication
 * date.
 */
using System.Text.RegularExpressions;
using Costs.Domain.Interfaces;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public static class ПостановленияConditionsValidator
    {
        public static string ValidateИнформацияОЗакупке(IИнформацияОЗакупке проверяемая, string окпд,
            string condition)
        {
            // IsMatch finds the pattern anywhere in окпд, so longer codes containing it also
            // match. For these codes, the condition applies only from a cutoff date that depends
            // on whether the publication date is rounded to the month; before it, an empty string
            // is returned. Every other code gets the condition unchanged.
            if (Regex.IsMatch(окпд, "55.30.12") ||
                Regex.IsMatch(окпд, "55.90.19"))
                return проверяемая.ДатаПубликацииОкругленаДоМесяца
                    ? проверяемая.ДатаПубликации >= new System.DateTime(2016, 8, 1) ? condition :
                    string.Empty
                    : проверяемая.ДатаПубликации >= new System.DateTime(2016, 8, 10) ? condition :
                    string.Empty;
            return condition;
        }
    }
}
