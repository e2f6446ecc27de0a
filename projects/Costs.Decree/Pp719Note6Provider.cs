/*
 * Looks up note 6 tractor thresholds for an OKPD2 code. Get matches the code against a small
 * inline table and resolves each matched row's requirement for the given moment from that row's
 * own dated steps. It returns null when nothing matches. Otherwise it returns the rows together
 * with one shared legal block: fixed captions and applicability lines, plus text read from the
 * embedded note6.txt resource.
 */
using System.Reflection;

namespace Costs.Decree;

/// <summary>
/// One matched note 6 row as returned to callers, with the requirement already resolved for the
/// requested moment.
/// </summary>
public sealed class Pp719Note6Row
{
    public IReadOnlyList<string> Okpd2Codes { get; set; } = null!;

    public string ProductName { get; set; } = null!;

    public string CurrentRequirement { get; set; } = null!;

    public string? TransitionalProvisions { get; set; }

    public string? Notes { get; set; }
}

/// <summary>
/// Legal block shared by every note 6 result. Only Text comes from a resource; the captions and
/// applicability groups are fixed strings set in Get.
/// </summary>
public sealed class Pp719Note6CommonLegalText
{
    public string NoteLabel { get; set; } = null!;

    public string ApplicabilityCaption { get; set; } = null!;

    public IReadOnlyList<string> ApplicabilityGroups { get; set; } = null!;

    public string SourceCaption { get; set; } = null!;

    public string RequirementsCaption { get; set; } = null!;

    public string Text { get; set; } = null!;
}

/// <summary>
/// Note 6 result: the matched rows plus the common legal block. Get only builds it when at least
/// one row matched.
/// </summary>
public sealed class Pp719Note6
{
    public IReadOnlyList<Pp719Note6Row> Rows { get; set; } = null!;

    public Pp719Note6CommonLegalText CommonLegalText { get; set; } = null!;
}

/// <summary>
/// Serves note 6 lookups from the static table below. It holds no state between calls, and every
/// call builds a fresh result.
/// </summary>
public static class Pp719Note6Provider
{
    /// <summary>
    /// Each row carries its own FutureRequirements in ascending From order. The current requirement
    /// is taken from the last step whose date has passed, so the order matters. Notes hold the
    /// precomputed point equivalents of each percentage as plain text; nothing in the code derives
    /// them.
    /// </summary>
    private static readonly (string[] Okpd2Codes, string ProductName, string InitialRequirement, (DateTimeOffset From, string Requirement)[] FutureRequirements, string TransitionalProvisions, string Notes)[] Rows =
    [
        (
            ["28.30.21"],
            "Тракторы для сельского хозяйства с мощностью двигателя не более 37 кВт",
            "Не менее 50% от максимально возможного количества баллов",
            [
                (UtcDate(2027, 1, 1), "Не менее 60% от максимально возможного количества баллов"),
                (UtcDate(2028, 1, 1), "Не менее 70% от максимально возможного количества баллов")
            ],
            "С 01.01.2027 — не менее 60%; с 01.01.2028 — не менее 70%.",
            "Максимум по тексту баллов из ПП 719: 520 баллов. Текущий порог 50% = 260 баллов. С 01.01.2027 порог 60% = 312 баллов. С 01.01.2028 порог 70% = 364 балла."
        ),
        (
            ["28.30.22", "28.30.23"],
            "Тракторы для сельского хозяйства с мощностью двигателя более 37 кВт",
            "Не менее 70% от максимально возможного количества баллов",
            [
                (UtcDate(2027, 1, 1), "Не менее 75% от максимально возможного количества баллов"),
                (UtcDate(2028, 1, 1), "Не менее 80% от максимально возможного количества баллов")
            ],
            "С 01.01.2027 — не менее 75%; с 01.01.2028 — не менее 80%.",
            "Максимум по тексту баллов из ПП 719: 520 баллов. Текущий порог 70% = 364 балла. С 01.01.2027 порог 75% = 390 баллов. С 01.01.2028 порог 80% = 416 баллов."
        )
    ];

    /// <summary>
    /// Returns null for a blank code or when no row matches. An input can match at most one row
    /// here because the two rows' codes are disjoint siblings.
    /// </summary>
    public static Pp719Note6? Get(string okpd2Code, DateTimeOffset utcNow)
    {
        // Trimming lets padded input match; null or whitespace-only input becomes empty and
        // returns null.
        var code = okpd2Code?.Trim();
        if (string.IsNullOrEmpty(code))
        {
            return null;
        }

        // A row matches when the input is one of its codes or lies beneath one, per
        // Okpd2Hierarchy.IsCodeOrDescendant.
        var rows = Rows
            .Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode)))
            .Select(row =>
            {
                // Example: for 28.30.22 at 2027-06-01 only the 2027 step qualifies, giving 75%; at
                // 2026-06-01 none qualify and the initial 70% is used.
                var currentRequirement = row.FutureRequirements
                    .Where(requirement => utcNow >= requirement.From)
                    .Select(requirement => requirement.Requirement)
                    .LastOrDefault() ?? row.InitialRequirement;
                return new Pp719Note6Row
                {
                    Okpd2Codes = row.Okpd2Codes,
                    ProductName = row.ProductName,
                    CurrentRequirement = currentRequirement,
                    TransitionalProvisions = row.TransitionalProvisions,
                    Notes = row.Notes
                };
            })
            .ToList();
        // Checking before building the common block avoids reading the legal text resource when
        // there is nothing to show.
        if (rows.Count == 0)
        {
            return null;
        }

        // The resource is read on each successful call from the Pp719Note6 folder of this
        // assembly.
        const string Note6CommonLegalTextFile = "note6.txt";
        return new Pp719Note6
        {
            Rows = rows,
            CommonLegalText = new Pp719Note6CommonLegalText
            {
                NoteLabel = "ПРИМЕЧАНИЕ 6",
                ApplicabilityCaption = "Применяется к следующим позициям:",
                ApplicabilityGroups =
                    [
                        "код ОКПД2 28.30.21 — «Тракторы для сельского хозяйства с мощностью двигателя не более 37 кВт»",
                        "коды ОКПД2 28.30.22, 28.30.23 — «Тракторы для сельского хозяйства с мощностью двигателя более 37 кВт»"
                    ],
                SourceCaption = "Источник: ПП РФ № 719, приложение, раздел III «Продукция отрасли специального машиностроения»",
                RequirementsCaption = "ТЕКСТ ТРЕБОВАНИЙ",
                Text = EmbeddedFile.ReadAllText(
                    $"Pp719Note6/{Note6CommonLegalTextFile}",
                    typeof(Pp719Note6Provider).GetTypeInfo().Assembly)
            }
        };
    }

    /// <summary>
    /// Midnight on the given date at zero offset, used to make the step dates unambiguous instants.
    /// </summary>
    private static DateTimeOffset UtcDate(int year, int month, int day)
    {
        return new DateTimeOffset(year, month, day, 0, 0, 0, TimeSpan.Zero);
    }
}
