/*
 * Answers, for an OKPD2 code and a moment in time, which rows of note 5's score thresholds apply,
 * each carrying the threshold in force at that moment and its legal text. Get drops rows by a
 * diesel rule, then keeps rows whose codes the input falls under according to
 * Okpd2Hierarchy.IsCodeOrDescendant. Each kept row then gets its current requirement from
 * GetCurrentRequirement, which looks up dated steps in ScoreRequirements by the row's File name.
 * It also gets its legal text from an embedded resource named after that same File. File is
 * therefore the key shared by Rows, ScoreRequirements and the resource folder, and the three must
 * stay in step.
 */
using System.Reflection;

namespace Costs.Decree;

public static class Pp719Note5Provider
{
    /// <summary>
    /// Static table of note 5 rows. Only Okpd2Codes and ExcludesDiesel take part in matching;
    /// DisplayOkpd2Code is shown text only, so the exclusion written in the first row's display
    /// string is enforced by its ExcludesDiesel flag, not by parsing. File is both the lookup key
    /// into ScoreRequirements and the embedded resource name. Several rows share codes (for example
    /// 29.10.4 appears in four rows), so one input code can yield several rows.
    /// </summary>
    private static readonly (string[] Okpd2Codes, string DisplayOkpd2Code, string ProductName, string InitialRequirement, string TransitionalProvisions, string File, bool ExcludesDiesel)[] Rows =
    [
        (
            ["29.10.2", "29.10.4", "29.10.59.160"],
            "29.10.2 (за исключением 29.10.23.000), 29.10.4, 29.10.59.160",
            "Автомобили легковые, легкие коммерческие автомобили",
            "Не менее 3200 баллов",
            "С 01.01.2027 — не менее 3500 баллов; с 01.01.2028 — не менее 3700 баллов.",
            "01-passenger-and-light-commercial-vehicles.txt",
            true
        ),
        (
            ["29.10.23.000"],
            "29.10.23.000",
            "Средства транспортные с поршневым двигателем внутреннего сгорания с воспламенением от сжатия (дизелем или полудизелем), новые, за исключением «Землевозов»",
            "Не менее 3200 баллов",
            "С 01.01.2027 — не менее 3500 баллов; с 01.01.2028 — не менее 3700 баллов.",
            "02-diesel-vehicles-except-zemlevozy.txt",
            false
        ),
        (
            ["29.10.2"],
            "29.10.2",
            "Электромобили (легковые)",
            "Не менее 1500 баллов",
            "С 01.01.2026 — не менее 1500 баллов.",
            "03-passenger-electric-vehicles.txt",
            false
        ),
        (
            ["29.10.4"],
            "29.10.4",
            "Легкие коммерческие электромобили",
            "Не менее 1100 баллов",
            "С 01.01.2027 — не менее 1600 баллов; с 01.01.2029 — не менее 2300 баллов.",
            "04-light-commercial-electric-vehicles.txt",
            false
        ),
        (
            ["29.10.4", "29.10.59.160"],
            "29.10.4, 29.10.59.160",
            "Автомобили грузовые",
            "Не менее 3200 баллов",
            "С 01.01.2027 — не менее 3500 баллов; с 01.01.2029 — не менее 3700 баллов.",
            "05-trucks.txt",
            false
        ),
        (
            ["29.10.4"],
            "29.10.4",
            "Грузовые электромобили",
            "Не менее 2000 баллов",
            "С 01.01.2027 — не менее 2300 баллов.",
            "06-electric-trucks.txt",
            false
        ),
        (
            ["29.10.3", "29.10.59.160"],
            "29.10.3, 29.10.59.160",
            "Автобусы",
            "Не менее 2900 баллов",
            "С 01.01.2027 — не менее 3200 баллов; с 01.01.2029 — не менее 3400 баллов.",
            "07-buses.txt",
            false
        ),
        (
            ["29.10.3"],
            "29.10.3",
            "Электробусы",
            "Не менее 1900 баллов",
            "С 01.01.2027 — не менее 2300 баллов.",
            "08-electric-buses.txt",
            false
        )
    ];

