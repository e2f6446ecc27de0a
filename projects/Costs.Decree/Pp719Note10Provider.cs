/*
 * Builds the note 10 result for one product code from data written inline, with no row file. Get
 * passes the trimmed input and one fixed code to Okpd2Hierarchy.IsCodeOrDescendant. On a match it
 * returns a single row plus caption texts, and the requirements text is read from an embedded
 * resource. Otherwise it returns null.
 */
using System.Reflection;
using Costs.Decree.Dictionary;

namespace Costs.Decree
{
    public static class Pp719Note10Provider
    {
        /// <summary>
        /// This one constant is both the ancestor in the match test and the only code on the
        /// returned row, so editing it changes both.
        /// </summary>
        private const string ApplicableOkpd2Code = "25.99.29.110";

        public static Pp719Note10 Get(string okpd2Code, System.DateTimeOffset utcNow)
        {
            if (!Okpd2Hierarchy.IsCodeOrDescendant(okpd2Code?.Trim(), ApplicableOkpd2Code))
            {
                return null;
            }

            // Each matching call builds a new object and reads the embedded text again, since
            // nothing is cached.
            return new Pp719Note10
            {
                Rows = new[]
                {
                    new Pp719Note10Row
                    {
                        Okpd2Codes = new[] { ApplicableOkpd2Code },
                        ProductName = "Магниты редкоземельные постоянные",
                        CurrentRequirement = "Не менее 900 баллов",
                        TransitionalProvisions = "—",
                        Notes = "—"
                    }
                },
                CommonLegalText = new Pp719Note10CommonLegalText
                {
                    NoteLabel = "ПРИМЕЧАНИЕ 10",
                    ApplicabilityCaption = "Применяется к следующей позиции:",
                    ApplicabilityGroups = new[]
                    {
                        "из кода ОКПД2 25.99.29.110 — «Магниты редкоземельные постоянные»"
                    },
                    SourceCaption =
                        "Источник: ПП РФ № 719, приложение, раздел XXIII «Продукция отрасли металлургии и материалов»",
                    RequirementsCaption = "ТЕКСТ ТРЕБОВАНИЙ",
                    Text = EmbeddedFile.ReadAllText(
                        "Pp719Note10/note10.txt",
                        typeof(Pp719Note10Provider).GetTypeInfo().Assembly)
                }
            };
        }
    }
}