    /// <summary>
    /// Dated threshold steps, keyed by File. GetCurrentRequirement takes the last matching entry in
    /// array order, so the entries for one file must stay listed in ascending From order. A file
    /// with no entries, such as the diesel-free electric bus row before its date, falls back to the
    /// row's InitialRequirement.
    /// </summary>
    private static readonly (DateTimeOffset From, string Requirement, string File)[] ScoreRequirements =
    [
        (new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 1500 баллов", "03-passenger-electric-vehicles.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3500 баллов", "01-passenger-and-light-commercial-vehicles.txt"),
        (new DateTimeOffset(2028, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3700 баллов", "01-passenger-and-light-commercial-vehicles.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3500 баллов", "02-diesel-vehicles-except-zemlevozy.txt"),
        (new DateTimeOffset(2028, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3700 баллов", "02-diesel-vehicles-except-zemlevozy.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 1600 баллов", "04-light-commercial-electric-vehicles.txt"),
        (new DateTimeOffset(2029, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 2300 баллов", "04-light-commercial-electric-vehicles.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3500 баллов", "05-trucks.txt"),
        (new DateTimeOffset(2029, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3700 баллов", "05-trucks.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 2300 баллов", "06-electric-trucks.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3200 баллов", "07-buses.txt"),
        (new DateTimeOffset(2029, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 3400 баллов", "07-buses.txt"),
        (new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero), "Не менее 2300 баллов", "08-electric-buses.txt")
    ];

    /// <summary>
    /// Returns an empty list, never null, for a blank code or when no row matches; the order of the
    /// result follows Rows.
    /// </summary>
    public static IReadOnlyList<Pp719Note5Row> Get(string okpd2Code, DateTimeOffset utcNow)
    {
        // Trimming lets padded input match. A null or whitespace-only code becomes empty and ends
        // the search at once.
        var code = okpd2Code?.Trim();
        if (string.IsNullOrEmpty(code))
        {
            return [];
        }

        // Vehicles under this code are routed only to the row that lists it explicitly.
        const string DieselTransportVehiclesOkpd2 = "29.10.23.000";

        // isDiesel holds when the input is this code or lies beneath it in the hierarchy check.
        var isDiesel = Okpd2Hierarchy.IsCodeOrDescendant(code, DieselTransportVehiclesOkpd2);
        return Rows
            .Where(row => !row.ExcludesDiesel || !isDiesel)
            .Where(row => !isDiesel || row.Okpd2Codes.Contains(DieselTransportVehiclesOkpd2))
            .Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode)))
            .Select(row => new Pp719Note5Row
            {
                Okpd2Code = row.Okpd2Codes[0],
                Okpd2Codes = row.Okpd2Codes,
                DisplayOkpd2Code = row.DisplayOkpd2Code,
                ProductName = row.ProductName,
                CurrentRequirement = GetCurrentRequirement(row.InitialRequirement, row.File, utcNow),
                TransitionalProvisions = row.TransitionalProvisions,
                LegalText = EmbeddedFile.ReadAllText(
                    $"Pp719Note5/{row.File}",
                    typeof(Pp719Note5Provider).GetTypeInfo().Assembly)
            })
            .ToList();
    }

    /// <summary>
    /// Picks the requirement of the last ScoreRequirements entry for this file whose From is not
    /// after utcNow, otherwise the initial one. Example for the first file: at 2028-06-01 both the
    /// 2027 and 2028 steps qualify and the last gives "Не менее 3700 баллов"; at 2026-12-31 none
    /// qualify and "Не менее 3200 баллов" is returned. DateTimeOffset comparison is by instant, so
    /// a non-UTC offset in utcNow still compares correctly against these midnight-UTC dates.
    /// </summary>
    private static string GetCurrentRequirement(
        string initialRequirement,
        string file,
        DateTimeOffset utcNow)
    {
        return ScoreRequirements
            .Where(requirement => requirement.File == file && utcNow >= requirement.From)
            .Select(requirement => requirement.Requirement)
            .LastOrDefault() ?? initialRequirement;
    }
}
